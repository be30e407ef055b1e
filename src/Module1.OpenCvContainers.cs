/*
 * Thin native-memory helpers for container, string, camera-parameter, graph-edge and type-erased
 * value layouts, all reached through raw pointers. Most members either return their argument,
 * reinterpret a container pointer as its first field, or forward to a tidy or destruct routine.
 * The real work is in a few places: element allocation with an overflow cap, delete-with-flags
 * teardown, iterators stored as one pointer, per-type policies for a type-erased value slot, and
 * GCHandle bookkeeping for managed byte arrays. Sizes written here (16, 24, 32, 64, 224, 1776
 * bytes) must match the allocations the paired routines make.
 */
#pragma warning disable CA2101
#pragma warning disable CA1810
#pragma warning disable IDE0057
#pragma warning disable IDE0059
#pragma warning disable IDE1006

internal unsafe partial class Module1
{
    internal static NativeLayouts.SocketVectorValue* PassThroughSocketVectorValue(NativeLayouts.SocketVectorValue* _Val)
    {
        return _Val;
    }

    internal static USocket** PassThroughSocketPointer(USocket** _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Has no body, so the slot and allocator are left exactly as passed.
    /// </summary>
    internal static void DestroySocketPointerAt(NativeLayouts.USocketAllocator* allocator, USocket** _Ptr)
    {
    }

    internal static NativeLayouts.ClientVectorValue* PassThroughClientVectorValue(NativeLayouts.ClientVectorValue* _Val)
    {
        return _Val;
    }

    internal static ClientConnection** PassThroughConnectionPointer(ClientConnection** _Ptr)
    {
        return _Ptr;
    }

    internal static void DestroyConnectionPointerAt(NativeLayouts.ClientAllocatorBase* allocator, ClientConnection** _Ptr)
    {
    }

    internal static void DestroyConnectionRange(ClientConnection** _First, ClientConnection** _Last, NativeLayouts.ClientAllocatorBase* _Al)
    {
    }

    internal static NativeLayouts.ClientAllocatorBase* PassThroughClientAllocator(NativeLayouts.ClientAllocatorBase* self)
    {
        return self;
    }

    internal static NativeLayouts._Really_trivial_ptr_iterator_tag* SelectSocketIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* self, USocket*** first, USocket*** last)
    {
        return self;
    }

    internal static NativeLayouts._Really_trivial_ptr_iterator_tag* SelectConnectionIteratorTag(NativeLayouts._Really_trivial_ptr_iterator_tag* self, ClientConnection*** first, ClientConnection*** last)
    {
        return self;
    }

    internal static void DestroyConnectionRangeTagged(ClientConnection** first, ClientConnection** last, NativeLayouts.ClientAllocatorBase* allocator, NativeLayouts.AllocatorTag tag)
    {
    }

    /// <summary>
    /// All cleanup of the queue is delegated to TidySendQueue; this adds no steps before or after
    /// it.
    /// </summary>
    internal static void ReleaseSendQueue(NativeLayouts.SendPacketQueue* self)
    {
        TidySendQueue(self);
    }

    /// <summary>
    /// Reinterprets the vector base as a pointer to its first field, so the element-pointer slot
    /// must sit at offset 0 of the base.
    /// </summary>
    internal static SendPacket** CastToSendPacketPointers(NativeLayouts.SendPacketVectorBase* self)
    {
        return (SendPacket**)self;
    }

    internal static NativeLayouts.SendPacketAllocator* CastToSendPacketAllocator(NativeLayouts.SendPacketVectorBase* self)
    {
        return (NativeLayouts.SendPacketAllocator*)self;
    }

    internal static void DestroySendPacketBuffer(NativeLayouts.SendPacketVectorBase* self)
    {
    }

    internal static void DestroySendQueueRange(NativeLayouts.SendPacketQueue* self, SendPacket* _First, SendPacket* _Last)
    {
        // The queue pointer itself is passed as the allocator, which relies on the allocator
        // sharing the queue's start address.
        DestroySendPacketRange(_First, _Last, (NativeLayouts.SendPacketAllocator*)self);
    }

    internal static NativeLayouts.SendPacketAllocator* CastToSendPacketAllocator(NativeLayouts.SendPacketQueueStorage* self)
    {
        return (NativeLayouts.SendPacketAllocator*)self;
    }

    internal static SendPacket** CastToSendPacketPointersAlt(NativeLayouts.SendPacketVectorBase* self)
    {
        return (SendPacket**)self;
    }

    internal static NativeLayouts.SendPacketVectorValue* CastToSendPacketVector(NativeLayouts.SendPacketVectorBase* self)
    {
        return (NativeLayouts.SendPacketVectorValue*)self;
    }

    internal static NativeLayouts.SendPacketVectorValue* CastToSendPacketVector(NativeLayouts.SendPacketQueueStorage* self)
    {
        return (NativeLayouts.SendPacketVectorValue*)self;
    }

    internal static NativeLayouts.SendPacketVectorValue* CastToSendPacketVectorKey(NativeLayouts.SendPacketVectorBase* self)
    {
        return (NativeLayouts.SendPacketVectorValue*)self;
    }

    internal static NativeLayouts.SendPacketVectorValue* CastToSendPacketVectorKey(NativeLayouts.SendPacketQueueStorage* self)
    {
        return (NativeLayouts.SendPacketVectorValue*)self;
    }

    internal static NativeLayouts.SendPacketAllocator* PassThroughSendPacketAllocator(NativeLayouts.SendPacketAllocator* self)
    {
        return self;
    }

    internal static SendPacket* PassThroughSendPacket(SendPacket* _Ptr)
    {
        return _Ptr;
    }

    internal static void ReleaseSendPacketBuffer(NativeLayouts.SendPacketAllocator* allocator, SendPacket* _Ptr)
    {
        // Only the byte buffer part of the packet is torn down here; the packet's memory is not
        // released, so the caller still owns that block.
        DestructByteBuffer((ByteBuffer*)_Ptr);
    }

    /// <summary>
    /// Teardown with a flags word: the buffer part is always destructed, and bit 0 chooses whether
    /// the 64-byte block is also released. With flags 0 the object is only torn down in place; with
    /// flags 1 it is also freed. Self is returned in both cases, so after a call with bit 0 set the
    /// returned pointer must not be dereferenced.
    /// </summary>
    internal static void* DeleteSendPacket(SendPacket* self, uint flags)
    {
        DestructByteBuffer((ByteBuffer*)self);

        if ((flags & 1) != 0)
        {
            delete(self, 64);
        }

        return self;
    }

    internal static void DestructSendPacket(SendPacket* self)
    {
        DestructByteBuffer((ByteBuffer*)self);
    }

    /// <summary>
    /// Handler for the upload timer: the sender must be a CustomTimer, otherwise the cast throws
    /// InvalidCastException before anything else runs.
    /// </summary>
    internal static void OnUploadTimerElapsed(object sender, System.Timers.ElapsedEventArgs e)
    {
        CloudUploadEventWin secondClassWin = ((CustomTimer)sender).m_parent;
        // This stops whichever timer the parent currently holds in its timer field, which is not
        // necessarily the sender if the field was replaced.
        secondClassWin.timer.Stop();
        // The field is cleared only after Stop, so the parent no longer refers to the stopped
        // timer when checkQueue runs on the next line.
        secondClassWin.timer = null;
        secondClassWin.checkQueue();
    }

    /// <summary>
    /// Same flags rule as DeleteSendPacket: the camera manager is always destructed, and only bit 0
    /// releases its 24-byte block. Self is returned even after it has been freed.
    /// </summary>
    internal static void* DeleteCameraManager(CameraManager* self, uint flags)
    {
        DestructCameraManager(self);

        if ((flags & 1) != 0)
        {
            delete(self, 24);
        }

        return self;
    }

    /// <summary>
    /// Forwards to DisposeCvString, which is the single teardown routine for cv.String here.
    /// </summary>
    internal static void DestroyString(cv.String* self)
    {
        DisposeCvString(self);
    }

    /// <summary>
    /// None of the Matx operator assignments copy any data from other; each one only returns the
    /// target, so nothing is read through other.
    /// </summary>
    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_AddOp* AssignMatxAddOp(cv.Matx_AddOp* self, cv.Matx_AddOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_SubOp* AssignMatxSubOp(cv.Matx_SubOp* self, cv.Matx_SubOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_ScaleOp* AssignMatxScaleOp(cv.Matx_ScaleOp* self, cv.Matx_ScaleOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_MulOp* AssignMatxMulOp(cv.Matx_MulOp* self, cv.Matx_MulOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_DivOp* AssignMatxDivOp(cv.Matx_DivOp* self, cv.Matx_DivOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_MatMulOp* AssignMatxMatMulOp(cv.Matx_MatMulOp* self, cv.Matx_MatMulOp* other)
    {
        return self;
    }

    [global::System.Runtime.CompilerServices.SpecialName]
    internal static cv.Matx_TOp* AssignMatxTransposeOp(cv.Matx_TOp* self, cv.Matx_TOp* other)
    {
        return self;
    }

    /// <summary>
    /// Stores _p in the first pointer-sized field of the MatSize; no other field is written.
    /// </summary>
    internal static cv.MatSize* AssignMatSizeFromPointer(cv.MatSize* self, int* _p)
    {
        *(int**)self = _p;

        return self;
    }

    /// <summary>
    /// Reads the step array pointer held at offset 0 and returns the address of element i. Each
    /// element is 8 bytes, so i = 2 yields the base plus 16 bytes. No bounds check is made, and a
    /// negative i points before the array.
    /// </summary>
    internal static ulong* IndexMatStep(cv.MatStep* self, int i)
    {
        return *(ulong**)self + i;
    }

    internal static ulong* IndexMatStepAlt(cv.MatStep* self, int i)
    {
        return *(ulong**)self + i;
    }

    internal static void DestroyNodeListOwner(NativeLayouts.NodeListOwner* self)
    {
        TidyNodeList((NativeLayouts.NodeListBase*)self);
    }

    /// <summary>
    /// The FLANN exception is torn down as a plain cv.Exception, which requires the cv.Exception
    /// part to sit at the start of the object.
    /// </summary>
    internal static void DestroyFlannException(cvflann.FLANNException* self)
    {
        DisposeCvException((cv.Exception*)self);
    }

    /// <summary>
    /// The string policy uses 16 bytes, the same size that CloneAnyString allocates and
    /// DestroyAnyString releases.
    /// </summary>
    internal static ulong GetAnyStringSize(cvflann.anyimpl.StringSizePolicy* self)
    {
        return 16;
    }

    /// <summary>
    /// The string policy keeps a pointer to a heap string in the slot, so the value is *src. The
    /// int, bool and float policies below keep the value inline and return src itself.
    /// </summary>
    internal static void* GetAnyStringValue(cvflann.anyimpl.StringPolicy* self, void** src)
    {
        return *src;
    }

    internal static void* GetAnyStringValueAlt(cvflann.anyimpl.StringPolicy* self, void** src)
    {
        return *src;
    }

    /// <summary>
    /// Assumes *dest already holds a constructed string. It is disposed first and then assigned
    /// from *src. Neither slot pointer is replaced, so *dest keeps pointing at the same 16-byte
    /// block.
    /// </summary>
    internal static void AssignAnyString(cvflann.anyimpl.StringPolicy* self, void** src, void** dest)
    {
        DisposeCvString((cv.String*)*dest);
        AssignCvString((cv.String*)*dest, (cv.String*)*src);
    }

    internal static void CloneAnyString(cvflann.anyimpl.StringPolicy* self, void** src, void** dest)
    {
        cv.String* _New = (cv.String*)@new(16);
        bool constructed = false;

        cv.String* result;
        try
        {
            if (_New != null)
            {
                result = CopyConstructCvString(_New, (cv.String*)*src);
            }
            else
            {
                result = null;
            }

            // Set only after the copy returns. If CopyConstructCvString throws, the finally block frees
            // the raw 16 bytes so they do not leak. On success the block belongs to *dest.
            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_New, 16);
            }
        }

        *dest = result;
    }

    /// <summary>
    /// Same as CloneAnyString, except that src points straight at the source string rather than at
    /// a slot holding it.
    /// </summary>
    internal static void CloneAnyStringFromPointer(cvflann.anyimpl.StringPolicy* self, void* src, void** dest)
    {
        cv.String* _New = (cv.String*)@new(16);
        bool constructed = false;

        cv.String* result;
        try
        {
            if (_New != null)
            {
                result = CopyConstructCvString(_New, (cv.String*)src);
            }
            else
            {
                result = null;
            }

            constructed = true;
        }
        finally
        {
            if (!constructed)
            {
                delete(_New, 16);
            }
        }

        *dest = result;
    }

    /// <summary>
    /// Safe to call on an empty slot: a null pointer skips the dispose and the delete. The slot is
    /// always reset to null afterwards, so a second call on the same slot does nothing.
    /// </summary>
    internal static void DestroyAnyString(cvflann.anyimpl.StringPolicy* self, void** x)
    {
        void* stored = *x;
        if (stored != null)
        {
            cv.String* stringValue = (cv.String*)stored;
            DisposeCvString(stringValue);
            delete(stringValue, 16);
        }
        *x = null;
    }

    internal static ulong GetAnyAlgorithmSize(cvflann.anyimpl.AlgorithmSizePolicy* self)
    {
        return 4;
    }

    internal static void* GetAnyAlgorithmValue(cvflann.anyimpl.AlgorithmPolicy* self, void** src)
    {
        return *src;
    }

    internal static void* GetAnyAlgorithmValueAlt(cvflann.anyimpl.AlgorithmPolicy* self, void** src)
    {
        return *src;
    }

    /// <summary>
    /// Copies the 4-byte value into a new heap block and stores the block pointer in *dest. There
    /// is no try/finally here, unlike the string clone, because nothing between the allocation and
    /// the store calls out. A null allocation leaves *dest null.
    /// </summary>
    internal static void CloneAnyAlgorithmFromPointer(cvflann.anyimpl.AlgorithmPolicy* self, void* src, void** dest)
    {
        cvflann.flann_algorithm_t* _New = (cvflann.flann_algorithm_t*)@new(4);

        if (_New != null)
        {
            *_New = *(cvflann.flann_algorithm_t*)src;
        }

        *dest = _New;
    }

    /// <summary>
    /// Same null-tolerant release-and-clear pattern as DestroyAnyString, but with a 4-byte block
    /// and no destructor call.
    /// </summary>
    internal static void DestroyAnyAlgorithm(cvflann.anyimpl.AlgorithmPolicy* self, void** x)
    {
        void* stored = *x;
        if (stored != null)
        {
            delete(stored, 4);
        }
        *x = null;
    }

    internal static ulong GetAnyCentersInitSize(cvflann.anyimpl.CentersInitSizePolicy* self)
    {
        return 4;
    }

    internal static void* GetAnyCentersInitValue(cvflann.anyimpl.CentersInitPolicy* self, void** src)
    {
        return *src;
    }

    internal static void* GetAnyCentersInitValueAlt(cvflann.anyimpl.CentersInitPolicy* self, void** src)
    {
        return *src;
    }

    /// <summary>
    /// Same clone rule as CloneAnyAlgorithmFromPointer, for a 4-byte value.
    /// </summary>
    internal static void CloneAnyCentersInitFromPointer(cvflann.anyimpl.CentersInitPolicy* self, void* src, void** dest)
    {
        cvflann.flann_centers_init_t* _New = (cvflann.flann_centers_init_t*)@new(4);

        if (_New != null)
        {
            *_New = *(cvflann.flann_centers_init_t*)src;
        }

        *dest = _New;
    }

    /// <summary>
    /// Releases the 4-byte block if one is present and always nulls the slot.
    /// </summary>
    internal static void DestroyAnyCentersInit(cvflann.anyimpl.CentersInitPolicy* self, void** x)
    {
        void* stored = *x;

        if (stored != null)
        {
            delete(stored, 4);
        }

        *x = null;
    }

    internal static void DestroyFloatVector(NativeLayouts.FloatVector* self)
    {
        TidyFloatVector(self);
    }

    internal static void DestroyNodeList(NativeLayouts.NodeListBase* self)
    {
        TidyNodeList(self);
    }

    /// <summary>
    /// The begin iterator is simply a copy of the vector's first pointer field. No range check is
    /// made against the vector's end.
    /// </summary>
    internal static NativeLayouts.ScheduleIterator* ScheduleVectorBegin(NativeLayouts.ScheduleVector* self, NativeLayouts.ScheduleIterator* result)
    {
        *(void**)result = *(void**)self;
        return result;
    }

    /// <summary>
    /// Forwards to EmplaceIntValue, which reads the value through _Val.
    /// </summary>
    internal static void AppendMovedInt(NativeLayouts.IntVector* self, int* _Val)
    {
        EmplaceIntValue(self, _Val);
    }

    /// <summary>
    /// The owner is treated as the list base it starts with, and the call goes to the base overload
    /// below.
    /// </summary>
    internal static void FreeGraphEdgeListHead(NativeLayouts.GraphEdgeListOwner* self)
    {
        FreeGraphEdgeListHead((NativeLayouts.GraphEdgeListBase*)self);
    }

    /// <summary>
    /// Same flags rule as DeleteSendPacket, with a 16-byte block. That size matches the string
    /// clones and DestroyAnyString.
    /// </summary>
    internal static void* DeleteCvString(cv.String* self, uint flags)
    {
        DisposeCvString(self);

        if ((flags & 1) != 0)
        {
            delete(self, 16);
        }

        return self;
    }

    /// <summary>
    /// Copy-constructing the allocator copies nothing; the target is returned as it was.
    /// </summary>
    internal static NativeLayouts.CameraParamsAllocator* CopyConstructCameraParamsAllocator(NativeLayouts.CameraParamsAllocator* self, NativeLayouts.CameraParamsAllocator* _Al)
    {
        return self;
    }

    internal static cv.detail.CameraParams** CastToCameraParamsPointers(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (cv.detail.CameraParams**)self;
    }

    internal static cv.detail.CameraParams** CastToCameraParamsPointersAlt(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (cv.detail.CameraParams**)self;
    }

    internal static NativeLayouts.CameraParamsAllocator* CastToCameraParamsAllocator(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (NativeLayouts.CameraParamsAllocator*)self;
    }

    /// <summary>
    /// Frees the 32-byte node whose pointer is stored in the list's first field. The field itself
    /// is not cleared, so the caller must not use or free that pointer again.
    /// </summary>
    internal static void FreeGraphEdgeListHead(NativeLayouts.GraphEdgeListBase* self)
    {
        delete(*(void**)self, 32);
    }

    internal static void ClearGraphEdgeList(NativeLayouts.GraphEdgeListStorage* self)
    {
        TidyGraphEdgeStorage(self);
    }

    /// <summary>
    /// The iterator is one pointer, stored as a long so it can be advanced in bytes. Each schedule
    /// item spans 16 bytes, so _Off = 3 moves the pointer forward 48 bytes and _Off = -1 moves it
    /// back 16 bytes. No bounds check is made.
    /// </summary>
    internal static NativeLayouts.ScheduleIterator* AdvanceScheduleIterator(NativeLayouts.ScheduleIterator* self, long _Off)
    {
        *(long*)self += _Off * 16;
        return self;
    }

    /// <summary>
    /// Only the item pointer is stored; the vector argument is ignored, so the iterator carries no
    /// link back to its container.
    /// </summary>
    internal static NativeLayouts.ScheduleIterator* InitScheduleIterator(NativeLayouts.ScheduleIterator* self, CameraSettings.ScheduleItem* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(CameraSettings.ScheduleItem**)self = _Parg;
        return self;
    }

    internal static NativeLayouts.CameraParamsAllocator* CastToCameraParamsAllocator(NativeLayouts.CameraParamsVectorPair* self)
    {
        return (NativeLayouts.CameraParamsAllocator*)self;
    }

    internal static NativeLayouts.CameraParamsVectorValue* CastToCameraParamsVectorValue(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (NativeLayouts.CameraParamsVectorValue*)self;
    }

    internal static NativeLayouts.CameraParamsVectorValue* CastToCameraParamsVectorValueAlt(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (NativeLayouts.CameraParamsVectorValue*)self;
    }

    internal static NativeLayouts.CameraParamsAllocator* CastToCameraParamsAllocatorAlt(NativeLayouts.CameraParamsVectorBase* self)
    {
        return (NativeLayouts.CameraParamsAllocator*)self;
    }

    internal static void ReleaseCameraParamsStorage(NativeLayouts.CameraParamsVectorBase* self)
    {
    }

    /// <summary>
    /// Forwards the range to DestroyCameraParamsItems, passing the vector itself as the allocator,
    /// which relies on the allocator sitting at the vector's start.
    /// </summary>
    internal static void DestroyCameraParamsRange(NativeLayouts.CameraParamsVector* self, cv.detail.CameraParams* _First, cv.detail.CameraParams* _Last)
    {
        DestroyCameraParamsItems(_First, _Last, (NativeLayouts.CameraParamsAllocator*)self);
    }

    /// <summary>
    /// This is the largest element count whose byte size, at 224 bytes each, still fits in a ulong.
    /// 82351536043346212 × 224 = 18446744073709551488, which is 127 below ulong.MaxValue; one more
    /// element would wrap.
    /// </summary>
    internal static ulong GetCameraParamsMaxSize(NativeLayouts.CameraParamsVector* self)
    {
        return 82351536043346212;
    }

    internal static cv.detail.CameraParams* AllocateCameraParams(NativeLayouts.CameraParamsAllocator* self, ulong _Count)
    {
        ulong size = _Count * 224;
        void* block;

        if (_Count > 82351536043346212)
        {
            block = AllocateLargeBlock(ulong.MaxValue);
        }
        else if (size >= 4096)
        {
            block = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }

        return (cv.detail.CameraParams*)block;
    }

    internal static NativeLayouts.GraphEdgeNode** CastToGraphEdgeNodePointers(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeNode**)self;
    }

    /// <summary>
    /// Each graph edge node is a 32-byte block, the same size AllocateGraphEdgeNodes reserves per
    /// node.
    /// </summary>
    internal static void FreeGraphEdgeNode(NativeLayouts.GraphEdgeListBase* self, NativeLayouts.GraphEdgeNode* _Pnode)
    {
        delete(_Pnode, 32);
    }

    internal static float** CastToFloatPointers(NativeLayouts.FloatVectorBase* self)
    {
        return (float**)self;
    }

    internal static NativeLayouts.FloatAllocator* CastToFloatAllocator(NativeLayouts.FloatVectorBase* self)
    {
        return (NativeLayouts.FloatAllocator*)self;
    }

    internal static void ReleaseFloatStorage(NativeLayouts.FloatVectorBase* self)
    {
    }

    internal static void DestroyFloatRange(NativeLayouts.FloatVector* self, float* _First, float* _Last)
    {
    }

    internal static void* CastNodeListToVoid(NativeLayouts.NodeListBase* self)
    {
        return self;
    }

    /// <summary>
    /// Same 16-byte stride as AdvanceScheduleIterator.
    /// </summary>
    internal static NativeLayouts.ScheduleConstIterator* AdvanceConstScheduleIterator(NativeLayouts.ScheduleConstIterator* self, long _Off)
    {
        *(long*)self += _Off * 16;
        return self;
    }

    internal static NativeLayouts.ScheduleConstIterator* InitConstScheduleIterator(NativeLayouts.ScheduleConstIterator* self, CameraSettings.ScheduleItem* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(CameraSettings.ScheduleItem**)self = _Parg;
        return self;
    }

    internal static NativeLayouts.CameraParamsVectorValue* CastToCameraParamsVectorValue(NativeLayouts.CameraParamsVectorPair* self)
    {
        return (NativeLayouts.CameraParamsVectorValue*)self;
    }

    internal static NativeLayouts.CameraParamsVectorValue* CastToCameraParamsVectorValueAlt(NativeLayouts.CameraParamsVectorPair* self)
    {
        return (NativeLayouts.CameraParamsVectorValue*)self;
    }

    internal static NativeLayouts.CameraParamsAllocator* CastToCameraParamsAllocatorAlt(NativeLayouts.CameraParamsVectorPair* self)
    {
        return (NativeLayouts.CameraParamsAllocator*)self;
    }

    internal static ulong GetCameraParamsAllocatorMaxSize(NativeLayouts.CameraParamsAllocator* allocator)
    {
        return 82351536043346212;
    }

    internal static NativeLayouts.GraphEdgeListValue* CastToGraphEdgeListValue(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeListValue*)self;
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* CastToGraphEdgeNodeAllocator(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeNodeAllocator*)self;
    }

    /// <summary>
    /// Requests a node with both extra arguments null, for use as the list's head node.
    /// </summary>
    internal static NativeLayouts.GraphEdgeNode* BuyGraphEdgeListHead(NativeLayouts.GraphEdgeListBase* self)
    {
        return BuyGraphEdgeNode(self, null, null);
    }

    internal static void FreeGraphEdgeNode(NativeLayouts.GraphEdgeListOwner* self, NativeLayouts.GraphEdgeNode* _Pnode)
    {
        delete(_Pnode, 32);
    }

    internal static NativeLayouts.FloatAllocator* CastToFloatAllocator(NativeLayouts.FloatVectorPair* self)
    {
        return (NativeLayouts.FloatAllocator*)self;
    }

    internal static float** CastToFloatPointersAlt(NativeLayouts.FloatVectorBase* self)
    {
        return (float**)self;
    }

    internal static NativeLayouts.FloatVectorValue* CastToFloatVectorValue(NativeLayouts.FloatVectorBase* self)
    {
        return (NativeLayouts.FloatVectorValue*)self;
    }

    internal static void* CastNodeListToVoidAlt(NativeLayouts.NodeListBase* self)
    {
        return self;
    }

    internal static void VerifyScheduleOffset(NativeLayouts.ScheduleConstIterator* self, long _Off)
    {
    }

    internal static NativeLayouts.GraphEdgeListValue* CastToGraphEdgeListValue(NativeLayouts.GraphEdgeListPair* self)
    {
        return (NativeLayouts.GraphEdgeListValue*)self;
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* CastToGraphEdgeNodeAllocator(NativeLayouts.GraphEdgeListPair* self)
    {
        return (NativeLayouts.GraphEdgeNodeAllocator*)self;
    }

    internal static NativeLayouts.FloatVectorValue* CastToFloatVectorValue(NativeLayouts.FloatVectorPair* self)
    {
        return (NativeLayouts.FloatVectorValue*)self;
    }

    internal static NativeLayouts.FloatVectorValue* CastToFloatVectorValueAlt(NativeLayouts.FloatVectorBase* self)
    {
        return (NativeLayouts.FloatVectorValue*)self;
    }

    internal static NativeLayouts.GraphEdgeNode* AllocateGraphEdgeNodes(NativeLayouts.GraphEdgeNodeAllocator* self, ulong _Count)
    {
        ulong size = _Count * 32;
        void* block;

        if (_Count > 576460752303423487)
        {
            block = AllocateLargeBlock(ulong.MaxValue);
        }
        else if (size >= 4096)
        {
            block = AllocateLargeBlock(size);
        }
        else if (size != 0)
        {
            block = @new(size);
        }
        else
        {
            block = null;
        }

        return (NativeLayouts.GraphEdgeNode*)block;
    }

    internal static NativeLayouts.FloatVectorValue* CastToFloatVectorValueAlt(NativeLayouts.FloatVectorPair* self)
    {
        return (NativeLayouts.FloatVectorValue*)self;
    }

    /// <summary>
    /// Copies [_First, _Last) into uninitialized storage at _Dest by forwarding to
    /// UninitializedCopyCameraParams. The vector is passed as its allocator, and the forwarded
    /// return value is returned unchanged.
    /// </summary>
    internal static cv.detail.CameraParams* CopyCameraParamsRange(NativeLayouts.CameraParamsVector* self, cv.detail.CameraParams* _First, cv.detail.CameraParams* _Last, cv.detail.CameraParams* _Dest)
    {
        return UninitializedCopyCameraParams(_First, _Last, _Dest, (NativeLayouts.CameraParamsAllocator*)self);
    }

    internal static NativeLayouts.NativeBlock24_63* PassThroughCmf(NativeLayouts.NativeBlock24_63* _Val)
    {
        return _Val;
    }

    internal static void NoOpDestroyScheduleItem(NativeLayouts.ScheduleAllocator* allocator, CameraSettings.ScheduleItem* _Ptr)
    {
    }

    /// <summary>
    /// Stores the int read through value into *_Ptr; the allocator is not used.
    /// </summary>
    internal static void AssignIntThroughPointer(NativeLayouts.IntAllocator* allocator, int* _Ptr, int* value)
    {
        *_Ptr = *value;
    }

    /// <summary>
    /// Returns the byte count for _Count camera params at 224 bytes each. Counts above the cap
    /// saturate to ulong.MaxValue rather than wrapping. 0 gives 0 and 5 gives 1120.
    /// </summary>
    internal static ulong GetCameraParamsAllocSize(ulong _Count)
    {
        ulong size = _Count * 224;

        if (_Count > 82351536043346212)
        {
            size = ulong.MaxValue;
        }

        return size;
    }

    /// <summary>
    /// Releases a node block of the fixed 32-byte size, whatever count it was allocated with. It
    /// therefore matches only single-node allocations from AllocateGraphEdgeNodes.
    /// </summary>
    internal static void DeallocateGraphEdgeNodes(NativeLayouts.GraphEdgeNodeAllocator* _Al, NativeLayouts.GraphEdgeNode* _Ptr)
    {
        delete(_Ptr, 32);
    }

    internal static void DestroyFloatItems(float* _First, float* _Last, NativeLayouts.FloatAllocator* _Al)
    {
    }

    internal static cv.detail.GraphEdge* PassThroughGraphEdge(cv.detail.GraphEdge* _Val)
    {
        return _Val;
    }

    internal static void NoOpDestroyGraphEdge(NativeLayouts.GraphEdgeNodeAllocator* allocator, cv.detail.GraphEdge* _Ptr)
    {
    }

    internal static NativeLayouts.GraphEdgeNode** PassThroughGraphEdgeNodePointer(NativeLayouts.GraphEdgeNode** _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Copies the node pointer from value into *_Ptr; neither node is touched.
    /// </summary>
    internal static void AssignGraphEdgeNodePointer(NativeLayouts.GraphEdgeNodeAllocator* allocator, NativeLayouts.GraphEdgeNode** _Ptr, NativeLayouts.GraphEdgeNode** value)
    {
        *_Ptr = *value;
    }

    /// <summary>
    /// The empty policy reports one byte, the size of the placeholder block its clone functions
    /// allocate.
    /// </summary>
    internal static ulong GetEmptyAnySize(cvflann.anyimpl.EmptyAnySizePolicy* self)
    {
        return 1;
    }

    internal static void* GetEmptyAnyValue(cvflann.anyimpl.EmptyAnyPolicy* self, void** src)
    {
        return *src;
    }

    internal static void* GetEmptyAnyValueAlt(cvflann.anyimpl.EmptyAnyPolicy* self, void** src)
    {
        return *src;
    }

    internal static void NoOpAssignEmptyAny(cvflann.anyimpl.EmptyAnyPolicy* self, void** src, void** dest)
    {
    }

    /// <summary>
    /// src is ignored. Each clone allocates a fresh one-byte placeholder, so two clones never share
    /// a block.
    /// </summary>
    internal static void CloneEmptyAny(cvflann.anyimpl.EmptyAnyPolicy* self, void** src, void** dest)
    {
        *dest = @new(1);
    }

    internal static void CloneEmptyAnyFromPointer(cvflann.anyimpl.EmptyAnyPolicy* self, void* src, void** dest)
    {
        *dest = @new(1);
    }

    /// <summary>
    /// Releases the one-byte placeholder if present and always nulls the slot.
    /// </summary>
    internal static void DestroyEmptyAny(cvflann.anyimpl.EmptyAnyPolicy* self, void** x)
    {
        void* stored = *x;
        if (stored != null)
        {
            delete(stored, 1);
        }
        *x = null;
    }

    internal static NativeLayouts.FloatAllocator* PassThroughFloatAllocator(NativeLayouts.FloatAllocator* self)
    {
        return self;
    }

    internal static NativeLayouts.CameraParamsAllocator* PassThroughCameraParamsAllocator(NativeLayouts.CameraParamsAllocator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Both arguments are addresses of pointers, so the element count is the byte distance between
    /// the pointed-to positions divided by 224. Positions 672 bytes apart give 3. A reversed range
    /// gives a negative count.
    /// </summary>
    internal static long CountCameraParams(cv.detail.CameraParams** _First, cv.detail.CameraParams** _Last)
    {
        return ((long)*_Last - (long)*_First) / 224;
    }

    internal static void NoOpDestroyGraphEdgeNodePointer(NativeLayouts.GraphEdgeNodeAllocator* allocator, NativeLayouts.GraphEdgeNode** _Ptr)
    {
    }

    internal static void DestroyFloatItemsTagged(float* first, float* last, NativeLayouts.FloatAllocator* allocator, NativeLayouts.AllocatorTag tag)
    {
    }

    internal static NativeLayouts.GraphEdgeNode** PassThroughGraphEdgeNodePointerAlt(NativeLayouts.GraphEdgeNode** _Arg)
    {
        return _Arg;
    }

    internal static ulong GetAnyInt64Size(cvflann.anyimpl.Int64SizePolicy* self)
    {
        return 8;
    }

    /// <summary>
    /// An int64 is held inline in the 8-byte slot, so src is read as a long directly and not
    /// dereferenced as a pointer.
    /// </summary>
    internal static void PrintAnyInt64(cvflann.anyimpl.Int64Policy* self, NativeLayouts.OutputStream* @out, void** src)
    {
        AppendStreamBufferInt64(@out, *(long*)src);
    }

    /// <summary>
    /// Returns the slot's own address, because the value lives in the slot rather than behind it.
    /// </summary>
    internal static void* GetAnyInt64ValuePointer(cvflann.anyimpl.Int64Policy* self, void** src)
    {
        return src;
    }

    internal static void* GetAnyInt64ValuePointerAlt(cvflann.anyimpl.Int64Policy* self, void** src)
    {
        return src;
    }

    /// <summary>
    /// Copying the whole pointer-sized slot copies the inline 8-byte value.
    /// </summary>
    internal static void CopyAnyInt64Slot(cvflann.anyimpl.Int64Policy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyInt64SlotAlt(cvflann.anyimpl.Int64Policy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    /// <summary>
    /// src points at the value itself, so 8 bytes are read from src and written into the slot.
    /// </summary>
    internal static void CopyAnyInt64FromPointer(cvflann.anyimpl.Int64Policy* self, void* src, void** dest)
    {
        *dest = *(void**)src;
    }

    /// <summary>
    /// Inline values own no memory, so nothing is released and the slot is left as it is.
    /// </summary>
    internal static void NoOpDestroyAnyInt64(cvflann.anyimpl.Int64Policy* self, void** value)
    {
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* CastToGraphEdgeNodeAllocatorAlt(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeNodeAllocator*)self;
    }

    /// <summary>
    /// Copies the storage's first pointer field into the iterator and returns the iterator.
    /// </summary>
    internal static NativeLayouts.GraphEdgeIterator* GetGraphEdgeListEnd(NativeLayouts.GraphEdgeListStorage* self, NativeLayouts.GraphEdgeIterator* result)
    {
        *(void**)result = *(void**)self;
        return result;
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* CastToGraphEdgeNodeAllocatorAlt(NativeLayouts.GraphEdgeListPair* self)
    {
        return (NativeLayouts.GraphEdgeNodeAllocator*)self;
    }

    /// <summary>
    /// Only the node pointer is stored; _Plist is not kept, so the iterator has no link back to its
    /// list.
    /// </summary>
    internal static NativeLayouts.GraphEdgeIterator* InitGraphEdgeIterator(NativeLayouts.GraphEdgeIterator* self, NativeLayouts.GraphEdgeNode* _Pnode, NativeLayouts.GraphEdgeListValue* _Plist)
    {
        *(NativeLayouts.GraphEdgeNode**)self = _Pnode;
        return self;
    }

    internal static NativeLayouts.GraphEdgeNode** CastToGraphEdgeNodePointersAlt(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeNode**)self;
    }

    internal static NativeLayouts.GraphEdgeListValue* CastToGraphEdgeListValueAlt(NativeLayouts.GraphEdgeListBase* self)
    {
        return (NativeLayouts.GraphEdgeListValue*)self;
    }

    internal static NativeLayouts.GraphEdgeListValue* CastToGraphEdgeListValueAlt(NativeLayouts.GraphEdgeListPair* self)
    {
        return (NativeLayouts.GraphEdgeListValue*)self;
    }

    internal static NativeLayouts.GraphEdgeConstIterator* InitGraphEdgeConstIterator(NativeLayouts.GraphEdgeConstIterator* self, NativeLayouts.GraphEdgeNode* _Pnode, NativeLayouts.GraphEdgeListValue* _Plist)
    {
        *(NativeLayouts.GraphEdgeNode**)self = _Pnode;
        return self;
    }

    internal static cv.detail.CameraParams* PassThroughCameraParams(cv.detail.CameraParams* _Ptr)
    {
        return _Ptr;
    }

    /// <summary>
    /// Same byte-distance computation as CountCameraParams; the tag argument is not read.
    /// </summary>
    internal static long CountCameraParamsRandom(cv.detail.CameraParams** _First, cv.detail.CameraParams** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return ((long)*_Last - (long)*_First) / 224;
    }

    /// <summary>
    /// The offset argument is not used; the source pointer is returned unchanged.
    /// </summary>
    internal static cv.detail.CameraParams* UnwrapCameraParamsPointerWithCount(cv.detail.CameraParams* _Src, long offset)
    {
        return _Src;
    }

    internal static cv.detail.CameraParams* PassThroughCameraParamsAlt(cv.detail.CameraParams* _Ptr)
    {
        return _Ptr;
    }

    internal static void AssignCameraParamsIterator(cv.detail.CameraParams** _It, cv.detail.CameraParams* _UIt)
    {
        *_It = _UIt;
    }

    /// <summary>
    /// Runs the camera params destructor in place without freeing its storage; the allocator is not
    /// used.
    /// </summary>
    internal static void DestroyCameraParams(NativeLayouts.CameraParamsAllocator* allocator, cv.detail.CameraParams* _Ptr)
    {
        DestructCameraParams(_Ptr);
    }

    internal static NativeLayouts.GraphEdgeListValue* PassThroughGraphEdgeListValue(NativeLayouts.GraphEdgeListValue* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Same flags rule as DeleteSendPacket, with the 224-byte element size used by
    /// AllocateCameraParams.
    /// </summary>
    internal static void* DeleteCameraParams(cv.detail.CameraParams* self, uint flags)
    {
        DestructCameraParams(self);

        if ((flags & 1) != 0)
        {
            delete(self, 224);
        }

        return self;
    }

    /// <summary>
    /// The float, uint and int policies report 4 bytes and the bool policy 1 byte. All four store
    /// their value inline in the pointer-sized slot.
    /// </summary>
    internal static ulong GetAnyFloatSize(cvflann.anyimpl.FloatSizePolicy* self)
    {
        return 4;
    }

    internal static ulong GetAnyBoolSize(cvflann.anyimpl.BoolSizePolicy* self)
    {
        return 1;
    }

    internal static ulong GetAnyUIntSize(cvflann.anyimpl.UIntSizePolicy* self)
    {
        return 4;
    }

    internal static ulong GetAnyIntSize(cvflann.anyimpl.IntSizePolicy* self)
    {
        return 4;
    }

    /// <summary>
    /// Only the slot's first byte is read, and any nonzero byte prints as true.
    /// </summary>
    internal static void PrintAnyBool(cvflann.anyimpl.BoolPolicy* self, NativeLayouts.OutputStream* @out, void** src)
    {
        AppendStreamBufferBool(@out, *(byte*)src != 0);
    }

    internal static void* GetAnyBoolValuePointer(cvflann.anyimpl.BoolPolicy* self, void** src)
    {
        return src;
    }

    internal static void* GetAnyBoolValuePointerAlt(cvflann.anyimpl.BoolPolicy* self, void** src)
    {
        return src;
    }

    /// <summary>
    /// Copies the full pointer-sized slot, so any bytes beyond the bool value are copied along with
    /// it.
    /// </summary>
    internal static void CopyAnyBoolSlot(cvflann.anyimpl.BoolPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyBoolSlotAlt(cvflann.anyimpl.BoolPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    /// <summary>
    /// Writes a single byte into the slot; the remaining slot bytes keep their earlier contents.
    /// </summary>
    internal static void CopyAnyBoolFromPointer(cvflann.anyimpl.BoolPolicy* self, void* src, void** dest)
    {
        *(byte*)dest = *(byte*)src;
    }

    internal static void NoOpDestroyAnyBool(cvflann.anyimpl.BoolPolicy* self, void** value)
    {
    }

    internal static void PrintAnyFloat(cvflann.anyimpl.FloatPolicy* self, NativeLayouts.OutputStream* @out, void** src)
    {
        AppendStreamBufferFloat(@out, *(float*)src);
    }

    internal static void* GetAnyFloatValuePointer(cvflann.anyimpl.FloatPolicy* self, void** src)
    {
        return src;
    }

    internal static void* GetAnyFloatValuePointerAlt(cvflann.anyimpl.FloatPolicy* self, void** src)
    {
        return src;
    }

    internal static void CopyAnyFloatSlot(cvflann.anyimpl.FloatPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyFloatSlotAlt(cvflann.anyimpl.FloatPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    /// <summary>
    /// Writes 4 bytes into the slot and leaves the upper bytes as they were.
    /// </summary>
    internal static void CopyAnyFloatFromPointer(cvflann.anyimpl.FloatPolicy* self, void* src, void** dest)
    {
        *(float*)dest = *(float*)src;
    }

    internal static void NoOpDestroyAnyFloat(cvflann.anyimpl.FloatPolicy* self, void** value)
    {
    }

    /// <summary>
    /// The int is reinterpreted as uint before printing, so the bit pattern is kept: a stored -1
    /// prints as 4294967295.
    /// </summary>
    internal static void PrintAnyUInt(cvflann.anyimpl.UIntPolicy* self, NativeLayouts.OutputStream* @out, void** src)
    {
        AppendStreamBuffer(@out, (uint)*(int*)src);
    }

    internal static void* GetAnyUIntValuePointer(cvflann.anyimpl.UIntPolicy* self, void** src)
    {
        return src;
    }

    internal static void* GetAnyUIntValuePointerAlt(cvflann.anyimpl.UIntPolicy* self, void** src)
    {
        return src;
    }

    internal static void CopyAnyUIntSlot(cvflann.anyimpl.UIntPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyUIntSlotAlt(cvflann.anyimpl.UIntPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    /// <summary>
    /// Copies 4 bytes into the slot; the upper bytes are not cleared.
    /// </summary>
    internal static void CopyAnyUIntFromPointer(cvflann.anyimpl.UIntPolicy* self, void* src, void** dest)
    {
        *(int*)dest = *(int*)src;
    }

    internal static void NoOpDestroyAnyUInt(cvflann.anyimpl.UIntPolicy* self, void** value)
    {
    }

    internal static void PrintAnyInt(cvflann.anyimpl.IntPolicy* self, NativeLayouts.OutputStream* @out, void** src)
    {
        AppendStreamBufferInt(@out, *(int*)src);
    }

    internal static void* GetAnyIntValuePointer(cvflann.anyimpl.IntPolicy* self, void** src)
    {
        return src;
    }

    internal static void* GetAnyIntValuePointerAlt(cvflann.anyimpl.IntPolicy* self, void** src)
    {
        return src;
    }

    internal static void CopyAnyIntSlot(cvflann.anyimpl.IntPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyIntSlotAlt(cvflann.anyimpl.IntPolicy* self, void** src, void** dest)
    {
        *dest = *src;
    }

    internal static void CopyAnyIntFromPointer(cvflann.anyimpl.IntPolicy* self, void* src, void** dest)
    {
        *(int*)dest = *(int*)src;
    }

    internal static void NoOpDestroyAnyInt(cvflann.anyimpl.IntPolicy* self, void** value)
    {
    }

    /// <summary>
    /// Iterators are equal exactly when they hold the same node pointer; the list they came from is
    /// not compared.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsGraphEdgeIteratorEqual(NativeLayouts.GraphEdgeIterator* self, NativeLayouts.GraphEdgeIterator* _Right)
    {
        return *(void**)self == *(void**)_Right;
    }

    internal static NativeLayouts.GraphEdgeUncheckedIterator* InitGraphEdgeUncheckedIterator(NativeLayouts.GraphEdgeUncheckedIterator* self, NativeLayouts.GraphEdgeNode* _Pnode, NativeLayouts.GraphEdgeListValue* _Plist)
    {
        *(NativeLayouts.GraphEdgeNode**)self = _Pnode;
        return self;
    }

    internal static NativeLayouts.GraphEdgeListValue* PassThroughGraphEdgeListValueAlt(NativeLayouts.GraphEdgeListValue* _Val)
    {
        return _Val;
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* CopyConstructGraphEdgeNodeAllocator(NativeLayouts.GraphEdgeNodeAllocator* self, NativeLayouts.GraphEdgeNodeAllocator* _Al)
    {
        return self;
    }

    /// <summary>
    /// Limit of the 32-byte node count. It matches the overflow check in AllocateGraphEdgeNodes.
    /// </summary>
    internal static ulong GetGraphEdgeListMaxSize(NativeLayouts.GraphEdgeListStorage* self)
    {
        return 576460752303423487;
    }

    internal static ulong GetGraphEdgeNodeAllocatorMaxSize(NativeLayouts.GraphEdgeNodeAllocator* allocator)
    {
        return 576460752303423487;
    }

    internal static cv.detail.CameraParams* PassThroughCameraParamsArg(cv.detail.CameraParams* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// Copy-constructs value into the storage at _Ptr, so _Ptr must point at raw storage, not at a
    /// live object.
    /// </summary>
    internal static void AssignCameraParams(NativeLayouts.CameraParamsAllocator* allocator, cv.detail.CameraParams* _Ptr, cv.detail.CameraParams* value)
    {
        CopyConstructCameraParams(_Ptr, value);
    }

    internal static cv.detail.GraphEdge* PassThroughGraphEdgeArg(cv.detail.GraphEdge* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The conversion copies the node pointer into result and returns result.
    /// </summary>
    internal static NativeLayouts.GraphEdgeConstIterator* ConvertToGraphEdgeConstIterator(NativeLayouts.GraphEdgeIterator* self, NativeLayouts.GraphEdgeConstIterator* result)
    {
        *(void**)result = *(void**)self;
        return result;
    }

    internal static NativeLayouts.GraphEdgeNodeAllocator* PassThroughGraphEdgeNodeAllocator(NativeLayouts.GraphEdgeNodeAllocator* _Arg)
    {
        return _Arg;
    }

    internal static NativeLayouts.GraphEdgeConstIterator* AssignGraphEdgeConstIterator(NativeLayouts.GraphEdgeConstIterator* self, NativeLayouts.GraphEdgeIterator* _It)
    {
        *(void**)self = *(void**)_It;
        return self;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsGraphEdgeConstIteratorNotEqual(NativeLayouts.GraphEdgeConstIterator* self, NativeLayouts.GraphEdgeConstIterator* _Right)
    {
        return *(void**)self != *(void**)_Right;
    }

    /// <summary>
    /// The edge payload starts 16 bytes into the 32-byte node. For a node at address A the returned
    /// edge is at A + 16.
    /// </summary>
    internal static cv.detail.GraphEdge* DereferenceGraphEdgeConstIterator(NativeLayouts.GraphEdgeConstIterator* self)
    {
        return (cv.detail.GraphEdge*)(*(byte**)self + 16);
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsGraphEdgeConstIteratorEqual(NativeLayouts.GraphEdgeConstIterator* self, NativeLayouts.GraphEdgeConstIterator* _Right)
    {
        return *(void**)self == *(void**)_Right;
    }

    internal static void VerifyGraphEdgeRange(NativeLayouts.GraphEdgeIterator* _First, NativeLayouts.GraphEdgeIterator* _Last)
    {
    }

    internal static void VerifyGraphEdgeRangeTagged(NativeLayouts.GraphEdgeIterator* first, NativeLayouts.GraphEdgeIterator* last, NativeLayouts.AlgorithmTag tag)
    {
    }

    /// <summary>
    /// Treats the start of a Host as its SocketAddress, which requires the address to be the first
    /// member.
    /// </summary>
    internal static SocketAddress* CastHostToSocketAddress(Host* self)
    {
        return (SocketAddress*)self;
    }

    /// <summary>
    /// Forwards to GetObjectW and returns its result unchanged.
    /// </summary>
    internal static int GetObject(void* h, int c, void* pv)
    {
        return GetObjectW(h, c, pv);
    }

    /// <summary>
    /// _localtime64 returns a pointer to storage owned by the C runtime that later calls reuse, so
    /// copy the fields out before calling again.
    /// </summary>
    internal static tm* LocalTimeFromTime64(long* _Time)
    {
        return _localtime64(_Time);
    }

    /// <summary>
    /// Returns the current time from _time64. If _Time is non-null the same value is also written
    /// through it.
    /// </summary>
    internal static long GetTime64(long* _Time)
    {
        return _time64(_Time);
    }

    internal static int GetPixelBufferSize(PixelBuffer* self)
    {
        // The byte buffer size is narrowed to int with an unchecked cast, so a size above
        // int.MaxValue would not come back intact.
        return (int)GetByteBufferSize((ByteBuffer*)self);
    }

    /// <summary>
    /// Same flags rule as DeleteSendPacket, with a 1776-byte block.
    /// </summary>
    internal static void* DeleteCrypt(Crypt* self, uint flags)
    {
        DestructCrypt(self);

        if ((flags & 1) != 0)
        {
            delete(self, 1776);
        }

        return self;
    }

    /// <summary>
    /// The root stores a GCHandle as an 8-byte integer at offset 0. It is converted back to a
    /// handle to reach the array. After FreeGcHandle the field is zero, and converting zero to a
    /// GCHandle throws InvalidOperationException.
    /// </summary>
    [global::System.Security.SecuritySafeCritical]
    internal static byte[] GetByteArrayFromHandle(ByteArrayRoot* self)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(long*)self);
        return (byte[])handle.Target;
    }

    [global::System.Security.SecuritySafeCritical]
    internal static byte[] GetByteArrayFromHandleAlt(ByteArrayRoot* self)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(long*)self);
        return (byte[])handle.Target;
    }

    /// <summary>
    /// Frees the handle and then zeroes the field, so the root no longer names the freed handle. A
    /// second call would reach the zero check and throw, rather than freeing again.
    /// </summary>
    [global::System.Diagnostics.DebuggerStepThrough]
    [global::System.Security.SecurityCritical]
    internal static void FreeGcHandle(ByteArrayRoot* self)
    {
        global::System.Runtime.InteropServices.GCHandle handle = (global::System.Runtime.InteropServices.GCHandle)new global::System.IntPtr(*(long*)self);
        handle.Free();
        *(long*)self = 0;
    }

    /// <summary>
    /// Allocates a normal, unpinned handle, which keeps the array alive but lets the collector move
    /// it. Any handle already stored is overwritten without being freed, so FreeGcHandle must run
    /// first on a reused root.
    /// </summary>
    internal static ByteArrayRoot* AllocGcHandle(ByteArrayRoot* self, byte[] t)
    {
        global::System.IntPtr handle = (global::System.IntPtr)global::System.Runtime.InteropServices.GCHandle.Alloc(t);
        *(void**)self = handle.ToPointer();
        return self;
    }
}
