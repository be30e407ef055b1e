using System;
using System.IO;
using Microsoft.Win32;

internal partial class Module1
{
	/// <summary>
	/// Index of the camera whose settings the window shows; -1 until one is loaded.
	/// </summary>
	private static int currentCameraIndex = -1;

	/// <summary>
	/// The Network panel's settings, set by its handlers and read by the network side.
	/// </summary>
	internal static bool autoConfigEnabled;
	internal static bool publicProxyEnabled;
	internal static bool publicProxyAutoConfig;
	internal static int publicProxyPort;
	internal static bool lanOnlyDisabled;

	/// <summary>
	/// The program's per-user key, the parent of the Cameras key that GetCameraCount opens. Each
	/// level is opened or created in one call, so a first run finds it too and no level is left open.
	/// </summary>
	internal static RegistryKey OpenProgramKey()
	{
		return Registry.CurrentUser.CreateSubKey("SOFTWARE\\MIREZA, LLC\\iCamPro");
	}

	/// <summary>
	/// Camera index's writable subkey of Cameras, created if it is missing.
	/// </summary>
	internal static RegistryKey OpenCameraKey(int index)
	{
		return Registry.CurrentUser.CreateSubKey("SOFTWARE\\MIREZA, LLC\\iCamPro\\Cameras\\" + index);
	}

	/// <summary>
	/// Adds camera N after the last one (N is the count before) and returns N, the index the
	/// window's list gives the new entry.
	/// </summary>
	internal static int AddCamera()
	{
		int index = GetCameraCount();
		OpenCameraKey(index).Close();
		return index;
	}

	internal static int GetCurrentCameraIndex()
	{
		return currentCameraIndex;
	}

	internal static void SetCurrentCameraIndex(int index)
	{
		currentCameraIndex = index;
	}

	/// <summary>
	/// The stored events folder of camera index, or by default a folder of its own under the
	/// user's Pictures.
	/// </summary>
	internal static string GetMotionEventsDirectory(int index)
	{
		string defaultDirectory = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.MyPictures), "Camera " + (index + 1));
		return (string)ReadCameraValue(index, "motionEventsDirectory", defaultDirectory);
	}

	internal static bool IsMotionDetectionEnabled(int index)
	{
		return (int)ReadCameraValue(index, "motionDetectionEnabled", 0) != 0;
	}

	internal static bool IsSoundDetectionEnabled(int index)
	{
		return (int)ReadCameraValue(index, "soundDetectionEnabled", 0) != 0;
	}

	/// <summary>
	/// Reads one of camera index's values without creating its key: the window asks with -1 while
	/// its list has nothing selected, and that must read as absent.
	/// </summary>
	private static object ReadCameraValue(int index, string name, object defaultValue)
	{
		using (RegistryKey key = OpenProgramKey().OpenSubKey("Cameras\\" + index))
		{
			return key == null ? defaultValue : key.GetValue(name, defaultValue);
		}
	}

	internal static void SetAutoConfigEnabled(bool enabled)
	{
		autoConfigEnabled = enabled;
	}

	internal static void SetPublicProxyEnabled(bool enabled)
	{
		publicProxyEnabled = enabled;
	}

	internal static void SetPublicProxyAutoConfig(bool autoConfig)
	{
		publicProxyAutoConfig = autoConfig;
	}

	internal static void SetPublicProxyPort(int port)
	{
		publicProxyPort = port;
	}

	/// <summary>
	/// Keeps the LAN-only-disabled setting (the Network panel's DisableLANOnlyCheckBox).
	/// </summary>
	internal static void SetLanOnlyDisabled(bool disabled)
	{
		lanOnlyDisabled = disabled;
	}
}
