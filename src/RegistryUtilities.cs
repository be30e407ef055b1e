using Microsoft.Win32;

/// <summary>
/// A registry key cannot be renamed in place, so a rename copies the key to its new name and
/// deletes the old one.
/// </summary>
internal static class RegistryUtilities
{
    internal static void RenameSubKey(RegistryKey parent, string from, string to)
    {
        using (RegistryKey source = parent.OpenSubKey(from))
        using (RegistryKey target = parent.CreateSubKey(to))
        {
            CopyKey(source, target);
        }
        parent.DeleteSubKeyTree(from);
    }

    /// <summary>
    /// Copies every value, with its kind and unexpanded, and every subkey below source into target.
    /// </summary>
    private static void CopyKey(RegistryKey source, RegistryKey target)
    {
        foreach (string name in source.GetValueNames())
        {
            target.SetValue(name, source.GetValue(name, null, RegistryValueOptions.DoNotExpandEnvironmentNames), source.GetValueKind(name));
        }
        foreach (string name in source.GetSubKeyNames())
        {
            using (RegistryKey sourceChild = source.OpenSubKey(name))
            using (RegistryKey targetChild = target.CreateSubKey(name))
            {
                CopyKey(sourceChild, targetChild);
            }
        }
    }
}
