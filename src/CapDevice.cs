/// <summary>
/// A capture device as the device lists show it: its name, and the symbolic link that opens it.
/// </summary>
public class CapDevice
{
	public string name;
	public string symbolicLink;
}
