// Opaque layouts of the program's native containers, iterators and settings records, sized as the
// code's strides and allocations give them; they are used only through pointers.
using System.Runtime.InteropServices;

namespace NativeLayouts
{
    /// <summary>
    /// A struct with no fields and no StructLayout Size still has a sizeof of one byte in C#. A
    /// pointer to one of these tag types therefore steps a single byte per element. They hold
    /// nothing to read or write, and indexing one reaches a byte past the tag itself.
    /// </summary>
    internal struct AlgorithmTag { }
    internal struct AllocatorTag { }
    /// <summary>
    /// Size fixes sizeof at exactly this many bytes despite the empty body. For a pointer p of one
    /// of these types, p + i lands i × Size bytes further on; at 24 bytes, element 3 of a
    /// contiguous run starts at byte 72. Changing a Size here moves every such offset.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AudioByteBufferAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AudioByteBufferVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct AudioByteBufferVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BufferStateA { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct BufferStateB { }
    internal struct ByteEqualityComparer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ByteQueueAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ByteQueueContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ByteQueueVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ByteQueueVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ByteQueueVectorValue { }
    /// <summary>
    /// 16 bytes, two 64-bit words; with a 16-byte stride, element 2 of a run of these starts at
    /// byte 32.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ByteRangeResult { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraParamsVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraVectorCore { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CameraVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeRebinder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ChunkRangeVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClientAllocatorBase { }
    /// <summary>
    /// 8 bytes, one 64-bit word; an array of these is indexed in 8-byte steps, the same stride as a
    /// plain pointer array.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClientConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ClientIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClientVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClientVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ClientVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CodeInfoAllocatorRef { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeInfoConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeInfoIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CodeInfoVector { }
    internal struct ComparisonTag { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ConnectionStoreBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ContainerProxyAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DecoderPointerHolder { }
    /// <summary>
    /// 40 bytes, five 64-bit words. DequeState, UlongDeque and UlongDequeBase share this size, so a
    /// pointer to one cast to another covers the same span.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct DequeBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DequeNode { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct DequeState { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct DoubleAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct EventRecordAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct EventRecordVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct EventRecordVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct FloatVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GraphEdgeConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GraphEdgeIterator { }
    /// <summary>
    /// The 16-byte GraphEdgeListBase, GraphEdgeListOwner and GraphEdgeListStorage are one 8-byte
    /// word shorter than the 24-byte GraphEdgeListPair and GraphEdgeListValue. A copy sized by one
    /// of the 16-byte types covers only the first two words of a 24-byte one.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct GraphEdgeListBase { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct GraphEdgeListOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GraphEdgeListPair { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct GraphEdgeListStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GraphEdgeListValue { }
    /// <summary>
    /// 32 bytes, four words; stepping a GraphEdgeNode pointer by one moves 32 bytes, so node 5 of a
    /// contiguous block starts at byte 160.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct GraphEdgeNode { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GraphEdgeNodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct GraphEdgeUncheckedIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GuAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GuContainer { }
    /// <summary>
    /// An entry is 32 bytes, so C# pointer subtraction on two GuEntry pointers 96 bytes apart gives
    /// 3, because the difference is divided by sizeof.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct GuEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GuEntryVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GuEntryVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct GuEntryVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HostAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HostVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HostVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HostVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct IntIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct IntVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LanSourceAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LanSourceVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LanSourceVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LanSourceVectorPair { }
    internal struct ListComparator { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ListHead { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ListNode { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ListNodeStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ListStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LookupEntryAllocatorRef { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LookupEntryVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MessageQueueAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MessageQueueContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MessageQueueVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MessageQueueVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MessageQueueVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MotionZoneAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MotionZoneAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MotionZoneVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct MotionZoneVectorBase { }
    /// <summary>
    /// The five NativeBlock24 types are alike to the runtime: each is 24 bytes with no fields, and
    /// only the name separates them.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_05 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_06 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_55 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_63 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NativeBlock24_74 { }
    /// <summary>
    /// 16 bytes, against the 8 of NodeHandle, NodeIterator and NodeValue, so one NodeBuilder spans
    /// two of those words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct NodeBuilder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NodeListBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NodeListOwner { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NodeRecord24 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ObjectResultAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ObjectResultAllocatorHandle { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ObjectResultVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ObjectResultVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct OutputStream { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ProxyAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxySocketIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxySocketPointerIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ProxySocketVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ProxySocketVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ProxySocketVectorProxy { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ProxyVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QuadAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntryAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntryContainer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntryVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntryVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntryVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ScheduleAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ScheduleAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ScheduleConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ScheduleIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ScheduleVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ScheduleVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SendPacketAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SendPacketQueue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SendPacketQueueStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SendPacketVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SendPacketVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SequenceBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SocketConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SocketIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SocketVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SocketVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SocketVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SocketVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SourceAllocatorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SourceConstIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct SourceIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SourceVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SourceVectorBase { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SourceVectorPair { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SourceVectorValue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct StoredPointer { }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct TreeHead { }
    /// <summary>
    /// 40 bytes, five words, against TreeHead's 16 and TreeNodeLink's 8. Subtracting two TreeNode
    /// pointers 120 bytes apart gives 3.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct TreeNode { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct TreeNodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct TreeNodeLink { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct UintAllocator { }
    internal struct UIntEqualityComparer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntIterator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UintPointerAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UintPointerStorage { }
    /// <summary>
    /// Unlike the 24-byte vector types, UintPointerVector, UintPointerStorage and
    /// UintPointerAllocator are each a single 8-byte word.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UintPointerVector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct UlongAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct UlongDeque { }
    [StructLayout(LayoutKind.Sequential, Size = 40)] internal struct UlongDequeBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UlongPointerAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UlongPointerStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct UlongVectorStorage { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct USocketAllocator { }
    /// <summary>
    /// _Container_base0 has no Size and so takes one byte, while _Container_base12 below is fixed
    /// at one 8-byte word. Swapping one for the other changes any offset computed with sizeof.
    /// </summary>
    internal struct _Container_base0 { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct _Container_base12 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct _Container_proxy { }
    internal struct _General_ptr_iterator_tag { }
    internal struct _Not_a_node_tag { }
    internal struct _Really_trivial_ptr_iterator_tag { }
    internal struct _Trivially_copyable_ptr_iterator_tag { }
    internal struct _Unused_parameter { }
    /// <summary>
    /// dty, as named, is 24 bytes, like most of the containers above.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct dty { }
    /// <summary>
    /// Like the other size-less tags, forward_iterator_tag and random_access_iterator_tag occupy
    /// one byte and hold no data.
    /// </summary>
    internal struct forward_iterator_tag { }
    internal struct random_access_iterator_tag { }
}

namespace CameraSettings
{
    /// <summary>
    /// The settings records sit in their own CameraSettings namespace; MotionDetectionZoneGrid is
    /// 32 bytes, four 64-bit words.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 32)] internal struct MotionDetectionZoneGrid { }
    /// <summary>
    /// 16 bytes, so an array of ScheduleItem steps 16 bytes per item and item 4 starts at byte 64.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct ScheduleItem { }
}
