// Stand-in for the C++ standard library's iterator and proxy boxes: opaque 8-byte layouts used only
// through pointers.
using System.Runtime.InteropServices;

namespace std
{
    namespace Ranges
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LengthBox8 { }
    }
    namespace Strings
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ValueBox8 { }
    }
    namespace Threading
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LockBox8 { }
    }
}

namespace stdext
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ExtBox8 { }
}
