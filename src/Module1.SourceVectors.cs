/*
 * Thin helpers that let managed code work with native contiguous arrays of connections, sockets,
 * object results, sources, proxies, LAN sources, hosts, event records, audio buffers and ints,
 * plus a few wrappers over C runtime, Media Foundation, FFmpeg, OpenCV and Win32 calls. The array
 * helpers reinterpret a container's address as its allocator or its data pointer, then forward to
 * shared routines that move, copy, append or assign ranges. Element counts come from byte
 * distances divided by fixed element sizes: 8 for pointer slots, 56, 112, 136 and 96 for records,
 * and 4 for ints. Every Allocate method saturates its byte size at ulong.MaxValue once the count
 * passes the cap that the matching Max method returns. Managed objects reached from native structs
 * travel as GCHandle values stored in the first 8 bytes of those structs.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Security;

internal partial class Module1
{
    /// <summary>
    /// The vector's own address is handed over as its allocator, so the code treats the two as
    /// sharing one address. The destination end pointer that UninitializedMoveClients returns is
    /// dropped here, while MoveConnectionsToEnd passes it back.
    /// </summary>
    internal unsafe static void MoveConnections(NativeLayouts.ClientVector* a, ClientConnection** _First, ClientConnection** _Last, ClientConnection** _Dest)
    {
        UninitializedMoveClients(_First, _Last, _Dest, (NativeLayouts.ClientAllocatorBase*)a);
    }

    /// <summary>
    /// Performs the same forwarding as MoveConnections but returns UninitializedMoveClients' result
    /// to the caller instead of discarding it.
    /// </summary>
    internal unsafe static ClientConnection** MoveConnectionsToEnd(NativeLayouts.ClientVector* a, ClientConnection** _First, ClientConnection** _Last, ClientConnection** _Dest)
    {
        return UninitializedMoveClients(_First, _Last, _Dest, (NativeLayouts.ClientAllocatorBase*)a);
    }

    /// <summary>
    /// The cap is ulong.MaxValue / 8, that is 2^61 − 1, the largest count whose 8-byte pointer
    /// slots still have a byte size that fits in a ulong. AllocateConnections checks against this
    /// same value.
    /// </summary>
    internal unsafe static ulong MaxConnectionCount(NativeLayouts.ClientVector* a)
    {
        return 2305843009213693951UL;
    }

    internal unsafe static ClientConnection** AllocateConnections(NativeLayouts.ClientAllocatorBase* a, ulong _Count)
    {
        // Each slot holds one 8-byte pointer. The product is formed before the cap check, and the
        // next lines discard any wrapped value, so an oversized count always asks for
        // ulong.MaxValue bytes rather than a small wrapped size.
        ulong num = _Count * 8UL;
        if (2305843009213693951UL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* result;
        // Requests of 4096 bytes or more go to AllocateLargeBlock and smaller ones to @new. For example, 3 slots
        // are 24 bytes via @new and 512 slots are exactly 4096 bytes via AllocateLargeBlock. A count of zero
        // returns null and allocates nothing.
        if (num >= 4096UL)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (ClientConnection**)result;
    }

    /// <summary>
    /// Uses the same 2^61 − 1 cap as the connection helpers, since USocket* slots are also 8 bytes
    /// each.
    /// </summary>
    internal unsafe static ulong MaxSocketStoreCount(NativeLayouts.USocketAllocator* allocator)
    {
        return 2305843009213693951UL;
    }

    /// <summary>
    /// Returns the same address under the allocator type, so the code relies on the allocator
    /// starting at the first byte of the socket vector base.
    /// </summary>
    internal unsafe static NativeLayouts.USocketAllocator* CastToUSocketAllocator(NativeLayouts.SocketVectorBase* a)
    {
        return (NativeLayouts.USocketAllocator*)a;
    }

    /// <summary>
    /// Forwards to UninitializedMoveSockets with the vector's address as its allocator, whatever
    /// tag is passed, so it behaves like the untagged move helpers.
    /// </summary>
    internal unsafe static void MoveSockets(NativeLayouts.SocketVector* a, USocket** _First, USocket** _Last, USocket** _Dest, NativeLayouts.AllocatorTag tag)
    {
        UninitializedMoveSockets(_First, _Last, _Dest, (NativeLayouts.USocketAllocator*)a);
    }

    /// <summary>
    /// Returns the same value as MaxConnectionCount, so the vector and its allocator report one
    /// shared limit.
    /// </summary>
    internal unsafe static ulong MaxConnectionAllocatorCount(NativeLayouts.ClientAllocatorBase* allocator)
    {
        return 2305843009213693951UL;
    }

    internal unsafe static NativeLayouts.ClientAllocatorBase* CastToConnectionAllocator(NativeLayouts.ClientVectorBase* a)
    {
        return (NativeLayouts.ClientAllocatorBase*)a;
    }

    /// <summary>
    /// The tag does not change the call. This forwards exactly as MoveConnections does.
    /// </summary>
    internal unsafe static void MoveConnectionsWithTag(NativeLayouts.ClientVector* a, ClientConnection** _First, ClientConnection** _Last, ClientConnection** _Dest, NativeLayouts.AllocatorTag tag)
    {
        UninitializedMoveClients(_First, _Last, _Dest, (NativeLayouts.ClientAllocatorBase*)a);
    }

    internal unsafe static NativeLayouts.USocketAllocator* CastToUSocketAllocatorFromPair(NativeLayouts.SocketVectorPair* a)
    {
        return (NativeLayouts.USocketAllocator*)a;
    }

    internal unsafe static NativeLayouts.ClientAllocatorBase* CastToConnectionAllocatorFromStore(NativeLayouts.ConnectionStoreBase* a)
    {
        return (NativeLayouts.ClientAllocatorBase*)a;
    }

    internal unsafe static void DestroyHostsWithTag(Host* first, Host* last, NativeLayouts.HostAllocator* allocator, NativeLayouts.AllocatorTag tag)
    {
    }

    /// <summary>
    /// In C#, the shift binds more loosely than the subtraction, so this is (last − first) &gt;&gt;
    /// 3: the byte gap between two slot addresses divided by the 8-byte slot size. The arguments
    /// are addresses of iterator variables and are dereferenced first. For example, slots at 0x1000
    /// and 0x1028 give 40 &gt;&gt; 3 = 5.
    /// </summary>
    internal unsafe static long SocketDistance(USocket*** _First, USocket*** _Last)
    {
        return (long)*_Last - (long)*_First >> 3;
    }

    /// <summary>
    /// Uses the same arithmetic as SocketDistance, for ClientConnection* slots. Because the shift
    /// is arithmetic on a long, a last that lies before first gives a negative count, for example
    /// −16 &gt;&gt; 3 = −2.
    /// </summary>
    internal unsafe static long ConnectionDistance(ClientConnection*** _First, ClientConnection*** _Last)
    {
        return (long)*_Last - (long)*_First >> 3;
    }

    internal unsafe static USocket** UnwrapSocketPointer(USocket** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The random-access tag does not affect the result, which always equals SocketDistance for the
    /// same pair.
    /// </summary>
    internal unsafe static long SocketDistanceTagged(USocket*** _First, USocket*** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return (long)*_Last - (long)*_First >> 3;
    }

    /// <summary>
    /// Returns the source pointer unchanged, whatever count is given.
    /// </summary>
    internal unsafe static USocket** UnwrapSocketPointerWithCount(USocket** _Src, long count)
    {
        return _Src;
    }

    /// <summary>
    /// Stores the raw address _UIt into the iterator variable as a 64-bit value. This is the
    /// counterpart of the unwrap helpers, which hand the same raw address back out.
    /// </summary>
    internal unsafe static void SetSocketIterator(USocket*** _It, USocket** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal unsafe static ClientConnection** UnwrapConnectionPointer(ClientConnection** _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static long ConnectionDistanceTagged(ClientConnection*** _First, ClientConnection*** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return (long)*_Last - (long)*_First >> 3;
    }

    internal unsafe static ClientConnection** UnwrapConnectionPointerWithCount(ClientConnection** _Src, long count)
    {
        return _Src;
    }

    /// <summary>
    /// Works like SetSocketIterator for connection slots: the iterator becomes exactly the raw slot
    /// address.
    /// </summary>
    internal unsafe static void SetConnectionIterator(ClientConnection*** _It, ClientConnection** _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    /// <summary>
    /// Reinterprets the MacSocket pointer as a USocket at the same address and closes it through
    /// the USocket path.
    /// </summary>
    internal unsafe static void CloseMacSocket(MacSocket* a)
    {
        CloseUSocket((USocket*)a);
    }

    /// <summary>
    /// Gives C99 return semantics: the length that the full output needs, excluding the terminator,
    /// even when outBuf is too small. A zero size skips writing and measures with _vscprintf
    /// directly. Passing ulong.MaxValue as the count asks _vsnprintf_s to truncate, and it returns
    /// -1 when the output does not fit, which triggers the same measurement. For example, 10
    /// characters into size 4 writes 3 characters plus the terminator and returns 10.
    /// </summary>
    internal unsafe static int c99_vsnprintf(sbyte* outBuf, ulong size, sbyte* format, sbyte* ap)
    {
        int num = -1;
        if (size != 0UL)
        {
            num = _vsnprintf_s(outBuf, size, ulong.MaxValue, format, ap);
        }
        if (num == -1)
        {
            num = _vscprintf(format, ap);
        }
        return num;
    }

    internal unsafe static void ResetIntAllocator(NativeLayouts.IntVectorBase* a, NativeLayouts.IntAllocator* _Al)
    {
    }

    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool ContainsValue(NativeLayouts.IntIterator _First, NativeLayouts.IntIterator _Last, int* _Val)
    {
        NativeLayouts.ComparisonTag comparison;
        // BinarySearchInt needs [_First, _Last) sorted ascending for a correct answer. An unsorted
        // range can report a present value as missing.
        return BinarySearchInt(_First, _Last, _Val, comparison);
    }

    internal unsafe static NativeLayouts.IntVector* IntVectorIdentity(NativeLayouts.IntVector* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignIntRange(NativeLayouts.IntVector* a, int* _First, int* _Last)
    {
        NativeLayouts.forward_iterator_tag forward_iterator_tag;
        // Reassigns the int vector from the raw pointer range [_First, _Last) through
        // AssignIntVectorRange, selecting its forward-iterator overload.
        AssignIntVectorRange(a, _First, _Last, forward_iterator_tag);
    }

    internal unsafe static void SwapIntAllocators(NativeLayouts.IntAllocator* _Left, NativeLayouts.IntAllocator* _Right)
    {
    }

    internal unsafe static void SwapIntAllocators(NativeLayouts.IntAllocator* left, NativeLayouts.IntAllocator* right, NativeLayouts.AlgorithmTag tag)
    {
    }

    /// <summary>
    /// A strict &lt; gives a strict weak ordering: equal values, such as 5 and 5, compare false in
    /// both directions.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThan(NativeLayouts.ComparisonTag* a, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Uses the same strict comparison as IsLessThan, so the two are interchangeable.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsLessThanOrdered(NativeLayouts.ComparisonTag* a, int* _Left, int* _Right)
    {
        return *_Left < *_Right;
    }

    /// <summary>
    /// Moves the int pointer stored at _Where by whole 4-byte elements. For example, _Off 3 adds 12
    /// bytes and _Off −1 subtracts 4.
    /// </summary>
    internal unsafe static void AdvanceIntPointer(int** _Where, long _Off)
    {
        *(long*)_Where += _Off * 4L;
    }

    /// <summary>
    /// The tag does not change anything here; the arithmetic is identical to AdvanceIntPointer.
    /// </summary>
    internal unsafe static void AdvanceIntPointerTagged(int** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)_Where += _Off * 4L;
    }

    /// <summary>
    /// IsEqualGUID returns a nonzero int when all 16 bytes match. The comparison with zero turns
    /// that into a bool, which is marshalled as a single byte.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool AreGuidsEqual(_GUID* guidOne, _GUID* guidOther)
    {
        return IsEqualGUID(guidOne, guidOther) != 0;
    }

    /// <summary>
    /// Keeps the upper 32 bits. For 0x0000000100000002, this gives 1.
    /// </summary>
    internal static uint HI32(ulong unPacked)
    {
        return (uint)(unPacked >> 32);
    }

    /// <summary>
    /// Truncation keeps the lower 32 bits, so the same input 0x0000000100000002 gives 2.
    /// </summary>
    internal static uint LO32(ulong unPacked)
    {
        return (uint)unPacked;
    }

    /// <summary>
    /// This is the inverse of HI32 and LO32: Pack2UINT32AsUINT64(1, 2) gives 0x0000000100000002.
    /// Because unLow is a uint, widening it never sign-extends into the high half.
    /// </summary>
    internal static ulong Pack2UINT32AsUINT64(uint unHigh, uint unLow)
    {
        return (ulong)unHigh << 32 | (ulong)unLow;
    }

    /// <summary>
    /// Both out pointers are written without a null check, so each must point at writable storage.
    /// The split is the same as HI32 and LO32.
    /// </summary>
    internal unsafe static void Unpack2UINT32AsUINT64(ulong unPacked, uint* punHigh, uint* punLow)
    {
        *punHigh = (uint)(unPacked >> 32);
        *punLow = (uint)unPacked;
    }

    /// <summary>
    /// Reports success (0, S_OK) for every media event on every stream, without reading the event.
    /// </summary>
    internal unsafe static int OnMediaEvent(SourceReaderCB* a, uint streamIndex, IMFMediaEvent* mediaEvent)
    {
        return 0;
    }

    /// <summary>
    /// Reports success for every flush, whatever streamIndex is given.
    /// </summary>
    internal unsafe static int OnFlush(SourceReaderCB* a, uint streamIndex)
    {
        return 0;
    }

    /// <summary>
    /// Returns the same address typed as void**, for calls that take an untyped pointer-to-pointer.
    /// </summary>
    internal unsafe static void** MediaSourceHandle(IMFMediaSource** pp)
    {
        return (void**)pp;
    }

    internal unsafe static void AppendObjectResult(NativeLayouts.ObjectResultVector* a, ObjectResult* _Val)
    {
        PushBackObjectResult(a, _Val);
    }

    internal unsafe static void FillObjectResults(NativeLayouts.ObjectResultVector* a, ObjectResult* first, ObjectResult* last)
    {
    }

    internal unsafe static void ReleaseObjectResultPair(NativeLayouts.ObjectResultVectorBase* a, NativeLayouts.ObjectResultVectorBase* _Right)
    {
    }

    internal unsafe static ObjectResult* ObjectResultIdentity(ObjectResult* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs *a into the raw memory at _Ptr through CopyConstructObjectResult, regardless
    /// of the allocator. ConstructObjectResultFromPointer move-constructs instead.
    /// </summary>
    internal unsafe static void ConstructObjectResultAt(NativeLayouts.ObjectResultAllocator* allocator, ObjectResult* _Ptr, ObjectResult* a)
    {
        CopyConstructObjectResult(_Ptr, a);
    }

    internal unsafe static NativeLayouts.ObjectResultAllocator* ObjectResultAllocatorIdentity(NativeLayouts.ObjectResultAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.ObjectResultVector* ObjectResultVectorIdentity(NativeLayouts.ObjectResultVector* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Follows the same pattern as MoveConnections, but for 56-byte ObjectResult elements. The
    /// vector's address stands in as the allocator, and the returned end pointer is dropped.
    /// </summary>
    internal unsafe static void MoveObjectResults(NativeLayouts.ObjectResultVector* a, ObjectResult* _First, ObjectResult* _Last, ObjectResult* _Dest)
    {
        UninitializedMoveObjectResults(_First, _Last, _Dest, (NativeLayouts.ObjectResultAllocator*)a);
    }

    internal unsafe static ObjectResult* MoveObjectResultsTo(NativeLayouts.ObjectResultVector* a, ObjectResult* _First, ObjectResult* _Last, ObjectResult* _Dest)
    {
        return UninitializedMoveObjectResults(_First, _Last, _Dest, (NativeLayouts.ObjectResultAllocator*)a);
    }

    /// <summary>
    /// The cap is ulong.MaxValue / 56 rounded down, the largest ObjectResult count whose byte size
    /// fits in a ulong.
    /// </summary>
    internal unsafe static ulong MaxObjectResultCount(NativeLayouts.ObjectResultVector* a)
    {
        return 329406144173384850UL;
    }

    internal unsafe static ObjectResult* AllocateObjectResults(NativeLayouts.ObjectResultAllocator* a, ulong _Count)
    {
        // Each ObjectResult takes 56 bytes. Any wrapped product for a count above the cap is
        // replaced with ulong.MaxValue on the next lines.
        ulong num = _Count * 56UL;
        if (329406144173384850UL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* result;
        // 73 results are 4088 bytes and use @new, while 74 results are 4144 bytes and use AllocateLargeBlock.
        // Zero returns null.
        if (num >= 4096UL)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (ObjectResult*)result;
    }

    internal unsafe static NativeLayouts.ObjectResultAllocator* ObjectResultAllocatorRef(NativeLayouts.ObjectResultAllocator* a)
    {
        return a;
    }

    internal unsafe static ulong MaxObjectResultAllocatorCount(NativeLayouts.ObjectResultAllocator* allocator)
    {
        return 329406144173384850UL;
    }

    internal unsafe static NativeLayouts.ObjectResultAllocator* CastToObjectResultAllocator(NativeLayouts.ObjectResultVectorBase* a)
    {
        return (NativeLayouts.ObjectResultAllocator*)a;
    }

    internal unsafe static void MoveObjectResultsWithTag(NativeLayouts.ObjectResultVector* a, ObjectResult* _First, ObjectResult* _Last, ObjectResult* _Dest, NativeLayouts.AllocatorTag tag)
    {
        UninitializedMoveObjectResults(_First, _Last, _Dest, (NativeLayouts.ObjectResultAllocator*)a);
    }

    internal unsafe static NativeLayouts.ObjectResultAllocator* CastToObjectResultAllocatorFromHandle(NativeLayouts.ObjectResultAllocatorHandle* a)
    {
        return (NativeLayouts.ObjectResultAllocator*)a;
    }

    internal unsafe static NativeLayouts.ObjectResultAllocator* ObjectResultAllocatorIdentityArg(NativeLayouts.ObjectResultAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Uses a division instead of a shift because 56 is not a power of two. For example, a 168-byte
    /// gap is 3 results. The gap must be a whole multiple of 56 for the count to be exact.
    /// </summary>
    internal unsafe static long ObjectResultDistance(ObjectResult** _First, ObjectResult** _Last)
    {
        return ((long)*_Last - (long)*_First) / 56L;
    }

    internal unsafe static ObjectResult* ObjectResultPointerIdentity(ObjectResult* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// The tag does not affect the result, which matches ObjectResultDistance.
    /// </summary>
    internal unsafe static long ObjectResultDistanceTagged(ObjectResult** _First, ObjectResult** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return ((long)*_Last - (long)*_First) / 56L;
    }

    internal unsafe static ObjectResult* UnwrapObjectResultPointerWithCount(ObjectResult* _Src, long count)
    {
        return _Src;
    }

    /// <summary>
    /// Writes _UIt into the iterator variable as a raw 64-bit address.
    /// </summary>
    internal unsafe static void SetObjectResultIterator(ObjectResult** _It, ObjectResult* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal unsafe static ObjectResult* ObjectResultIdentityArg(ObjectResult* _Arg)
    {
        return _Arg;
    }

    internal unsafe static ObjectResult* ForwardObjectResult(ObjectResult* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Move-constructs from a into the uninitialized memory at _Ptr through
    /// MoveConstructObjectResult, so a may be left in a moved-from state.
    /// </summary>
    internal unsafe static void ConstructObjectResultFromPointer(NativeLayouts.ObjectResultAllocator* allocator, ObjectResult* _Ptr, ObjectResult* a)
    {
        MoveConstructObjectResult(_Ptr, a);
    }

    internal unsafe static void ReleaseInputArray(cv._InputArray* a)
    {
    }

    internal unsafe static void ReleaseOutputArray(cv._OutputArray* a)
    {
    }

    /// <summary>
    /// Reads the int pointer stored in the first 8 bytes of the MatSize, then steps i ints from it,
    /// so i = 2 gives base + 8. There is no range check, so i must be below the matrix's dimension
    /// count.
    /// </summary>
    internal unsafe static int* MatSizeElement(cv.MatSize* a, int i)
    {
        return (int*)(i * 4L + *(long*)a);
    }

    /// <summary>
    /// Uses the same arithmetic as MatSizeElement and returns the same element address.
    /// </summary>
    internal unsafe static int* MatSizeElementAlt(cv.MatSize* a, int i)
    {
        return (int*)(i * 4L + *(long*)a);
    }

    internal unsafe static void ReleaseInputOutputArray(cv._InputOutputArray* a)
    {
    }

    /// <summary>
    /// Allocates a normal GCHandle to t and writes its value into the first 8 bytes of a,
    /// overwriting whatever was there. The Bitmap stays reachable until that handle is freed.
    /// </summary>
    internal unsafe static BitmapRoot* AllocateBitmapHandle(BitmapRoot* a, Bitmap t)
    {
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(t);
        *(long*)a = (long)intPtr;
        return a;
    }

    /// <summary>
    /// Compares the first int of the PTZSocket with -1. Any other value, including 0, makes the
    /// result true.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal unsafe static bool IsPtzSocketOpen(PTZSocket* a)
    {
        return *(int*)a != -1;
    }

    /// <summary>
    /// _time64 returns the current time as seconds since the Unix epoch. It also stores the value
    /// at _Time when that pointer is not null.
    /// </summary>
    internal unsafe static long GetTime642(long* _Time)
    {
        return _time64(_Time);
    }

    /// <summary>
    /// Masking with 255 keeps only the low byte, so index 257 selects stream 1 and index −1 selects
    /// stream 255.
    /// </summary>
    internal static void SelectStream(int index)
    {
        currentStream = index & 255;
        // Reseeding with the fixed value 123456789 makes the sequence repeatable. It happens only
        // while streamsInitialized is zero and only for a nonzero stream, so stream 0 never reseeds.
        if (streamsInitialized == 0 && currentStream != 0)
        {
            PlantSeeds(123456789);
        }
    }

    /// <summary>
    /// _localtime64 returns a pointer into C runtime per-thread storage that the next
    /// localtime-family call overwrites, so callers copy the tm before calling again. It returns
    /// null for a time it cannot convert.
    /// </summary>
    internal unsafe static tm* GetLocalTime64(long* _Time)
    {
        return _localtime64(_Time);
    }

    /// <summary>
    /// Behaves exactly like GetTime642: it returns epoch seconds and also stores them at _Time when
    /// that pointer is not null.
    /// </summary>
    internal unsafe static long GetCurrentTimestamp(long* _Time)
    {
        return _time64(_Time);
    }

    internal unsafe static void ResetServerConnection(ServerConnection* a)
    {
    }

    /// <summary>
    /// Adds _Pos × 112 bytes to the first-element pointer held at offset 0 of the vector, so
    /// position 3 is base + 336. There is no bounds check, so _Pos must be below the current size.
    /// </summary>
    internal unsafe static Source* SourceAt(NativeLayouts.SourceVector* a, ulong _Pos)
    {
        return (Source*)((long)(_Pos * 112UL) + *(long*)a);
    }

    /// <summary>
    /// Begin is simply the raw first-element address. It is copied into b, and b is returned so the
    /// call can be chained.
    /// </summary>
    internal unsafe static NativeLayouts.SourceIterator* SourceVectorBegin(NativeLayouts.SourceVector* a, NativeLayouts.SourceIterator* b)
    {
        *(long*)b = *(long*)a;
        return b;
    }

    internal unsafe static void AppendSource(NativeLayouts.SourceVector* a, Source* _Val)
    {
        PushBackSource(a, _Val);
    }

    internal unsafe static void ClearSources(NativeLayouts.SourceVector* a)
    {
        TidySourceVector(a);
    }

    internal unsafe static void AppendProxy(NativeLayouts.ProxyVector* a, Proxy* _Val)
    {
        PushBackProxy(a, _Val);
    }

    /// <summary>
    /// Advances in whole 112-byte Sources and updates the iterator in place; _Off −1 steps back one
    /// element. The same iterator is returned for chaining.
    /// </summary>
    internal unsafe static NativeLayouts.SourceIterator* AdvanceSourceIterator(NativeLayouts.SourceIterator* a, long _Off)
    {
        *(long*)a += _Off * 112L;
        return a;
    }

    /// <summary>
    /// Only _Parg is written into the iterator, so the resulting iterator is just that raw address.
    /// </summary>
    internal unsafe static NativeLayouts.SourceIterator* SetSourceIterator(NativeLayouts.SourceIterator* a, Source* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    /// <summary>
    /// The vector base keeps its first-element pointer in its first 8 bytes, so the base's address
    /// can be used directly as a Source**.
    /// </summary>
    internal unsafe static Source** SourcePointer(NativeLayouts.SourceVectorBase* a)
    {
        return (Source**)a;
    }

    internal unsafe static Source** SourcePointerAlt(NativeLayouts.SourceVectorBase* a)
    {
        return (Source**)a;
    }

    internal unsafe static NativeLayouts.SourceVectorValue* CastToSourceBase(NativeLayouts.SourceVectorBase* a)
    {
        return (NativeLayouts.SourceVectorValue*)a;
    }

    /// <summary>
    /// Returns the same address under the allocator type, following the same layout assumption as
    /// the other allocator casts in this class.
    /// </summary>
    internal unsafe static NativeLayouts.SourceAllocatorBase* CastToSourceAllocator(NativeLayouts.SourceVectorBase* a)
    {
        return (NativeLayouts.SourceAllocatorBase*)a;
    }

    internal unsafe static NativeLayouts.SourceAllocatorBase* CastToSourceAllocatorAlt(NativeLayouts.SourceVectorBase* a)
    {
        return (NativeLayouts.SourceAllocatorBase*)a;
    }

    internal unsafe static void ReleaseSourceAllocator(NativeLayouts.SourceVectorBase* a, NativeLayouts.SourceAllocatorBase* _Al)
    {
    }

    internal unsafe static void ConstructSources(NativeLayouts.SourceVector* a, Source* first, Source* last)
    {
    }

    /// <summary>
    /// Returns the destination allocator unchanged; nothing is read from _Al.
    /// </summary>
    internal unsafe static NativeLayouts.ProxyAllocatorBase* CopyProxyAllocator(NativeLayouts.ProxyAllocatorBase* a, NativeLayouts.ProxyAllocatorBase* _Al)
    {
        return a;
    }

    internal unsafe static void ConstructProxies(NativeLayouts.ProxyVector* a, Proxy* first, Proxy* last)
    {
    }

    internal unsafe static NativeLayouts.SourceVectorValue* CastToSourceVectorData(NativeLayouts.SourceVectorPair* a)
    {
        return (NativeLayouts.SourceVectorValue*)a;
    }

    internal unsafe static NativeLayouts.SourceAllocatorBase* CastToSourceAllocatorFromVector(NativeLayouts.SourceVectorPair* a)
    {
        return (NativeLayouts.SourceAllocatorBase*)a;
    }

    internal unsafe static NativeLayouts.SourceAllocatorBase* CastToSourceAllocatorFromVectorAlt(NativeLayouts.SourceVectorPair* a)
    {
        return (NativeLayouts.SourceAllocatorBase*)a;
    }

    /// <summary>
    /// Does the same 112-byte stepping as AdvanceSourceIterator, for the const iterator.
    /// </summary>
    internal unsafe static NativeLayouts.SourceConstIterator* AdvanceConstSourceIterator(NativeLayouts.SourceConstIterator* a, long _Off)
    {
        *(long*)a += _Off * 112L;
        return a;
    }

    internal unsafe static NativeLayouts.SourceConstIterator* SetConstSourceIterator(NativeLayouts.SourceConstIterator* a, Source* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)a = (long)_Parg;
        return a;
    }

    internal unsafe static NativeLayouts.SourceVectorValue* CastToSourceBaseAlt(NativeLayouts.SourceVectorBase* a)
    {
        return (NativeLayouts.SourceVectorValue*)a;
    }

    internal unsafe static void ReleaseSourceStorage(NativeLayouts.SourceVectorBase* a)
    {
    }

    internal unsafe static void DestroySourceRange(NativeLayouts.SourceVector* a, Source* _First, Source* _Last)
    {
    }

    internal unsafe static NativeLayouts.SourceVectorValue* CastToSourceVectorDataAlt(NativeLayouts.SourceVectorPair* a)
    {
        return (NativeLayouts.SourceVectorValue*)a;
    }

    internal unsafe static void VerifySourceOffset(NativeLayouts.SourceConstIterator* a, long _Off)
    {
    }

    internal unsafe static NativeLayouts.SourceVectorValue* SourceDataIdentity(NativeLayouts.SourceVectorValue* _Val)
    {
        return _Val;
    }

    internal unsafe static Source* UnwrapSourcePointer(Source* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void DestroySource(NativeLayouts.SourceAllocatorBase* allocator, Source* _Ptr)
    {
    }

    internal unsafe static NativeLayouts.SourceVector* SourceVectorIdentity(NativeLayouts.SourceVector* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignSourceRange(NativeLayouts.SourceVector* a, Source* _First, Source* _Last)
    {
        NativeLayouts.forward_iterator_tag forward_iterator_tag;
        // Reassigns the Source vector from [_First, _Last) through AssignSourceVectorRange,
        // selecting its forward-iterator overload.
        AssignSourceVectorRange(a, _First, _Last, forward_iterator_tag);
    }

    internal unsafe static Source* SourceIdentity(Source* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Source* ForwardSource(Source* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Proxy* ProxyIdentity(Proxy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void SwapSourceAllocators(NativeLayouts.SourceAllocatorBase* _Left, NativeLayouts.SourceAllocatorBase* _Right)
    {
    }

    internal unsafe static void DestroySources(Source* _First, Source* _Last, NativeLayouts.SourceAllocatorBase* _Al)
    {
    }

    internal unsafe static void MoveSources(NativeLayouts.SourceVector* a, Source* _First, Source* _Last, Source* _Dest)
    {
        // Moves elements into uninitialized memory at _Dest. Compare CopySourcesTo, which copies
        // and leaves the source range intact.
        UninitializedMoveSources(_First, _Last, _Dest, (NativeLayouts.SourceAllocatorBase*)a);
    }

    internal unsafe static Source* CopySourcesTo(NativeLayouts.SourceVector* a, Source* _First, Source* _Last, Source* _Dest)
    {
        // Copies into uninitialized memory at _Dest and returns what UninitializedCopySources
        // returns.
        return UninitializedCopySources(_First, _Last, _Dest, (NativeLayouts.SourceAllocatorBase*)a);
    }

    internal unsafe static ulong MaxSourceCount(NativeLayouts.SourceVector* a)
    {
        // The cap is ulong.MaxValue / 112 rounded down, the largest Source count whose byte size
        // fits in a ulong.
        return 164703072086692425UL;
    }

    internal unsafe static Source* AllocateSources(NativeLayouts.SourceAllocatorBase* a, ulong _Count)
    {
        // Each Source takes 112 bytes. As in the other Allocate helpers, any product for a count
        // above the cap is replaced with ulong.MaxValue.
        ulong num = _Count * 112UL;
        if (164703072086692425UL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* result;
        // 36 sources are 4032 bytes via @new and 37 are 4144 bytes via AllocateLargeBlock. Zero returns null.
        if (num >= 4096UL)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (Source*)result;
    }

    internal unsafe static NativeLayouts.SourceAllocatorBase* SourceAllocatorBaseIdentity(NativeLayouts.SourceAllocatorBase* a)
    {
        return a;
    }

    internal unsafe static void MoveProxies(NativeLayouts.ProxyVector* a, Proxy* _First, Proxy* _Last, Proxy* _Dest)
    {
        // Moves proxies by passing the vector's address as the proxy allocator; CopyProxiesTo
        // copies them instead.
        UninitializedMoveProxies(_First, _Last, _Dest, (NativeLayouts.ProxyAllocatorBase*)a);
    }

    internal unsafe static Proxy* CopyProxiesTo(NativeLayouts.ProxyVector* a, Proxy* _First, Proxy* _Last, Proxy* _Dest)
    {
        return UninitializedCopyProxies(_First, _Last, _Dest, (NativeLayouts.ProxyAllocatorBase*)a);
    }

    internal unsafe static ulong MaxSourceAllocatorCount(NativeLayouts.SourceAllocatorBase* allocator)
    {
        return 164703072086692425UL;
    }

    internal unsafe static void MoveSourcesWithTag(NativeLayouts.SourceVector* a, Source* _First, Source* _Last, Source* _Dest, NativeLayouts.AlgorithmTag tag)
    {
        UninitializedMoveSources(_First, _Last, _Dest, (NativeLayouts.SourceAllocatorBase*)a);
    }

    internal unsafe static void MoveProxiesWithTag(NativeLayouts.ProxyVector* a, Proxy* _First, Proxy* _Last, Proxy* _Dest, NativeLayouts.AlgorithmTag tag)
    {
        UninitializedMoveProxies(_First, _Last, _Dest, (NativeLayouts.ProxyAllocatorBase*)a);
    }

    internal unsafe static void VerifySourceRange(Source** _First, Source** _Last)
    {
    }

    internal unsafe static Source* SourcePointerIdentity(Source* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.ProxyAllocatorBase* ProxyAllocatorIdentity(NativeLayouts.ProxyAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void SwapSourceAllocators(NativeLayouts.SourceAllocatorBase* left, NativeLayouts.SourceAllocatorBase* right, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static void DestroySourcesWithTag(Source* first, Source* last, NativeLayouts.SourceAllocatorBase* allocator, NativeLayouts.AllocatorTag tag)
    {
    }

    /// <summary>
    /// The byte gap is divided by the 112-byte element size, so a 336-byte gap is 3 Sources.
    /// </summary>
    internal unsafe static long SourceDistance(Source** _First, Source** _Last)
    {
        return ((long)*_Last - (long)*_First) / 112L;
    }

    /// <summary>
    /// Applies the same saturation rule as AllocateSources: 2 Sources give 224 bytes, and any count
    /// above the cap gives ulong.MaxValue.
    /// </summary>
    internal static ulong SourceByteCount(ulong _Count)
    {
        ulong result;
        if (164703072086692425UL >= _Count)
        {
            result = _Count * 112UL;
        }
        else
        {
            result = ulong.MaxValue;
        }
        return result;
    }

    internal unsafe static void VerifySourceRangeTagged(Source** first, Source** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static Source* MoveSourcesTo(NativeLayouts.SourceVector* a, Source* _First, Source* _Last, Source* _Dest)
    {
        // Unlike MoveSources, this returns UninitializedMoveSources' result to the caller.
        return UninitializedMoveSources(_First, _Last, _Dest, (NativeLayouts.SourceAllocatorBase*)a);
    }

    internal unsafe static long SourceDistanceTagged(Source** _First, Source** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return ((long)*_Last - (long)*_First) / 112L;
    }

    internal unsafe static Source* UnwrapSourcePointerWithCount(Source* _Src, long count)
    {
        return _Src;
    }

    internal unsafe static void SetSourceWrappedIterator(Source** _It, Source* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }

    internal unsafe static void ReleaseSourceTemp(NativeLayouts.dty* a)
    {
    }

    /// <summary>
    /// Advances the stored Source pointer by _Off × 112 bytes in place; for example, _Off 2 adds
    /// 224.
    /// </summary>
    internal unsafe static void AdvanceSourceWhere(Source** _Where, long _Off)
    {
        *(long*)_Where += _Off * 112L;
    }

    internal unsafe static void AdvanceSourceWhereTagged(Source** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)_Where += _Off * 112L;
    }

    internal unsafe static Proxy* ForwardProxy(Proxy* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Source* ForwardSourceValue(Source* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void DisposeSha1(CSHA1* a)
    {
        // Disposal consists solely of resetting the hash state through ResetSha1.
        ResetSha1(a);
    }

    internal unsafe static SocketAddress* InitializeSocketAddress(SocketAddress* a)
    {
        // Clears the address through ClearSocketAddress and returns the same pointer, so
        // initialization can be chained.
        ClearSocketAddress(a);
        return a;
    }

    /// <summary>
    /// Writes 1 into the session's first byte and leaves every other byte untouched.
    /// </summary>
    internal unsafe static void InitializeCaptureFlag(RTSPCaptureSession* a)
    {
        *(sbyte*)a = 1;
    }

    internal unsafe static void InitializeFfmpeg(RTSPCaptureSession* a)
    {
        // These FFmpeg calls register the formats and protocols and initialize the network layer.
        // Both act on FFmpeg's global state rather than on this session.
        av_register_all();
        avformat_network_init();
    }

    internal unsafe static void SetCapturePtz(RTSPCaptureSession* a, int ptz)
    {
    }

    [SecuritySafeCritical]
    internal unsafe static SOAPManager GetSoapManager(SoapManagerHandle* a)
    {
        // The handle value lives in the first 8 bytes of a. It must come from
        // CreateSoapManagerHandle and not yet be freed. The result is null until SetSoapManager
        // stores a target.
        GCHandle gchandle = (GCHandle)new IntPtr(*(long*)a);
        return (SOAPManager)gchandle.Target;
    }

    [SecurityCritical]
    [DebuggerStepThrough]
    internal unsafe static SoapManagerHandle* SetSoapManager(SoapManagerHandle* a, SOAPManager t)
    {
        // Replaces the target of the existing handle instead of allocating a new one, so the
        // stored handle value stays the same.
        GCHandle gchandle = (GCHandle)new IntPtr(*(long*)a);
        gchandle.Target = t;
        return a;
    }

    [DebuggerStepThrough]
    [SecurityCritical]
    internal unsafe static void FreeSoapManagerHandle(SoapManagerHandle* a)
    {
        // Frees the handle and then zeroes the field. After this, Get or Set needs a new handle
        // from CreateSoapManagerHandle first.
        GCHandle gchandle = (GCHandle)new IntPtr(*(long*)a);
        gchandle.Free();
        *(long*)a = 0L;
    }

    [SecuritySafeCritical]
    [DebuggerStepThrough]
    internal unsafe static SoapManagerHandle* CreateSoapManagerHandle(SoapManagerHandle* a)
    {
        // Allocates a normal handle with a null target. This must run before GetSoapManager or
        // SetSoapManager, and FreeSoapManagerHandle must be called once to release it.
        IntPtr intPtr = (IntPtr)GCHandle.Alloc(null);
        *(long*)a = (long)intPtr;
        return a;
    }

    internal unsafe static void* DeleteGuContainer(NativeLayouts.GuContainer* a, uint flags)
    {
        // TidyGuEntryVector always runs first. Bit 0 of flags then decides whether the 24-byte block itself is
        // released. When it is, the returned pointer refers to freed memory and must not be used.
        TidyGuEntryVector(a);
        if ((flags & 1U) != 0U)
        {
            delete(a, 24UL);
        }
        return a;
    }

    internal unsafe static void PostCameraIndexMessage(int camera_index)
    {
        // 32885 (0x8075) lies in the WM_APP range, so the window behind cameraIndexWindow must handle that same
        // number. The message is queued and this returns without waiting. The index goes in both
        // wParam and lParam, and a negative index sign-extends in wParam.
        PostMessageW(cameraIndexWindow, 32885U, (ulong)camera_index, camera_index);
    }

    internal unsafe static void AppendLanSource(NativeLayouts.LanSourceVector* a, LANSource* _Val)
    {
        PushBackLanSource(a, _Val);
    }

    internal unsafe static void AppendHost(NativeLayouts.HostVector* a, Host* _Val)
    {
        PushBackHost(a, _Val);
    }

    internal unsafe static void ConstructLanSources(NativeLayouts.LanSourceVector* a, LANSource* first, LANSource* last)
    {
    }

    internal unsafe static NativeLayouts.HostAllocator* CastToHostAllocator(NativeLayouts.HostVectorBase* a)
    {
        return (NativeLayouts.HostAllocator*)a;
    }

    internal unsafe static void ResetHostAllocator(NativeLayouts.HostVectorBase* a, NativeLayouts.HostAllocator* _Al)
    {
    }

    internal unsafe static void ConstructHosts(NativeLayouts.HostVector* a, Host* first, Host* last)
    {
    }

    internal unsafe static void ResetEventAllocator(NativeLayouts.EventRecordVectorBase* a, NativeLayouts.EventRecordAllocator* _Al)
    {
    }

    internal unsafe static void ResetAudioAllocator(NativeLayouts.AudioByteBufferVectorBase* a, NativeLayouts.AudioByteBufferAllocator* _Al)
    {
    }

    internal unsafe static void ReleaseLanSourcePair(NativeLayouts.LanSourceVectorBase* a, NativeLayouts.LanSourceVectorBase* _Right)
    {
    }

    internal unsafe static NativeLayouts.HostAllocator* CastToHostAllocatorAlt(NativeLayouts.HostVectorPair* a)
    {
        return (NativeLayouts.HostAllocator*)a;
    }

    internal unsafe static void ReleaseHostPair(NativeLayouts.HostVectorBase* a, NativeLayouts.HostVectorBase* _Right)
    {
    }

    internal unsafe static void ReleaseEventPair(NativeLayouts.EventRecordVectorBase* a, NativeLayouts.EventRecordVectorBase* _Right)
    {
    }

    internal unsafe static LANSource* ForwardLanSource(LANSource* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void ConstructLanSourceAt(NativeLayouts.LanSourceAllocatorBase* allocator, LANSource* _Ptr, LANSource* a)
    {
        CopyConstructLanSource(_Ptr, a);
    }

    internal unsafe static NativeLayouts.LanSourceAllocatorBase* LanSourceAllocatorBaseIdentity(NativeLayouts.LanSourceAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.LanSourceVector* LanSourceAllocatorIdentity(NativeLayouts.LanSourceVector* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.HostVector* HostVectorIdentity(NativeLayouts.HostVector* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignHostRange(NativeLayouts.HostVector* a, Host* _First, Host* _Last)
    {
        NativeLayouts.forward_iterator_tag forward_iterator_tag;
        AssignHostVectorRange(a, _First, _Last, forward_iterator_tag);
    }

    internal unsafe static Host* ForwardHost(Host* _Arg)
    {
        return _Arg;
    }

    internal unsafe static Host* UnwrapHostPointer(Host* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static void ConstructHostAt(NativeLayouts.HostAllocator* allocator, Host* _Ptr, Host* a)
    {
        // Copy-constructs the Host at _Ptr from *a, whatever allocator is passed.
        CopyConstructHost(_Ptr, a);
    }

    internal unsafe static NativeLayouts.HostAllocator* HostAllocatorIdentity(NativeLayouts.HostAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.HostVector* HostVectorIdentityArg(NativeLayouts.HostVector* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.EventRecordVector* EventVectorIdentity(NativeLayouts.EventRecordVector* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignEventRange(NativeLayouts.EventRecordVector* a, EventRecorderData* _First, EventRecorderData* _Last)
    {
        NativeLayouts.forward_iterator_tag forward_iterator_tag;
        AssignEventVectorRange(a, _First, _Last, forward_iterator_tag);
    }

    internal unsafe static NativeLayouts.EventRecordAllocator* EventAllocatorIdentity(NativeLayouts.EventRecordAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.EventRecordVector* EventVectorIdentityArg(NativeLayouts.EventRecordVector* _Arg)
    {
        return _Arg;
    }

    internal unsafe static NativeLayouts.AudioByteBufferVector* AudioVectorIdentity(NativeLayouts.AudioByteBufferVector* _Val)
    {
        return _Val;
    }

    internal unsafe static void AssignAudioRange(NativeLayouts.AudioByteBufferVector* a, AudioByteBuffer* _First, AudioByteBuffer* _Last)
    {
        NativeLayouts.forward_iterator_tag forward_iterator_tag;
        AssignAudioVectorRange(a, _First, _Last, forward_iterator_tag);
    }

    internal unsafe static void SwapHostAllocators(NativeLayouts.HostAllocator* _Left, NativeLayouts.HostAllocator* _Right)
    {
    }

    internal unsafe static void SwapEventAllocators(NativeLayouts.EventRecordAllocator* _Left, NativeLayouts.EventRecordAllocator* _Right)
    {
    }

    internal unsafe static void SwapAudioAllocators(NativeLayouts.AudioByteBufferAllocator* _Left, NativeLayouts.AudioByteBufferAllocator* _Right)
    {
    }

    internal unsafe static void MoveLanSources(NativeLayouts.LanSourceVector* a, LANSource* _First, LANSource* _Last, LANSource* _Dest)
    {
        // Forwards to RelocateLanSources, whereas MoveLanSourcesTo uses
        // UninitializedMoveLanSources and returns its result.
        RelocateLanSources(_First, _Last, _Dest, (NativeLayouts.LanSourceAllocatorBase*)a);
    }

    internal unsafe static LANSource* MoveLanSourcesTo(NativeLayouts.LanSourceVector* a, LANSource* _First, LANSource* _Last, LANSource* _Dest)
    {
        return UninitializedMoveLanSources(_First, _Last, _Dest, (NativeLayouts.LanSourceAllocatorBase*)a);
    }

    internal unsafe static ulong LanSourceCapacityLimit(NativeLayouts.LanSourceVector* a)
    {
        // The cap is ulong.MaxValue / 136 rounded down, the largest LANSource count whose byte
        // size fits in a ulong.
        return 135637824071393761UL;
    }

    internal unsafe static LANSource* AllocateLanSources(NativeLayouts.LanSourceAllocatorBase* a, ulong _Count)
    {
        // Each LANSource takes 136 bytes; a count above the cap makes the request ulong.MaxValue.
        ulong num = _Count * 136UL;
        if (135637824071393761UL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* result;
        // 30 entries are 4080 bytes via @new and 31 are 4216 bytes via AllocateLargeBlock. Zero returns null.
        if (num >= 4096UL)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (LANSource*)result;
    }

    internal unsafe static NativeLayouts.LanSourceAllocatorBase* LanSourceAllocatorBaseRef(NativeLayouts.LanSourceAllocatorBase* a)
    {
        return a;
    }

    internal unsafe static void MoveHosts(NativeLayouts.HostVector* a, Host* _First, Host* _Last, Host* _Dest)
    {
        // Moves hosts by passing the vector's address as the host allocator; CopyHostsTo copies
        // them instead.
        UninitializedMoveHosts(_First, _Last, _Dest, (NativeLayouts.HostAllocator*)a);
    }

    internal unsafe static Host* CopyHostsTo(NativeLayouts.HostVector* a, Host* _First, Host* _Last, Host* _Dest)
    {
        return UninitializedCopyHosts(_First, _Last, _Dest, (NativeLayouts.HostAllocator*)a);
    }

    internal unsafe static ulong MaxHostCount(NativeLayouts.HostVector* a)
    {
        // The cap is ulong.MaxValue / 96 rounded down, the largest Host count whose byte size fits
        // in a ulong.
        return 192153584101141162UL;
    }

    internal unsafe static Host* AllocateHosts(NativeLayouts.HostAllocator* a, ulong _Count)
    {
        // Each Host takes 96 bytes; a count above the cap makes the request ulong.MaxValue.
        ulong num = _Count * 96UL;
        if (192153584101141162UL < _Count)
        {
            num = ulong.MaxValue;
        }
        void* result;
        // 42 hosts are 4032 bytes via @new and 43 are 4128 bytes via AllocateLargeBlock. Zero returns null.
        if (num >= 4096UL)
        {
            result = AllocateLargeBlock(num);
        }
        else if (num != 0UL)
        {
            result = @new(num);
        }
        else
        {
            result = null;
        }
        return (Host*)result;
    }

    internal unsafe static NativeLayouts.HostAllocator* HostAllocatorRef(NativeLayouts.HostAllocator* a)
    {
        return a;
    }

    internal unsafe static NativeLayouts.EventRecordAllocator* EventAllocatorRef(NativeLayouts.EventRecordAllocator* a)
    {
        return a;
    }

    internal unsafe static ulong MaxLanSourceAllocatorCount(NativeLayouts.LanSourceAllocatorBase* allocator)
    {
        return 135637824071393761UL;
    }

    internal unsafe static NativeLayouts.LanSourceAllocatorBase* CastToLanSourceAllocatorBase(NativeLayouts.LanSourceVectorBase* a)
    {
        return (NativeLayouts.LanSourceAllocatorBase*)a;
    }

    internal unsafe static void MoveLanSourcesWithTag(NativeLayouts.LanSourceVector* a, LANSource* _First, LANSource* _Last, LANSource* _Dest, NativeLayouts.AlgorithmTag tag)
    {
        // The tag does not change the call, which is the same RelocateLanSources forwarding as in
        // MoveLanSources.
        RelocateLanSources(_First, _Last, _Dest, (NativeLayouts.LanSourceAllocatorBase*)a);
    }

    internal unsafe static ulong MaxHostAllocatorCount(NativeLayouts.HostAllocator* allocator)
    {
        return 192153584101141162UL;
    }

    internal unsafe static void MoveHostsWithTag(NativeLayouts.HostVector* a, Host* _First, Host* _Last, Host* _Dest, NativeLayouts.AlgorithmTag tag)
    {
        UninitializedMoveHosts(_First, _Last, _Dest, (NativeLayouts.HostAllocator*)a);
    }

    internal unsafe static NativeLayouts.LanSourceAllocatorBase* CastToLanSourceAllocatorBaseAlt(NativeLayouts.LanSourceVectorPair* a)
    {
        return (NativeLayouts.LanSourceAllocatorBase*)a;
    }

    internal unsafe static NativeLayouts.LanSourceAllocatorBase* LanSourceAllocatorBaseIdentityArg(NativeLayouts.LanSourceAllocatorBase* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void VerifyHostRange(Host** _First, Host** _Last)
    {
    }

    internal unsafe static Host* HostPointerIdentity(Host* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static NativeLayouts.HostAllocator* HostAllocatorIdentityArg(NativeLayouts.HostAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void VerifyEventRange(EventRecorderData** _First, EventRecorderData** _Last)
    {
    }

    internal unsafe static NativeLayouts.EventRecordAllocator* EventAllocatorIdentityArg(NativeLayouts.EventRecordAllocator* _Arg)
    {
        return _Arg;
    }

    internal unsafe static void VerifyAudioRange(AudioByteBuffer** _First, AudioByteBuffer** _Last)
    {
    }

    internal unsafe static void SwapHostAllocators(NativeLayouts.HostAllocator* left, NativeLayouts.HostAllocator* right, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static void SwapEventAllocators(NativeLayouts.EventRecordAllocator* left, NativeLayouts.EventRecordAllocator* right, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static void SwapAudioAllocators(NativeLayouts.AudioByteBufferAllocator* left, NativeLayouts.AudioByteBufferAllocator* right, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static long LanSourceDistance(LANSource** _First, LANSource** _Last)
    {
        // The byte gap is divided by the 136-byte element size, so a 272-byte gap is 2 LAN
        // sources.
        return ((long)*_Last - (long)*_First) / 136L;
    }

    /// <summary>
    /// The byte size of _Count LANSources: _Count × 136, saturating at ulong.MaxValue. For
    /// example, 3 gives 408.
    /// </summary>
    internal static ulong LanSourceByteCount(ulong _Count)
    {
        ulong result;
        if (135637824071393761UL >= _Count)
        {
            result = _Count * 136UL;
        }
        else
        {
            result = ulong.MaxValue;
        }
        return result;
    }

    internal unsafe static long HostDistance(Host** _First, Host** _Last)
    {
        // The byte gap is divided by the 96-byte element size, so a 288-byte gap is 3 hosts.
        return ((long)*_Last - (long)*_First) / 96L;
    }

    internal unsafe static void VerifyHostRangeTagged(Host** first, Host** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static Host* MoveHostsTo(NativeLayouts.HostVector* a, Host* _First, Host* _Last, Host* _Dest)
    {
        // Returns UninitializedMoveHosts' result, unlike MoveHosts, which drops it.
        return UninitializedMoveHosts(_First, _Last, _Dest, (NativeLayouts.HostAllocator*)a);
    }

    internal unsafe static void VerifyEventRangeTagged(EventRecorderData** first, EventRecorderData** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static EventRecorderData* MoveEventRecords(NativeLayouts.EventRecordVector* a, EventRecorderData* _First, EventRecorderData* _Last, EventRecorderData* _Dest)
    {
        // Forwards to UninitializedCopyEventRecords, so the records are copied to _Dest and the
        // source range is left in place.
        return UninitializedCopyEventRecords(_First, _Last, _Dest, (NativeLayouts.EventRecordAllocator*)a);
    }

    internal unsafe static void VerifyAudioRangeTagged(AudioByteBuffer** first, AudioByteBuffer** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal unsafe static AudioByteBuffer* MoveAudioBuffers(NativeLayouts.AudioByteBufferVector* a, AudioByteBuffer* _First, AudioByteBuffer* _Last, AudioByteBuffer* _Dest)
    {
        // Forwards to UninitializedCopyAudioBuffers, so the buffers are copied to _Dest and the
        // originals remain.
        return UninitializedCopyAudioBuffers(_First, _Last, _Dest, (NativeLayouts.AudioByteBufferAllocator*)a);
    }

    internal unsafe static LANSource* LanSourceIdentity(LANSource* _Ptr)
    {
        return _Ptr;
    }

    internal unsafe static long LanSourceDistanceTagged(LANSource** _First, LANSource** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        // The tag does not affect the result, which matches LanSourceDistance.
        return ((long)*_Last - (long)*_First) / 136L;
    }

    internal unsafe static LANSource* UnwrapLanSourcePointerWithCount(LANSource* _Src, long count)
    {
        return _Src;
    }

    /// <summary>
    /// Writes _UIt into the iterator variable as a raw 64-bit address, like the other Set…Iterator
    /// helpers.
    /// </summary>
    internal unsafe static void SetLanSourceIterator(LANSource** _It, LANSource* _UIt)
    {
        *(long*)_It = (long)_UIt;
    }
}
