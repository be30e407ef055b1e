// Stand-in for the C++ standard library's container internals (vector growth, assign and tidy,
// range moves, std::list/std::map/std::deque pieces, sort and search) that Module1 calls.
using System;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    // Every vector here is {first @0, last @8, end @16}. The shared helpers below take the element
    // size in bytes and the type's own Allocate*/Move*/Max* helpers as delegates.
    private delegate void* ElementAllocator(ulong count);

    private delegate void RangeMover(byte* first, byte* last, byte* dest);

    private delegate void ElementBuilder(byte* dest, byte* source);

    private delegate bool ElementLess(byte* left, byte* right);

    private static void CopyBytes(void* dest, void* source, ulong count) => Buffer.MemoryCopy(source, dest, count, count);

    /// <summary>Moves [first, last) to dest byte for byte and returns the end of the copy.</summary>
    private static byte* MoveBytes(void* first, void* last, void* dest)
    {
        ulong count = (ulong) ((byte*) last - (byte*) first);
        CopyBytes(dest, first, count);
        return (byte*) dest + count;
    }

    /// <summary>
    /// The Allocate* rule for element types that have no helper of their own: an over-limit count
    /// asks for ulong.MaxValue (which throws), 4096 bytes or more go to AllocateLargeBlock, less to @new, and
    /// nothing gives null.
    /// </summary>
    private static void* AllocateElements(ulong count, ulong size)
    {
        ulong bytes = count > ulong.MaxValue / size ? ulong.MaxValue : count * size;
        return bytes >= 4096 ? AllocateLargeBlock(bytes) : bytes == 0 ? null : @new(bytes);
    }

    /// <summary>
    /// The capacity for count elements: half as much again as now, at least count, at most max.
    /// More than max elements is std::length_error.
    /// </summary>
    private static ulong GrowCapacity(void* vector, ulong size, ulong count, ulong max)
    {
        if (count > max)
            throw new InvalidOperationException("vector too long");
        byte** v = (byte**) vector;
        ulong capacity = (ulong) (v[2] - v[0]) / size;
        return capacity > max - capacity / 2 ? max : Math.Max(capacity + capacity / 2, count);
    }

    /// <summary>
    /// push_back of the element at value. A full vector moves to a new block; the new element is
    /// built there first, so a value that lies in the old block is still intact. build null means
    /// a byte copy.
    /// </summary>
    private static void PushBack(void* vector, void* value, ulong size, ulong max, ElementAllocator allocate, RangeMover move, ElementBuilder build = null)
    {
        byte** v = (byte**) vector;
        byte* at = v[1];
        if (at == v[2])
        {
            ulong count = (ulong) (v[1] - v[0]) / size;
            ulong capacity = GrowCapacity(vector, size, count + 1, max);
            byte* block = (byte*) allocate(capacity);
            at = block + count * size;
            Build(at, value, size, build);
            move(v[0], v[1], block);
            delete(v[0], (ulong) (v[2] - v[0]));
            v[0] = block;
            v[2] = block + capacity * size;
        }
        else
        {
            Build(at, value, size, build);
        }
        v[1] = at + size;
    }

    private static void Build(byte* dest, void* source, ulong size, ElementBuilder build)
    {
        if (build == null)
            CopyBytes(dest, source, size);
        else
            build(dest, (byte*) source);
    }

    /// <summary>
    /// assign(first, last): a range larger than the capacity gets a new block (the old one is freed
    /// first) filled by copy; otherwise the range is copied over the front in place.
    /// </summary>
    private static void AssignRange(void* vector, void* first, void* last, ulong size, ulong max, ElementAllocator allocate, RangeMover copy)
    {
        byte** v = (byte**) vector;
        ulong count = (ulong) ((byte*) last - (byte*) first) / size;
        if (count > (ulong) (v[2] - v[0]) / size)
        {
            ulong capacity = GrowCapacity(vector, size, count, max);
            Tidy(vector);
            byte* block = (byte*) allocate(capacity);
            copy((byte*) first, (byte*) last, block);
            v[0] = block;
            v[2] = block + capacity * size;
        }
        else
        {
            CopyBytes(v[0], first, count * size);
        }
        v[1] = v[0] + count * size;
    }

    /// <summary>_Tidy: frees the block (its capacity in bytes) and nulls the three pointers.</summary>
    private static void Tidy(void* vector)
    {
        byte** v = (byte**) vector;
        delete(v[0], (ulong) (v[2] - v[0]));
        v[0] = v[1] = v[2] = null;
    }

    /// <summary>Insertion sort of size-byte elements; the ranges sorted here are short.</summary>
    private static void SortElements(byte* first, byte* last, int size, ElementLess less)
    {
        for (byte* next = first + size; next < last; next += size)
            for (byte* at = next; at > first && less(at, at - size); at -= size)
                for (int i = 0; i < size; i++)
                {
                    byte held = at[i];
                    at[i] = at[i - size];
                    at[i - size] = held;
                }
    }

    // push_back
    internal static void PushBackCamera(NativeLayouts.CameraVectorBase* vector, Camera** value) =>
        PushBack(vector, value, 8, CameraMaxSize(vector), n => AllocateCameraArray((NativeLayouts.CameraAllocator*) vector, n), (f, l, d) => MoveCameraRange(vector, (Camera**) f, (Camera**) l, (Camera**) d));

    internal static void PushBackScheduleItem(NativeLayouts.ScheduleVector* vector, CameraSettings.ScheduleItem* value) =>
        PushBack(vector, value, 16, ScheduleMaxSize(vector), n => AllocateScheduleArray((NativeLayouts.ScheduleAllocator*) vector, n), (f, l, d) => MoveScheduleRange(vector, (CameraSettings.ScheduleItem*) f, (CameraSettings.ScheduleItem*) l, (CameraSettings.ScheduleItem*) d));

    internal static void PushBackMotionZone(NativeLayouts.MotionZoneVector* vector, CameraSettings.MotionDetectionZoneGrid* value) =>
        PushBack(vector, value, 32, MotionZoneMaxSize(vector), n => AllocateMotionZoneArray((NativeLayouts.MotionZoneAllocator*) vector, n), (f, l, d) => MoveMotionZoneRange(vector, (CameraSettings.MotionDetectionZoneGrid*) f, (CameraSettings.MotionDetectionZoneGrid*) l, (CameraSettings.MotionDetectionZoneGrid*) d));

    internal static void PushBackInt(NativeLayouts.IntVector* vector, int* value) =>
        PushBack(vector, value, 4, IntMaxSize(vector), n => AllocateIntArray((NativeLayouts.IntAllocator*) vector, n), (f, l, d) => MoveIntRange(vector, (int*) f, (int*) l, (int*) d));

    internal static void EmplaceIntValue(NativeLayouts.IntVector* self, int* _Val) => PushBackInt(self, _Val);

    internal static void PushBackChunkRange(NativeLayouts.ChunkRangeVector* vector, ChunkRange* value) =>
        PushBack(vector, value, 8, ChunkRangeMaxSize(vector), n => AllocateChunkRangeArray((NativeLayouts.ChunkRangeAllocatorBase*) vector, n), (f, l, d) => MoveChunkRange(vector, (ChunkRange*) f, (ChunkRange*) l, (ChunkRange*) d));

    internal static void PushBackProxySocket(NativeLayouts.ProxySocketVector* self, ProxySocket** _Val) =>
        PushBack(self, _Val, 8, 2305843009213693951, n => AllocateElements(n, 8), (f, l, d) => MoveBytes(f, l, d));

    internal static void PushBackSource(NativeLayouts.SourceVector* a, Source* _Val) =>
        PushBack(a, _Val, 112, MaxSourceCount(a), n => AllocateSources((NativeLayouts.SourceAllocatorBase*) a, n), (f, l, d) => MoveSources(a, (Source*) f, (Source*) l, (Source*) d));

    internal static void PushBackProxy(NativeLayouts.ProxyVector* a, Proxy* _Val) =>
        PushBack(a, _Val, (ulong) sizeof(Proxy), ulong.MaxValue / (ulong) sizeof(Proxy), n => AllocateElements(n, (ulong) sizeof(Proxy)), (f, l, d) => MoveProxies(a, (Proxy*) f, (Proxy*) l, (Proxy*) d));

    internal static void PushBackLanSource(NativeLayouts.LanSourceVector* a, LANSource* _Val) =>
        PushBack(a, _Val, 136, LanSourceCapacityLimit(a), n => AllocateLanSources((NativeLayouts.LanSourceAllocatorBase*) a, n), (f, l, d) => MoveLanSources(a, (LANSource*) f, (LANSource*) l, (LANSource*) d),
            (d, s) => ConstructLanSourceAt((NativeLayouts.LanSourceAllocatorBase*) a, (LANSource*) d, (LANSource*) s));

    internal static void PushBackHost(NativeLayouts.HostVector* a, Host* _Val) =>
        PushBack(a, _Val, 96, MaxHostCount(a), n => AllocateHosts((NativeLayouts.HostAllocator*) a, n), (f, l, d) => MoveHosts(a, (Host*) f, (Host*) l, (Host*) d),
            (d, s) => ConstructHostAt((NativeLayouts.HostAllocator*) a, (Host*) d, (Host*) s));

    internal static void PushBackObjectResult(NativeLayouts.ObjectResultVector* a, ObjectResult* _Val) =>
        PushBack(a, _Val, 56, MaxObjectResultCount(a), n => AllocateObjectResults((NativeLayouts.ObjectResultAllocator*) a, n), (f, l, d) => MoveObjectResults(a, (ObjectResult*) f, (ObjectResult*) l, (ObjectResult*) d),
            (d, s) => ConstructObjectResultAt((NativeLayouts.ObjectResultAllocator*) a, (ObjectResult*) d, (ObjectResult*) s));

    internal static void PushBackByteQueue(NativeLayouts.ByteQueueContainer* self, CryptoPP.ByteQueue* _Val) =>
        PushBack(self, _Val, 80, GetByteQueueMaxCount(self), n => AllocateElements(n, 80), (f, l, d) => MoveByteQueueRange(self, (CryptoPP.ByteQueue*) f, (CryptoPP.ByteQueue*) l, (CryptoPP.ByteQueue*) d),
            (d, s) => AssignByteQueueAt((NativeLayouts.ByteQueueAllocator*) self, (CryptoPP.ByteQueue*) d, (CryptoPP.ByteQueue*) s));

    // GuEntry has no move helper: copies are built in the new block and the originals destroyed.
    internal static void PushBackGuEntry(NativeLayouts.GuContainer* self, NativeLayouts.GuEntry* _Val) =>
        PushBack(self, _Val, 32, 576460752303423487, n => AllocateElements(n, 32),
            (f, l, d) =>
            {
                for (byte* s = f; s != l; s += 32, d += 32)
                    AssignGuAt((NativeLayouts.GuAllocator*) self, (NativeLayouts.GuEntry*) d, (NativeLayouts.GuEntry*) s);
                DestroyGuRange(self, (NativeLayouts.GuEntry*) f, (NativeLayouts.GuEntry*) l);
            },
            (d, s) => AssignGuAt((NativeLayouts.GuAllocator*) self, (NativeLayouts.GuEntry*) d, (NativeLayouts.GuEntry*) s));

    internal static void PushBackMessageQueue(NativeLayouts.MessageQueueContainer* self, CryptoPP.MessageQueue* _Val) =>
        PushBack(self, _Val, 192, GetMessageQueueMaxCount(self), n => AllocateMessageQueueBuffer((NativeLayouts.MessageQueueAllocator*) self, n), (f, l, d) => MoveMessageQueueRange(self, (CryptoPP.MessageQueue*) f, (CryptoPP.MessageQueue*) l, (CryptoPP.MessageQueue*) d),
            (d, s) => AssignMessageQueueAt((NativeLayouts.MessageQueueAllocator*) self, (CryptoPP.MessageQueue*) d, (CryptoPP.MessageQueue*) s));

    // assign(first, last)
    internal static void AssignIntVectorRange(NativeLayouts.IntVector* a, int* _First, int* _Last, NativeLayouts.forward_iterator_tag tag) =>
        AssignRange(a, _First, _Last, 4, IntMaxSize(a), n => AllocateIntArray((NativeLayouts.IntAllocator*) a, n), (f, l, d) => CopyIntRange(a, (int*) f, (int*) l, (int*) d));

    internal static void AssignSourceVectorRange(NativeLayouts.SourceVector* a, Source* _First, Source* _Last, NativeLayouts.forward_iterator_tag tag) =>
        AssignRange(a, _First, _Last, 112, MaxSourceCount(a), n => AllocateSources((NativeLayouts.SourceAllocatorBase*) a, n), (f, l, d) => CopySourcesTo(a, (Source*) f, (Source*) l, (Source*) d));

    internal static void AssignHostVectorRange(NativeLayouts.HostVector* a, Host* _First, Host* _Last, NativeLayouts.forward_iterator_tag tag) =>
        AssignRange(a, _First, _Last, 96, MaxHostCount(a), n => AllocateHosts((NativeLayouts.HostAllocator*) a, n), (f, l, d) => CopyHostsTo(a, (Host*) f, (Host*) l, (Host*) d));

    internal static void AssignEventVectorRange(NativeLayouts.EventRecordVector* a, EventRecorderData* _First, EventRecorderData* _Last, NativeLayouts.forward_iterator_tag tag) =>
        AssignRange(a, _First, _Last, (ulong) sizeof(EventRecorderData), ulong.MaxValue / (ulong) sizeof(EventRecorderData), n => AllocateElements(n, (ulong) sizeof(EventRecorderData)), (f, l, d) => MoveEventRecords(a, (EventRecorderData*) f, (EventRecorderData*) l, (EventRecorderData*) d));

    internal static void AssignAudioVectorRange(NativeLayouts.AudioByteBufferVector* a, AudioByteBuffer* _First, AudioByteBuffer* _Last, NativeLayouts.forward_iterator_tag tag) =>
        AssignRange(a, _First, _Last, (ulong) sizeof(AudioByteBuffer), ulong.MaxValue / (ulong) sizeof(AudioByteBuffer), n => AllocateElements(n, (ulong) sizeof(AudioByteBuffer)), (f, l, d) => MoveAudioBuffers(a, (AudioByteBuffer*) f, (AudioByteBuffer*) l, (AudioByteBuffer*) d));

    // _Tidy. Pointer vectors free only their arrays; the objects pointed at are untouched.
    internal static void TidyCameraVector(NativeLayouts.CameraVectorBase* vector) => Tidy(vector);

    internal static void TidySocketVector(NativeLayouts.SocketVector* vector) => Tidy(vector);

    internal static void TidyChunkRangeVector(NativeLayouts.ChunkRangeVector* vector) => Tidy(vector);

    internal static void TidyClientVector(NativeLayouts.ClientVector* vector) => Tidy(vector);

    internal static void TidyProxySocketVector(NativeLayouts.ProxySocketVector* self) => Tidy(self);

    internal static void TidySourceVector(NativeLayouts.SourceVector* a) => Tidy(a);

    internal static void TidyFloatVector(NativeLayouts.FloatVector* self) => Tidy(self);

    // The MessageQueue stand-in is a byte copy (its owned memory is not visible), so there is no
    // destructor to run per element.
    internal static void TidyMessageQueueVector(NativeLayouts.MessageQueueContainer* self) => Tidy(self);

    // The node list's kind is not visible; it is taken to be a plain {first, last, end}
    // vector of elements that own nothing.
    internal static void TidyNodeList(NativeLayouts.NodeListBase* self) => Tidy(self);

    internal static void TidySendQueue(NativeLayouts.SendPacketQueue* self)
    {
        DestroySendQueueRange(self, *(SendPacket**) self, *((SendPacket**) self + 1));
        Tidy(self);
    }

    internal static void TidyGuEntryVector(NativeLayouts.GuContainer* a)
    {
        DestroyGuRange(a, *(NativeLayouts.GuEntry**) a, *((NativeLayouts.GuEntry**) a + 1));
        Tidy(a);
    }

    /// <summary>
    /// std::list clear: frees every node from head->next round to the head, then relinks the head
    /// to itself and sets the size ({head @0, size @8}) to 0. The head stays.
    /// </summary>
    internal static void TidyGraphEdgeStorage(NativeLayouts.GraphEdgeListStorage* self)
    {
        byte* head = *(byte**) self;
        for (byte* node = *(byte**) head; node != head;)
        {
            byte* next = *(byte**) node;
            DeallocateGraphEdgeNodes((NativeLayouts.GraphEdgeNodeAllocator*) self, (NativeLayouts.GraphEdgeNode*) node);
            node = next;
        }
        *(byte**) head = *(byte**) (head + 8) = head;
        *((ulong*) self + 1) = 0;
    }

    // Uninitialized moves and copies of plain elements: a byte copy, returning the dest end.
    internal static Camera** UninitializedMoveCameras(Camera** first, Camera** last, Camera** dest, NativeLayouts.CameraAllocator* al) => (Camera**) MoveBytes(first, last, dest);

    internal static CameraSettings.ScheduleItem* UninitializedMoveScheduleItems(CameraSettings.ScheduleItem* first, CameraSettings.ScheduleItem* last, CameraSettings.ScheduleItem* dest, NativeLayouts.ScheduleAllocator* al) => (CameraSettings.ScheduleItem*) MoveBytes(first, last, dest);

    internal static CameraSettings.MotionDetectionZoneGrid* UninitializedMoveMotionZones(CameraSettings.MotionDetectionZoneGrid* first, CameraSettings.MotionDetectionZoneGrid* last, CameraSettings.MotionDetectionZoneGrid* dest, NativeLayouts.MotionZoneAllocator* al) => (CameraSettings.MotionDetectionZoneGrid*) MoveBytes(first, last, dest);

    internal static int* UninitializedMoveInts(int* first, int* last, int* dest, NativeLayouts.IntAllocator* al) => (int*) MoveBytes(first, last, dest);

    internal static int* UninitializedCopyInts(int* first, int* last, int* dest, NativeLayouts.IntAllocator* al) => UninitializedMoveInts(first, last, dest, al);

    internal static ChunkRange* UninitializedMoveChunkRanges(ChunkRange* first, ChunkRange* last, ChunkRange* dest, NativeLayouts.ChunkRangeAllocatorBase* al, NativeLayouts._General_ptr_iterator_tag tag, NativeLayouts._Unused_parameter unused) => (ChunkRange*) MoveBytes(first, last, dest);

    internal static ClientConnection** UninitializedMoveClients(ClientConnection** first, ClientConnection** last, ClientConnection** dest, NativeLayouts.ClientAllocatorBase* al) => (ClientConnection**) MoveBytes(first, last, dest);

    internal static USocket** UninitializedMoveSockets(USocket** first, USocket** last, USocket** dest, NativeLayouts.USocketAllocator* al) => (USocket**) MoveBytes(first, last, dest);

    internal static ObjectResult* UninitializedMoveObjectResults(ObjectResult* first, ObjectResult* last, ObjectResult* dest, NativeLayouts.ObjectResultAllocator* al) => (ObjectResult*) MoveBytes(first, last, dest);

    internal static Source* UninitializedMoveSources(Source* first, Source* last, Source* dest, NativeLayouts.SourceAllocatorBase* al) => (Source*) MoveBytes(first, last, dest);

    internal static Source* UninitializedCopySources(Source* first, Source* last, Source* dest, NativeLayouts.SourceAllocatorBase* al) => UninitializedMoveSources(first, last, dest, al);

    internal static Proxy* UninitializedMoveProxies(Proxy* first, Proxy* last, Proxy* dest, NativeLayouts.ProxyAllocatorBase* al) => (Proxy*) MoveBytes(first, last, dest);

    internal static Proxy* UninitializedCopyProxies(Proxy* first, Proxy* last, Proxy* dest, NativeLayouts.ProxyAllocatorBase* al) => UninitializedMoveProxies(first, last, dest, al);

    internal static EventRecorderData* UninitializedCopyEventRecords(EventRecorderData* first, EventRecorderData* last, EventRecorderData* dest, NativeLayouts.EventRecordAllocator* al) => (EventRecorderData*) MoveBytes(first, last, dest);

    internal static AudioByteBuffer* UninitializedCopyAudioBuffers(AudioByteBuffer* first, AudioByteBuffer* last, AudioByteBuffer* dest, NativeLayouts.AudioByteBufferAllocator* al) => (AudioByteBuffer*) MoveBytes(first, last, dest);

    // QueueEntry owns memory the code does not show and has no copy helper: a byte copy stands in.
    internal static CryptoPP.QueueEntry* UninitializedCopyQueueEntries(CryptoPP.QueueEntry* first, CryptoPP.QueueEntry* last, CryptoPP.QueueEntry* dest, NativeLayouts.QueueEntryAllocator* al) => (CryptoPP.QueueEntry*) MoveBytes(first, last, dest);

    internal static CryptoPP.HuffmanDecoder.LookupEntry* UninitializedCopyLookupEntries(CryptoPP.HuffmanDecoder.LookupEntry* first, CryptoPP.HuffmanDecoder.LookupEntry* last, CryptoPP.HuffmanDecoder.LookupEntry* dest, CryptoPP.LookupEntryAllocator* al) => (CryptoPP.HuffmanDecoder.LookupEntry*) MoveBytes(first, last, dest);

    internal static CryptoPP.HuffmanDecoder.CodeInfo* UninitializedCopyCodeInfos(CryptoPP.HuffmanDecoder.CodeInfo* first, CryptoPP.HuffmanDecoder.CodeInfo* last, CryptoPP.HuffmanDecoder.CodeInfo* dest, CryptoPP.CodeInfoAllocator* al) => (CryptoPP.HuffmanDecoder.CodeInfo*) MoveBytes(first, last, dest);

    // Element by element where the type has its own constructor helper.
    internal static Host* UninitializedMoveHosts(Host* first, Host* last, Host* dest, NativeLayouts.HostAllocator* al)
    {
        for (; first != last; first++, dest++)
            CopyConstructHost(dest, first);
        return dest;
    }

    internal static Host* UninitializedCopyHosts(Host* first, Host* last, Host* dest, NativeLayouts.HostAllocator* al) => UninitializedMoveHosts(first, last, dest, al);

    internal static LANSource* RelocateLanSources(LANSource* first, LANSource* last, LANSource* dest, NativeLayouts.LanSourceAllocatorBase* al)
    {
        for (; first != last; first++, dest++)
            CopyConstructLanSource(dest, first);
        return dest;
    }

    internal static LANSource* UninitializedMoveLanSources(LANSource* first, LANSource* last, LANSource* dest, NativeLayouts.LanSourceAllocatorBase* al) => RelocateLanSources(first, last, dest, al);

    internal static CryptoPP.MessageQueue* RelocateMessageQueues(CryptoPP.MessageQueue* first, CryptoPP.MessageQueue* last, CryptoPP.MessageQueue* dest, NativeLayouts.MessageQueueAllocator* al)
    {
        for (; first != last; first++, dest++)
            CopyConstructMessageQueue(dest, first);
        return dest;
    }

    internal static CryptoPP.ByteQueue* RelocateByteQueues(CryptoPP.ByteQueue* first, CryptoPP.ByteQueue* last, CryptoPP.ByteQueue* dest, NativeLayouts.ByteQueueAllocator* al)
    {
        for (; first != last; first++, dest++)
            CopyConstructByteQueue(dest, first);
        return dest;
    }

    internal static CryptoPP.ByteQueue* UninitializedMoveByteQueues(CryptoPP.ByteQueue* first, CryptoPP.ByteQueue* last, CryptoPP.ByteQueue* dest, NativeLayouts.ByteQueueAllocator* al) => RelocateByteQueues(first, last, dest, al);

    /// <summary>Copies each CameraParams into raw storage; if one copy throws, those built are destroyed.</summary>
    internal static cv.detail.CameraParams* UninitializedCopyCameraParams(cv.detail.CameraParams* _First, cv.detail.CameraParams* _Last, cv.detail.CameraParams* _Dest, NativeLayouts.CameraParamsAllocator* al)
    {
        cv.detail.CameraParams* next = _Dest;
        try
        {
            for (; _First != _Last; _First++, next++)
                AssignCameraParams(al, next, _First);
        }
        catch
        {
            DestroyCameraParamsItems(_Dest, next, al);
            throw;
        }
        return next;
    }

    // Value-construction when a vector grows by resize: zeroed entries.
    private static byte* ZeroBytes(void* dest, ulong count)
    {
        for (ulong i = 0; i < count; i++)
            ((byte*) dest)[i] = 0;
        return (byte*) dest + count;
    }

    internal static CryptoPP.HuffmanDecoder.LookupEntry* ValueConstructLookupEntries(CryptoPP.HuffmanDecoder.LookupEntry* _Dest, ulong _Count, CryptoPP.LookupEntryAllocator* al) => (CryptoPP.HuffmanDecoder.LookupEntry*) ZeroBytes(_Dest, _Count * 24);

    internal static CryptoPP.HuffmanDecoder.CodeInfo* ValueConstructCodeInfos(CryptoPP.HuffmanDecoder.CodeInfo* _Dest, ulong _Count, CryptoPP.CodeInfoAllocator* al) => (CryptoPP.HuffmanDecoder.CodeInfo*) ZeroBytes(_Dest, _Count * 12);

    // _Destroy_range (the storage stays).
    internal static void DestroyCameraParamsItems(cv.detail.CameraParams* _First, cv.detail.CameraParams* _Last, NativeLayouts.CameraParamsAllocator* al)
    {
        for (; _First != _Last; _First++)
            DestroyCameraParams(al, _First);
    }

    internal static void DestroySendPacketRange(SendPacket* _First, SendPacket* _Last, NativeLayouts.SendPacketAllocator* al)
    {
        for (; _First != _Last; _First++)
            DestructSendPacket(_First);
    }

    // QueueEntry and GuEntry are plain stand-ins copied byte for byte (what they own is not
    // visible), so a copy shares the original's memory and destroying either releases nothing.
    internal static void DestroyQueueEntries(CryptoPP.QueueEntry* _First, CryptoPP.QueueEntry* _Last, NativeLayouts.QueueEntryAllocator* al)
    {
    }

    internal static void DestroyGuEntries(NativeLayouts.GuEntry* _First, NativeLayouts.GuEntry* _Last, NativeLayouts.GuAllocator* al)
    {
    }

    // Element constructors: copies of the element's bytes (ByteQueue, MessageQueue and GuEntry as
    // plain stand-ins, since what they own is not visible).
    internal static void CopyConstructByteQueue(CryptoPP.ByteQueue* _Ptr, CryptoPP.ByteQueue* source) => CopyBytes(_Ptr, source, 80);

    internal static void CopyConstructMessageQueue(CryptoPP.MessageQueue* _Ptr, CryptoPP.MessageQueue* source) => CopyBytes(_Ptr, source, 192);

    internal static void CopyConstructGuEntry(NativeLayouts.GuEntry* _Ptr, NativeLayouts.GuEntry* source) => CopyBytes(_Ptr, source, 32);

    internal static void CopyConstructHost(Host* _Ptr, Host* a) => CopyBytes(_Ptr, a, 96);

    internal static void CopyConstructLanSource(LANSource* _Ptr, LANSource* a) => CopyBytes(_Ptr, a, 136);

    internal static void CopyConstructObjectResult(ObjectResult* _Ptr, ObjectResult* a) => CopyBytes(_Ptr, a, 56);

    internal static void MoveConstructObjectResult(ObjectResult* _Ptr, ObjectResult* a) => CopyConstructObjectResult(_Ptr, a);

    // Algorithms
    /// <summary>max_element: the first largest uint, or _Last for an empty range.</summary>
    internal static uint* MaxElementUInt(uint* _First, uint* _Last, NativeLayouts.ComparisonTag tag)
    {
        uint* best = _First;
        for (uint* at = _First; at != _Last; at++)
            if (*best < *at)
                best = at;
        return best;
    }

    /// <summary>upper_bound: the first element of the ascending range greater than *_Val, or _Last.</summary>
    internal static uint* UpperBoundUInt(uint* _First, uint* _Last, uint* _Val, NativeLayouts.ComparisonTag tag)
    {
        for (long count = _Last - _First; count > 0;)
        {
            long half = count / 2;
            if (*_Val < _First[half])
            {
                count = half;
            }
            else
            {
                _First += half + 1;
                count -= half + 1;
            }
        }
        return _First;
    }

    /// <summary>mismatch: the first unequal pair, written to *self as two byte positions.</summary>
    internal static NativeLayouts.ByteRangeResult* MismatchBytes(NativeLayouts.ByteRangeResult* self, stdext.ByteIterator _First1, stdext.ByteIterator _Last1, stdext.ByteIterator _First2, NativeLayouts.ByteEqualityComparer comparer)
    {
        byte* left = *(byte**) &_First1;
        byte* right = *(byte**) &_First2;
        for (byte* end = *(byte**) &_Last1; left != end && BytesEqual(&comparer, left, right); left++, right++)
        {
        }
        *(byte**) self = left;
        *((byte**) self + 1) = right;
        return self;
    }

    // sort of the 12-byte CodeInfos by code.
    internal static void SortCodeInfos(NativeLayouts.CodeInfoIterator _First, NativeLayouts.CodeInfoIterator _Last, NativeLayouts.ComparisonTag tag) =>
        SortElements(*(byte**) &_First, *(byte**) &_Last, 12, (l, r) => CodeInfoLessThan((CryptoPP.HuffmanDecoder.CodeInfo*) l, (CryptoPP.HuffmanDecoder.CodeInfo*) r));

    // sort of a vector<int> range, signed.
    internal static void SortInts(NativeLayouts.IntIterator first, NativeLayouts.IntIterator last, NativeLayouts.ComparisonTag predicate) =>
        SortElements(*(byte**) &first, *(byte**) &last, 4, (l, r) => IsLessInt(null, (int*) l, (int*) r));

    /// <summary>binary_search: the lower bound of *_Val in the ascending range holds an equal value.</summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool BinarySearchInt(NativeLayouts.IntIterator _First, NativeLayouts.IntIterator _Last, int* _Val, NativeLayouts.ComparisonTag comparison)
    {
        int* first = *(int**) &_First;
        int* last = *(int**) &_Last;
        for (long count = last - first; count > 0;)
        {
            long half = count / 2;
            if (IsLessThan(&comparison, first + half, _Val))
            {
                first += half + 1;
                count -= half + 1;
            }
            else
            {
                count = half;
            }
        }
        return first != last && !IsLessThan(&comparison, _Val, first);
    }

    // std::map<uint, uint>: TreeHead {head @0, size @8}; 40-byte nodes {left @0, parent @8,
    // right @16, color @24, isnil @25, key @28, mapped @32}; the head is the nil node, with the root
    // as its parent and the smallest and largest nodes as its left and right.

    /// <summary>_Lbound: the first node whose key is not less than *_Keyval, or the head.</summary>
    internal static long TreeLowerBound(NativeLayouts.TreeHead* self, uint* _Keyval)
    {
        byte* result = *(byte**) self;
        byte* node = *(byte**) (result + 8);
        while (node[25] == 0)
        {
            if (IsKeyLess((NativeLayouts.ListComparator*) self, (uint*) (node + 28), _Keyval))
            {
                node = *(byte**) (node + 16);
            }
            else
            {
                result = node;
                node = *(byte**) node;
            }
        }
        return (long) result;
    }

    /// <summary>
    /// insert of the {key, mapped} pair at _Val unless the key is there; *result gets {node,
    /// inserted}. A plain ordered insert: the tree is not rebalanced.
    /// </summary>
    internal static NativeLayouts.NodeBuilder* TreeInsertNode(NativeLayouts.TreeHead* self, NativeLayouts.NodeBuilder* result, bool leftish, NativeLayouts.NodeValue* _Val, NativeLayouts._Not_a_node_tag tag)
    {
        NativeLayouts.ListComparator* less = (NativeLayouts.ListComparator*) self;
        uint* key = (uint*) _Val;
        byte* head = *(byte**) self;
        byte* parent = head;
        bool left = true;
        for (byte* node = *(byte**) (head + 8); node[25] == 0; node = *(byte**) (node + (left ? 0 : 16)))
        {
            parent = node;
            left = IsKeyLess(less, key, (uint*) (node + 28));
            if (!left && !IsKeyLess(less, (uint*) (node + 28), key))
            {
                *(byte**) result = node;
                *((byte*) result + 8) = 0;
                return result;
            }
        }
        byte* added = (byte*) AllocateTreeNodes((NativeLayouts.TreeNodeAllocator*) self, 1);
        *(byte**) added = *(byte**) (added + 16) = head;
        *(byte**) (added + 8) = parent;
        added[24] = added[25] = 0;
        *(uint*) (added + 28) = key[0];
        *(uint*) (added + 32) = key[1];
        if (parent == head)
        {
            *(byte**) (head + 8) = *(byte**) head = *(byte**) (head + 16) = added;
        }
        else if (left)
        {
            *(byte**) parent = added;
            if (parent == *(byte**) head)
                *(byte**) head = added;
        }
        else
        {
            *(byte**) (parent + 16) = added;
            if (parent == *(byte**) (head + 16))
                *(byte**) (head + 16) = added;
        }
        ++*((ulong*) self + 1);
        *(byte**) result = added;
        *((byte*) result + 8) = 1;
        return result;
    }

    // The map iterator's default constructor: a null node.
    internal static void ClearTreeNodeLink(NativeLayouts.TreeNodeLink* self) => InitTreeNodeLink(self, null, null);

    /// <summary>
    /// The deques' front element, on MSVC's layout {proxy @0, map @8, map size @16, offset @24,
    /// size @32} with 16-byte blocks: the element at the offset.
    /// </summary>
    private static byte* DequeFront(void* deque, ulong size)
    {
        ulong* d = (ulong*) deque;
        ulong perBlock = 16 / size;
        return ((byte**) d[1])[d[3] / perBlock & (d[2] - 1)] + d[3] % perBlock * size;
    }

    internal static uint* DequeFrontUInt(NativeLayouts.DequeBase* self) => (uint*) DequeFront(self, 4);

    internal static ulong* DequeFrontUlong(NativeLayouts.UlongDeque* self) => (ulong*) DequeFront(self, 8);
}
