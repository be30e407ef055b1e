// Stand-in for the C++ standard library's iterator and proxy boxes: opaque 8-byte layouts used only
// through pointers.
using System.Runtime.InteropServices;

namespace std
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LookupEntryFiller { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct QueueEntryContainerRef { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeInfoFiller { }
}

namespace stdext
{
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ByteIterator { }
}
