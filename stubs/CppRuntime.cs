// Stand-in for the C++ runtime's operator new/delete, the large-block vector allocator, Crypto++'s
// unaligned malloc/free and std::list's node purchase; one unmanaged heap serves all of them.
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// operator new: a block of at least size bytes, never null. A request the heap cannot meet
    /// (ulong.MaxValue, which the Allocate* helpers pass for over-limit counts) throws
    /// OutOfMemoryException instead of returning a short block.
    /// </summary>
    internal static void* @new(ulong size)
    {
        if (size > long.MaxValue)
            throw new System.OutOfMemoryException();
        return (void*) Marshal.AllocHGlobal((System.IntPtr) (long) size);
    }

    /// <summary>
    /// Sized operator delete. The size is not needed by this heap; a null ptr does nothing.
    /// </summary>
    internal static void delete(void* ptr, ulong size) => Marshal.FreeHGlobal((System.IntPtr) ptr);

    // Blocks of 4096 bytes or more. They come from the same heap, so delete frees them too.
    internal static void* AllocateLargeBlock(ulong size) => @new(size);

    // Crypto++ UnalignedAllocate/UnalignedDeallocate (malloc/free); FreeHGlobal ignores null.
    internal static void* UnalignedAllocate(ulong size) => @new(size);

    internal static void UnalignedDeallocate(void* p) => delete(p, 0);

    /// <summary>
    /// std::list's _Buynode0: one 32-byte node with next at +0 and prev at +8. With no next the node
    /// links to itself, which makes it an empty list's head. The value part stays unbuilt.
    /// </summary>
    internal static NativeLayouts.GraphEdgeNode* BuyGraphEdgeNode(NativeLayouts.GraphEdgeListBase* self, NativeLayouts.GraphEdgeNode* next, NativeLayouts.GraphEdgeNode* prev)
    {
        NativeLayouts.GraphEdgeNode* node = AllocateGraphEdgeNodes((NativeLayouts.GraphEdgeNodeAllocator*) self, 1);
        if (next == null)
            next = prev = node;
        *(NativeLayouts.GraphEdgeNode**) node = next;
        *((NativeLayouts.GraphEdgeNode**) node + 1) = prev;
        return node;
    }
}
