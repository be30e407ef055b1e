// Stand-in for the C runtime's, Win32's and Media Foundation's types and the CSHA1 hashing class:
// the layouts the code hands around by pointer.
using System.Runtime.InteropServices;

[StructLayout(LayoutKind.Sequential)]
internal struct tm
{
    public int tm_sec;
    public int tm_min;
    public int tm_hour;
    public int tm_mday;
    public int tm_mon;
    public int tm_year;
    public int tm_wday;
    public int tm_yday;
    public int tm_isdst;
}

[StructLayout(LayoutKind.Sequential, Size = 16)] internal struct _GUID { }
[StructLayout(LayoutKind.Sequential, Size = 96)] internal struct CSHA1 { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IMFMediaSource { }
[StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IMFMediaEvent { }
