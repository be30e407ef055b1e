/*
 * Gives unsafe code direct access to native objects by reading and writing at fixed byte offsets.
 * Vector-like containers keep their buffer pointer in their first 8 bytes, so element access is
 * that pointer plus index times a fixed stride. The Allocate methods size buffers as count times
 * the same stride, sending requests under 4096 bytes to @new and larger ones to
 * AllocateLargeBlock. Tree iterators and handles hold a single node pointer whose value sits 28
 * bytes in, and lower-bound searches and inserts pass through to TreeLowerBound and
 * TreeInsertNode. Many members are plain casts or empty bodies that leave memory as it is.
 */
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

internal unsafe partial class Module1
{
    /// <summary>
    /// The body is empty, so the range from _First to _Last and the allocator are left untouched
    /// and no per-element teardown happens for LookupEntry.
    /// </summary>
    internal static void DestroyLookupEntries(CryptoPP.HuffmanDecoder.LookupEntry* _First, CryptoPP.HuffmanDecoder.LookupEntry* _Last, CryptoPP.LookupEntryAllocator* _Al)
    {

    }

    /// <summary>
    /// Hands the buffer to SecureWipeBuffer as 8-byte words, three per LookupEntry, so each entry
    /// counts as 24 bytes. For n = 4 the call covers 12 words, or 96 bytes. The factor 3 has to
    /// change if the LookupEntry size does.
    /// </summary>
    internal static void FreeLookupEntries(CryptoPP.HuffmanDecoder.LookupEntry* buf, ulong n)
      {
        SecureWipeBuffer((ulong*) buf, n * 3ul);
      }

    /// <summary>
    /// The body is empty, so CodeInfo elements get no per-element teardown here.
    /// </summary>
    internal static void DestroyCodeInfos(CryptoPP.HuffmanDecoder.CodeInfo* _First, CryptoPP.HuffmanDecoder.CodeInfo* _Last, CryptoPP.CodeInfoAllocator* _Al)
    {

    }

    /// <summary>
    /// Same pattern as FreeLookupEntries but with 4-byte words: three uints per CodeInfo, so each
    /// entry counts as 12 bytes. For n = 5 the call covers 15 words, or 60 bytes.
    /// </summary>
    internal static void FreeCodeInfos(CryptoPP.HuffmanDecoder.CodeInfo* buf, ulong n)
      {
        SecureWipeBuffer((uint*) buf, n * 3ul);
      }

    /// <summary>
    /// The body is empty, so passing a tag changes nothing compared with DestroyLookupEntries.
    /// </summary>
    internal static void DestroyLookupEntriesTagged(CryptoPP.HuffmanDecoder.LookupEntry* _First, CryptoPP.HuffmanDecoder.LookupEntry* _Last, CryptoPP.LookupEntryAllocator* _Al, NativeLayouts.AlgorithmTag tag)
    {

    }

    /// <summary>
    /// Returns 8 for whatever pointer is passed. This matches the 8-byte words that
    /// FreeLookupEntries wipes LookupEntry buffers in.
    /// </summary>
    internal static uint LookupEntryAlignment(CryptoPP.HuffmanDecoder.LookupEntry* dummy) =>
      8;

    internal static void DestroyCodeInfosTagged(CryptoPP.HuffmanDecoder.CodeInfo* _First, CryptoPP.HuffmanDecoder.CodeInfo* _Last, CryptoPP.CodeInfoAllocator* _Al, NativeLayouts.AlgorithmTag tag)
    {

    }

    /// <summary>
    /// Returns 1 for whatever pointer is passed, unlike the 8 reported for LookupEntry.
    /// </summary>
    internal static uint CodeInfoAlignment(CryptoPP.HuffmanDecoder.CodeInfo* dummy) =>
      1;

    /// <summary>
    /// Identity: the pointer comes back unchanged, with no offset applied.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.LookupEntry* ToLookupEntryPointer(CryptoPP.HuffmanDecoder.LookupEntry* _Ptr) => _Ptr;

    /// <summary>
    /// The body is empty, so the single LookupEntry at _Ptr keeps its bytes.
    /// </summary>
    internal static void DestroyLookupEntry(CryptoPP.LookupEntryAllocator* _Al, CryptoPP.HuffmanDecoder.LookupEntry* _Ptr)
    {
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* ToCodeInfoPointer(CryptoPP.HuffmanDecoder.CodeInfo* _Ptr) => _Ptr;

    internal static void DestroyCodeInfo(CryptoPP.CodeInfoAllocator* _Al, CryptoPP.HuffmanDecoder.CodeInfo* _Ptr)
    {
    }

    internal static void DestroyLookupEntryTagged(CryptoPP.LookupEntryAllocator* _Al, CryptoPP.HuffmanDecoder.LookupEntry* _Ptr, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static void DestroyCodeInfoTagged(CryptoPP.CodeInfoAllocator* _Al, CryptoPP.HuffmanDecoder.CodeInfo* _Ptr, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static void InitLookupEntryBinder(CryptoPP.LookupEntryAllocatorTraits* self, CryptoPP.HuffmanDecoder.LookupEntry* p)
    {
    }

    internal static void InitCodeInfoBinder(CryptoPP.CodeInfoAllocatorTraits* self, CryptoPP.HuffmanDecoder.CodeInfo* p)
    {
    }

    /// <summary>
    /// The cast truncates the double from ElapsedTimeAsDouble toward zero, so 2.9 becomes 2 and any
    /// fraction is dropped.
    /// </summary>
    internal static uint GetTimerElapsedTime(CryptoPP.TimerBase* self) => (uint) ElapsedTimeAsDouble(self);

    /// <summary>
    /// Reports 10,000,000 ticks per second, so one tick is 100 nanoseconds. For example, a reading
    /// of 25,000,000 ticks is 2.5 seconds.
    /// </summary>
    internal static ulong ThreadUserTimerTicksPerSecond(CryptoPP.ThreadUserTimer* self) => 10000000UL;

    /// <summary>
    /// Writes zero over the first 8 bytes of self, clearing the pointer held there. It returns self
    /// so calls can be chained.
    /// </summary>
    internal static NativeLayouts._Container_base12* ResetContainerBase(NativeLayouts._Container_base12* self)
    {
      *(long*) self = 0L;
      return self;
    }

    internal static void ResetRedirector(CryptoPP.Redirector* self)
    {
    }

    /// <summary>
    /// Returns false whatever hardFlush and blocking are, and does not touch the queue. The U1
    /// marshalling makes each bool a single byte at the native boundary.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool TryFlushMessageQueue(CryptoPP.MessageQueue* self, [MarshalAs(UnmanagedType.U1)] bool hardFlush, [MarshalAs(UnmanagedType.U1)] bool blocking) => false;

    internal static void ClearSequenceState(CryptoPP.SequenceState* self)
    {
    }

    /// <summary>
    /// Stores the modulus in the first 4 bytes of the field object. The uint is reinterpreted as an
    /// int bit for bit, so values at or above 2^31 keep their exact bits.
    /// </summary>
    internal static CryptoPP.GF2_32* SetGF2_32Modulus(CryptoPP.GF2_32* self, uint modulus)
    {
      *(int*) self = (int) modulus;
      return self;
    }

    /// <summary>
    /// The zero of the field is the integer 0 whatever modulus is stored.
    /// </summary>
    internal static uint GetGF2_32Zero(CryptoPP.GF2_32* self) => 0;

    /// <summary>
    /// Addition in GF(2^32) is bitwise XOR, so no reduction by the stored modulus is needed. For
    /// example, 0b1100 ^ 0b1010 leaves 0b0110 in *value. The updated pointer is returned for
    /// chaining.
    /// </summary>
    internal static uint* XorAssignGF2_32(CryptoPP.GF2_32* field, uint* value, uint operand)
    {
      *value ^= operand;
      return value;
    }

    /// <summary>
    /// Same XOR as XorAssignGF2_32, but it returns a new value instead of updating one. It also
    /// serves as subtraction, because x ^ x is 0.
    /// </summary>
    internal static uint XorGF2_32(CryptoPP.GF2_32* field, uint left, uint right) => left ^ right;

    /// <summary>
    /// The one of the field is the integer 1, independent of the modulus.
    /// </summary>
    internal static uint GetGF2_32One(CryptoPP.GF2_32* self) => 1;

    /// <summary>
    /// Reads the byte pointer held in the first 8 bytes of self.
    /// </summary>
    internal static byte* GetStoredPointer(NativeLayouts.StoredPointer* self) => *(byte**) self;

    /// <summary>
    /// Overwrites the held pointer and returns self. The block the old pointer referred to is not
    /// released here.
    /// </summary>
    internal static NativeLayouts.StoredPointer* SetStoredPointer(NativeLayouts.StoredPointer* self, byte* _Right)
    {
      *(byte**) self = _Right;
      return self;
    }

    /// <summary>
    /// The container's first 8 bytes hold the start of its element buffer, and element _Pos lies
    /// _Pos * 24 bytes past it, so _Pos = 2 is at offset 48. No bounds check is made, so _Pos must
    /// be below the element count.
    /// </summary>
    internal static CryptoPP.QueueEntry* GetQueueEntryAt(
      NativeLayouts.QueueEntryContainer* self,
      ulong _Pos)
    {
      return (CryptoPP.QueueEntry*) (*(byte**) self + _Pos * 24UL);
    }

    /// <summary>
    /// Records the container's address in the first 8 bytes of the reference object and returns
    /// that object.
    /// </summary>
    internal static std.QueueEntryContainerRef* SetOwnerRef(std.QueueEntryContainerRef* self, NativeLayouts.QueueEntryContainer* _This)
    {
      *(long*) self = (long) _This;
      return self;
    }

    /// <summary>
    /// Uses an 80-byte stride per ByteQueue, so _Pos = 3 is 240 bytes past the buffer start. The
    /// same 80 underlies the limit in GetByteQueueMaxCount.
    /// </summary>
    internal static CryptoPP.ByteQueue* GetByteQueueAt(
      NativeLayouts.ByteQueueContainer* self,
      ulong _Pos)
    {
      return (CryptoPP.ByteQueue*) (*(byte**) self + _Pos * 80UL);
    }

    /// <summary>
    /// Delegates to PushBackByteQueue with the same arguments.
    /// </summary>
    internal static void AppendByteQueue(NativeLayouts.ByteQueueContainer* self, CryptoPP.ByteQueue* _Val) => PushBackByteQueue(self, _Val);

    /// <summary>
    /// Uses a 32-byte stride per GuEntry, so _Pos = 5 is 160 bytes past the buffer start. No bounds
    /// check is made.
    /// </summary>
    internal static NativeLayouts.GuEntry* GetGuAt(NativeLayouts.GuContainer* self, ulong _Pos) => (NativeLayouts.GuEntry*) (*(byte**) self + _Pos * 32UL);

    /// <summary>
    /// Delegates to PushBackGuEntry with the same arguments.
    /// </summary>
    internal static void AppendGuEntry(NativeLayouts.GuContainer* self, NativeLayouts.GuEntry* _Val) => PushBackGuEntry(self, _Val);

    /// <summary>
    /// Uses a 192-byte stride per MessageQueue, so _Pos = 2 is 384 bytes in. GetMessageQueueSlot
    /// computes exactly the same address.
    /// </summary>
    internal static CryptoPP.MessageQueue* GetMessageQueueAt(NativeLayouts.MessageQueueContainer* self, ulong _Pos) => (CryptoPP.MessageQueue*) (*(byte**) self + _Pos * 192UL);

    internal static CryptoPP.MessageQueue* GetMessageQueueSlot(NativeLayouts.MessageQueueContainer* self, ulong _Pos) => (CryptoPP.MessageQueue*) (*(byte**) self + _Pos * 192UL);

    /// <summary>
    /// Delegates to PushBackMessageQueue with the same arguments.
    /// </summary>
    internal static void AppendMessageQueue(NativeLayouts.MessageQueueContainer* self, CryptoPP.MessageQueue* _Val) => PushBackMessageQueue(self, _Val);

    /// <summary>
    /// Delegates the whole cleanup to TidyMessageQueueVector.
    /// </summary>
    internal static void TidyMessageQueueContainer(NativeLayouts.MessageQueueContainer* self) => TidyMessageQueueVector(self);

    /// <summary>
    /// Iterators are compared only by the node pointer in their first 8 bytes. Nothing else they
    /// hold is looked at.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIteratorNotEqual(NativeLayouts.NodeIterator* self, NativeLayouts.NodeIterator* _Right) => *(long*) self != *(long*) _Right;

    /// <summary>
    /// Equal exactly when both iterators hold the same node address, so it always gives the
    /// opposite of IsIteratorNotEqual.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsIteratorEqual(NativeLayouts.NodeIterator* self, NativeLayouts.NodeIterator* _Right) => *(long*) self == *(long*) _Right;

    /// <summary>
    /// The node value starts 28 bytes into the node the iterator points at, which leaves bytes 28
    /// to 39 of a 40-byte node. ReinterpretNodeAsUint reads the uint key from the start of this
    /// value. The offset must agree with GetNodeHandleValue, GetIteratorValueAlt and
    /// GetNodeHandleValueAlt.
    /// </summary>
    internal static NativeLayouts.NodeValue* GetIteratorValue(NativeLayouts.NodeIterator* self) => (NativeLayouts.NodeValue*) (*(byte**) self + 28);

    /// <summary>
    /// Clears the handle by treating its memory as a TreeNodeLink and calling ClearTreeNodeLink. It
    /// then returns the same handle.
    /// </summary>
    internal static NativeLayouts.NodeHandle* ClearNodeHandle(NativeLayouts.NodeHandle* self)
    {
      ClearTreeNodeLink((NativeLayouts.TreeNodeLink*) self);
      return self;
    }

    /// <summary>
    /// Applies the same 28-byte offset as GetIteratorValue, but to the node pointer held by a
    /// handle.
    /// </summary>
    internal static NativeLayouts.NodeValue* GetNodeHandleValue(NativeLayouts.NodeHandle* self) => (NativeLayouts.NodeValue*) (*(byte**) self + 28);

    /// <summary>
    /// Copies the head's first 8 bytes, its node pointer, into result, so the iterator refers to
    /// whatever node the head's pointer does.
    /// </summary>
    internal static NativeLayouts.NodeIterator* CopyTreeHeadToIterator(NativeLayouts.TreeHead* self, NativeLayouts.NodeIterator* result)
    {
      *(long*) result = *(long*) self;
      return result;
    }

    /// <summary>
    /// Same copy as CopyTreeHeadToIterator, but the node pointer lands in a handle instead of an
    /// iterator.
    /// </summary>
    internal static NativeLayouts.NodeHandle* CopyTreeHeadToHandle(NativeLayouts.TreeHead* self, NativeLayouts.NodeHandle* result)
    {
      *(long*) result = *(long*) self;
      return result;
    }

    internal static NativeLayouts.NodeValue* PassThroughNodeValue(NativeLayouts.NodeValue* _Val) => _Val;

    internal static NativeLayouts.NodeValue* PassThroughNodeValueRef(NativeLayouts.NodeValue* _Val) => _Val;

    /// <summary>
    /// The vector base starts with its element pointer, so the cast exposes that field at the same
    /// address.
    /// </summary>
    internal static CryptoPP.QueueEntry** ReinterpretAsQueueEntryPtr(NativeLayouts.QueueEntryVectorBase* self) => (CryptoPP.QueueEntry**) self;

    internal static CryptoPP.QueueEntry** ReinterpretAsQueueEntryPtrAlt(NativeLayouts.QueueEntryVectorBase* self) => (CryptoPP.QueueEntry**) self;

    /// <summary>
    /// The body is empty, so the storage's pointers are left as they are.
    /// </summary>
    internal static void ResetQueueEntryStorage(NativeLayouts.QueueEntryVectorBase* self)
    {
    }

    /// <summary>
    /// Passes the container's own address as the allocator when destroying the range through
    /// DestroyQueueEntries.
    /// </summary>
    internal static void DestroyQueueEntryRange(
      NativeLayouts.QueueEntryContainer* self,
      CryptoPP.QueueEntry* _First,
      CryptoPP.QueueEntry* _Last)
    {
      DestroyQueueEntries(_First, _Last, (NativeLayouts.QueueEntryAllocator*) self);
    }

    internal static CryptoPP.ByteQueue** ReinterpretAsByteQueuePtr(NativeLayouts.ByteQueueVectorBase* self) => (CryptoPP.ByteQueue**) self;

    internal static NativeLayouts.ByteQueueAllocator* ReinterpretAsByteQueueAllocator(NativeLayouts.ByteQueueVectorBase* self) => (NativeLayouts.ByteQueueAllocator*) self;

    internal static void ResetByteQueueStorage(NativeLayouts.ByteQueueVectorBase* self)
    {
    }

    /// <summary>
    /// The body is empty, so first and last are not checked against the container.
    /// </summary>
    internal static void ValidateByteQueueRange(
      NativeLayouts.ByteQueueContainer* self,
      CryptoPP.ByteQueue* first,
      CryptoPP.ByteQueue* last)
    {
    }

    internal static NativeLayouts.GuEntry** ReinterpretAsGuPtr(NativeLayouts.GuEntryVectorBase* self) => (NativeLayouts.GuEntry**) self;

    internal static NativeLayouts.GuAllocator* ReinterpretAsGuAllocator(NativeLayouts.GuEntryVectorBase* self) => (NativeLayouts.GuAllocator*) self;

    internal static void ResetGuStorage(NativeLayouts.GuEntryVectorBase* self)
    {
    }

    internal static void ValidateGuRange(NativeLayouts.GuContainer* self, NativeLayouts.GuEntry* first, NativeLayouts.GuEntry* last)
    {
    }

    /// <summary>
    /// Uses the container's own address as the GuAllocator when DestroyGuEntries tears down the
    /// range.
    /// </summary>
    internal static void DestroyGuRange(NativeLayouts.GuContainer* self, NativeLayouts.GuEntry* _First, NativeLayouts.GuEntry* _Last)
    {
      DestroyGuEntries(_First, _Last, (NativeLayouts.GuAllocator*) self);
    }

    /// <summary>
    /// The body is empty, so nothing is copied from _Right into self.
    /// </summary>
    internal static void AssignOsState(NativeLayouts.NativeBlock24_55* self, NativeLayouts.NativeBlock24_55* _Right)
    {
    }

    internal static CryptoPP.MessageQueue** ReinterpretAsMessageQueuePtr(NativeLayouts.MessageQueueVectorBase* self) => (CryptoPP.MessageQueue**) self;

    internal static CryptoPP.MessageQueue** ReinterpretAsMessageQueuePtrAlt(NativeLayouts.MessageQueueVectorBase* self) => (CryptoPP.MessageQueue**) self;

    internal static NativeLayouts.MessageQueueAllocator* ReinterpretAsMessageQueueAllocator(NativeLayouts.MessageQueueVectorBase* self) => (NativeLayouts.MessageQueueAllocator*) self;

    /// <summary>
    /// The body is empty, so self keeps its buffer pointers.
    /// </summary>
    internal static void AssignMessageQueueStorage(NativeLayouts.MessageQueueVectorBase* self, NativeLayouts.MessageQueueVectorBase* _Right)
    {
    }

    internal static void ValidateMessageQueueRange(
      NativeLayouts.MessageQueueContainer* self,
      CryptoPP.MessageQueue* first,
      CryptoPP.MessageQueue* last)
    {
    }

    /// <summary>
    /// This is the element-count limit for 192-byte MessageQueue slots; it is derived in
    /// AllocateMessageQueueBuffer.
    /// </summary>
    internal static ulong GetMessageQueueMaxCount(NativeLayouts.MessageQueueContainer* self) => 96076792050570581;

    /// <summary>
    /// Clears the iterator through ClearTreeNodeLink, treating its memory as a link, the same way
    /// ClearNodeHandle does for handles.
    /// </summary>
    internal static NativeLayouts.NodeIterator* ClearNodeIterator(NativeLayouts.NodeIterator* self)
    {
      ClearTreeNodeLink((NativeLayouts.TreeNodeLink*) self);
      return self;
    }

    internal static NativeLayouts.NodeValue* GetIteratorValueAlt(NativeLayouts.NodeIterator* self) => (NativeLayouts.NodeValue*) (*(byte**) self + 28);

    /// <summary>
    /// Stores _Pnode in the iterator's first 8 bytes and returns self.
    /// </summary>
    internal static NativeLayouts.NodeIterator* InitNodeIterator(NativeLayouts.NodeIterator* self, NativeLayouts.TreeNode* _Pnode, NativeLayouts.ListHead* _Plist)
    {
      *(long*) self = (long) _Pnode;
      return self;
    }

    internal static NativeLayouts.NodeValue* GetNodeHandleValueAlt(NativeLayouts.NodeHandle* self) => (NativeLayouts.NodeValue*) (*(byte**) self + 28);

    /// <summary>
    /// Same as InitNodeIterator, but it writes into a handle.
    /// </summary>
    internal static NativeLayouts.NodeHandle* InitNodeHandle(NativeLayouts.NodeHandle* self, NativeLayouts.TreeNode* _Pnode, NativeLayouts.ListHead* _Plist)
    {
      *(long*) self = (long) _Pnode;
      return self;
    }

    /// <summary>
    /// The list slots lie at byte offsets 0, 8 and 16 of the node the head points to.
    /// GetTreeLeftmostSlot uses offset 0 and GetTreeRootSlot uses offset 8.
    /// </summary>
    internal static NativeLayouts.TreeNode** GetTreeRightmostSlot(NativeLayouts.ListHead* self) => (NativeLayouts.TreeNode**) (*(byte**) self + 16);

    /// <summary>
    /// Offset 0 means the leftmost slot is the node's first pointer field, so the node address
    /// itself serves as the slot address.
    /// </summary>
    internal static NativeLayouts.TreeNode** GetTreeLeftmostSlot(NativeLayouts.ListHead* self) => *(NativeLayouts.TreeNode***) self;

    internal static NativeLayouts.TreeNode** GetTreeRootSlot(NativeLayouts.ListHead* self) => (NativeLayouts.TreeNode**) (*(byte**) self + 8);

    internal static NativeLayouts.ListHead* ReinterpretAsListHead(NativeLayouts.ListNodeStorage* self) => (NativeLayouts.ListHead*) self;

    internal static NativeLayouts.ListHead* ReinterpretAsListHeadAlt(NativeLayouts.ListNodeStorage* self) => (NativeLayouts.ListHead*) self;

    internal static NativeLayouts.ListComparator* ReinterpretAsListComparator(NativeLayouts.ListNodeStorage* self) => (NativeLayouts.ListComparator*) self;

    internal static NativeLayouts.ListComparator* ReinterpretAsListComparatorAlt(NativeLayouts.ListNodeStorage* self) => (NativeLayouts.ListComparator*) self;

    /// <summary>
    /// Writes the node address that TreeLowerBound returns for *_Keyval into result's first 8
    /// bytes, then returns result.
    /// </summary>
    internal static NativeLayouts.NodeIterator* LowerBoundNodeIterator(NativeLayouts.TreeHead* self, NativeLayouts.NodeIterator* result, uint* _Keyval)
    {
      *(long*) result = TreeLowerBound(self, _Keyval);
      return result;
    }

    /// <summary>
    /// Same search as LowerBoundNodeIterator, but the found node is stored in a handle.
    /// </summary>
    internal static NativeLayouts.NodeHandle* LowerBoundNodeHandle(NativeLayouts.TreeHead* self, NativeLayouts.NodeHandle* result, uint* _Keyval)
    {
      *(long*) result = TreeLowerBound(self, _Keyval);
      return result;
    }

    /// <summary>
    /// Strict less-than on the uint keys. For 3 and 3 it returns false in both orders, which is how
    /// equal keys are told apart from ordered ones.
    /// </summary>
    [return: MarshalAs(UnmanagedType.U1)]
    internal static bool IsKeyLess(NativeLayouts.ListComparator* self, uint* _Left, uint* _Right) => *_Left < *_Right;

    /// <summary>
    /// Treats the sequence object as a deque and returns the front element address given by
    /// DequeFrontUInt.
    /// </summary>
    internal static uint* GetSequenceBeginPointer(NativeLayouts.SequenceBase* self) => DequeFrontUInt((NativeLayouts.DequeBase*) self);

    internal static NativeLayouts.UintAllocator* ReinterpretAsUintAllocator(NativeLayouts.UintPointerStorage* self) => (NativeLayouts.UintAllocator*) self;

    internal static void ResetUintPointerStorage(NativeLayouts.UintPointerStorage* self)
    {
    }

    /// <summary>
    /// Delegates to FreeUintPointerStorageProxy.
    /// </summary>
    internal static void ReleaseUintPointerStorageProxy(NativeLayouts.UintPointerStorage* self) => FreeUintPointerStorageProxy(self);

    /// <summary>
    /// Treats the base as a ulong deque and returns the front address given by DequeFrontUlong.
    /// </summary>
    internal static ulong* GetUlongDequeData(NativeLayouts.UlongDequeBase* self) => DequeFrontUlong((NativeLayouts.UlongDeque*) self);

    internal static NativeLayouts.UlongAllocator* ReinterpretAsUlongAllocator(NativeLayouts.UlongPointerStorage* self) => (NativeLayouts.UlongAllocator*) self;

    internal static void ResetUlongPointerStorage(NativeLayouts.UlongPointerStorage* self)
    {
    }

    internal static void ReleaseUlongPointerStorageProxy(NativeLayouts.UlongPointerStorage* self) => FreeUlongPointerStorageProxy(self);

    /// <summary>
    /// Sizes the buffer as _Count 8-byte elements. 2305843009213693951 is the largest count whose
    /// byte size fits in a ulong; above it, _Count * 8 would wrap around to a small number.
    /// </summary>
    internal static ulong* AllocateUlongBuffer(NativeLayouts.UlongAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 8UL;
      void* heapPtr;
      if (2305843009213693951UL >= _Count)
      {
        // Sizes under 4096 bytes go through @new and larger ones through AllocateLargeBlock. A zero count
        // returns null without allocating, so an empty container can hold a null buffer.
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        // Over the limit, the wrapped product is replaced by ulong.MaxValue, so the request is
        // never smaller than the true size.
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (ulong*) heapPtr;
    }

    internal static NativeLayouts.QueueEntryVectorValue* ReinterpretAsQueueEntryVectorValue(NativeLayouts.QueueEntryVectorBase* self) => (NativeLayouts.QueueEntryVectorValue*) self;

    internal static NativeLayouts.QueueEntryVectorValue* ReinterpretAsQueueEntryVectorValueAlt(NativeLayouts.QueueEntryVectorBase* self) => (NativeLayouts.QueueEntryVectorValue*) self;

    internal static NativeLayouts.QueueEntryAllocator* ReinterpretAsQueueEntryAllocator(NativeLayouts.QueueEntryVectorBase* self) => (NativeLayouts.QueueEntryAllocator*) self;

    internal static NativeLayouts.ByteQueueAllocator* ReinterpretAsByteQueueAllocatorFromPair(NativeLayouts.ByteQueueVectorPair* self) => (NativeLayouts.ByteQueueAllocator*) self;

    internal static NativeLayouts.ByteQueueVectorValue* ReinterpretAsByteQueueVectorValue(NativeLayouts.ByteQueueVectorBase* self) => (NativeLayouts.ByteQueueVectorValue*) self;

    internal static NativeLayouts.GuAllocator* ReinterpretAsGuAllocatorFromPair(NativeLayouts.GuEntryVectorPair* self) => (NativeLayouts.GuAllocator*) self;

    internal static NativeLayouts.GuEntryVectorValue* ReinterpretAsGuEntryVectorValue(NativeLayouts.GuEntryVectorBase* self) => (NativeLayouts.GuEntryVectorValue*) self;

    internal static NativeLayouts.MessageQueueAllocator* ReinterpretAsMessageQueueAllocatorFromPair(NativeLayouts.MessageQueueVectorPair* self) => (NativeLayouts.MessageQueueAllocator*) self;

    internal static ulong GetMessageQueueAllocatorMaxCount(NativeLayouts.MessageQueueAllocator* allocator) => 96076792050570581;

    internal static NativeLayouts.MessageQueueVectorValue* ReinterpretAsMessageQueueVectorValue(NativeLayouts.MessageQueueVectorBase* self) => (NativeLayouts.MessageQueueVectorValue*) self;

    internal static NativeLayouts.MessageQueueVectorValue* ReinterpretAsMessageQueueVectorValueAlt(NativeLayouts.MessageQueueVectorBase* self) => (NativeLayouts.MessageQueueVectorValue*) self;

    internal static NativeLayouts.MessageQueueAllocator* ReinterpretAsMessageQueueAllocatorCopy(NativeLayouts.MessageQueueVectorBase* self) => (NativeLayouts.MessageQueueAllocator*) self;

    internal static void ResetMessageQueueStorage(NativeLayouts.MessageQueueVectorBase* self)
    {
    }

    /// <summary>
    /// Passes the container's address as the allocator and lets RelocateMessageQueues move the
    /// range into _Dest.
    /// </summary>
    internal static void MoveMessageQueueRange(
      NativeLayouts.MessageQueueContainer* self,
      CryptoPP.MessageQueue* _First,
      CryptoPP.MessageQueue* _Last,
      CryptoPP.MessageQueue* _Dest)
    {
      RelocateMessageQueues(_First, _Last, _Dest, (NativeLayouts.MessageQueueAllocator*) self);
    }

    internal static CryptoPP.MessageQueue* AllocateMessageQueueBuffer(NativeLayouts.MessageQueueAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 192UL;
      void* heapPtr;
      // 96076792050570581 is (2^64 - 1) / 192 rounded down: the most 192-byte MessageQueue slots
      // whose total size fits in a ulong. GetMessageQueueMaxCount, GetMessageQueueAllocatorMaxCount and
      // ComputeMessageQueueBytes use the same value, so all must change together with the element
      // size.
      if (96076792050570581UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (CryptoPP.MessageQueue*) heapPtr;
    }

    internal static NativeLayouts.ListNode* ReinterpretAsListNode(NativeLayouts.ListStorage* self) => (NativeLayouts.ListNode*) self;

    internal static NativeLayouts.ListNode* ReinterpretAsListNodeAlt(NativeLayouts.ListStorage* self) => (NativeLayouts.ListNode*) self;

    internal static NativeLayouts.ListComparator* ReinterpretAsListComparatorFromStorage(NativeLayouts.ListStorage* self) => (NativeLayouts.ListComparator*) self;

    internal static NativeLayouts.ListComparator* ReinterpretAsListComparatorFromStorageAlt(NativeLayouts.ListStorage* self) => (NativeLayouts.ListComparator*) self;

    internal static NativeLayouts.ListHead* ReinterpretAsListHeadFromNode(NativeLayouts.ListNode* self) => (NativeLayouts.ListHead*) self;

    internal static NativeLayouts.ListHead* ReinterpretAsListHeadFromNodeAlt(NativeLayouts.ListNode* self) => (NativeLayouts.ListHead*) self;

    internal static NativeLayouts.TreeNodeLink* InitTreeNodeLink(NativeLayouts.TreeNodeLink* self, NativeLayouts.TreeNode* _Pnode, NativeLayouts.ListHead* _Plist)
    {
      *(long*) self = (long) _Pnode;
      return self;
    }

    internal static NativeLayouts.TreeNodeAllocator* ReinterpretAsTreeNodeAllocator(NativeLayouts.ListNodeStorage* self) => (NativeLayouts.TreeNodeAllocator*) self;

    internal static uint* ReinterpretNodeAsUintPointer(NativeLayouts.TreeHead* self, NativeLayouts.NodeValue* _Val) => (uint*) _Val;

    internal static NativeLayouts.UintAllocator* ReinterpretAsUintAllocatorFromVector(NativeLayouts.UintPointerVector* self) => (NativeLayouts.UintAllocator*) self;

    internal static uint** AllocateUintPointerArray(NativeLayouts.UintPointerAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 8UL;
      void* heapPtr;
      if (2305843009213693951UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (uint**) heapPtr;
    }

    internal static NativeLayouts.DequeState* ReinterpretAsDequeState(NativeLayouts.UintPointerStorage* self) => (NativeLayouts.DequeState*) self;

    internal static NativeLayouts.DequeState* ReinterpretAsDequeStateAlt(NativeLayouts.UintPointerStorage* self) => (NativeLayouts.DequeState*) self;

    /// <summary>
    /// Frees the block at the storage's first pointer with a size of 16 bytes, the element size
    /// AllocateContainerProxyArray uses. It then zeroes the pointer so the storage no longer refers
    /// to the freed block.
    /// </summary>
    internal static void FreeUintPointerStorageProxy(NativeLayouts.UintPointerStorage* self)
    {
      delete(*(void**) self, 16UL);
      *(long*) self = 0L;
    }

    /// <summary>
    /// 4611686018427387903 is 2^62 - 1, which is (2^64 - 1) / 4 rounded down: the count limit for
    /// 4-byte elements.
    /// </summary>
    internal static ulong GetQuadMaxCount(NativeLayouts.QuadAllocator* self) => 4611686018427387903;

    internal static NativeLayouts.UlongAllocator* ReinterpretAsUlongAllocatorFromVector(NativeLayouts.UlongVectorStorage* self) => (NativeLayouts.UlongAllocator*) self;

    /// <summary>
    /// Same size classes and 8-byte limit as AllocateUintPointerArray, here for arrays of ulong
    /// pointers.
    /// </summary>
    internal static ulong** AllocateUlongPointerArray(NativeLayouts.UlongPointerAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 8UL;
      void* heapPtr;
      if (2305843009213693951UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (ulong**) heapPtr;
    }

    internal static NativeLayouts.DequeNode* ReinterpretAsDequeNode(NativeLayouts.UlongPointerStorage* self) => (NativeLayouts.DequeNode*) self;

    internal static NativeLayouts.DequeNode* ReinterpretAsDequeNodeAlt(NativeLayouts.UlongPointerStorage* self) => (NativeLayouts.DequeNode*) self;

    /// <summary>
    /// Follows the same sequence as FreeUintPointerStorageProxy: a sized 16-byte free, then the
    /// held pointer is zeroed.
    /// </summary>
    internal static void FreeUlongPointerStorageProxy(NativeLayouts.UlongPointerStorage* self)
    {
      delete(*(void**) self, 16UL);
      *(long*) self = 0L;
    }

    /// <summary>
    /// 2305843009213693951 is 2^61 - 1, the count limit for 8-byte elements. GetUlongAllocatorMaxCount and the
    /// 8-byte allocators use the same value.
    /// </summary>
    internal static ulong GetDoubleMaxCount(NativeLayouts.DoubleAllocator* self) => 2305843009213693951;

    internal static NativeLayouts.QueueEntryVectorValue* ReinterpretAsQueueEntryVectorValueFromPair(NativeLayouts.QueueEntryVectorPair* self) => (NativeLayouts.QueueEntryVectorValue*) self;

    internal static NativeLayouts.QueueEntryVectorValue* ReinterpretAsQueueEntryVectorValueFromPairAlt(NativeLayouts.QueueEntryVectorPair* self) => (NativeLayouts.QueueEntryVectorValue*) self;

    internal static NativeLayouts.QueueEntryAllocator* ReinterpretAsQueueEntryAllocatorFromPair(NativeLayouts.QueueEntryVectorPair* self) => (NativeLayouts.QueueEntryAllocator*) self;

    internal static NativeLayouts.ByteQueueVectorValue* ReinterpretAsByteQueueVectorValueFromPair(NativeLayouts.ByteQueueVectorPair* self) => (NativeLayouts.ByteQueueVectorValue*) self;

    internal static CryptoPP.ByteQueue** ReinterpretAsByteQueuePtrCopy(NativeLayouts.ByteQueueVectorBase* self) => (CryptoPP.ByteQueue**) self;

    internal static NativeLayouts.ByteQueueVectorValue* ReinterpretAsByteQueueVectorValueAlt(NativeLayouts.ByteQueueVectorBase* self) => (NativeLayouts.ByteQueueVectorValue*) self;

    internal static NativeLayouts.GuEntryVectorValue* ReinterpretAsGuEntryVectorValueFromPair(NativeLayouts.GuEntryVectorPair* self) => (NativeLayouts.GuEntryVectorValue*) self;

    internal static NativeLayouts.GuEntry** ReinterpretAsGuPtrAlt(NativeLayouts.GuEntryVectorBase* self) => (NativeLayouts.GuEntry**) self;

    internal static NativeLayouts.GuEntryVectorValue* ReinterpretAsGuEntryVectorValueAlt(NativeLayouts.GuEntryVectorBase* self) => (NativeLayouts.GuEntryVectorValue*) self;

    internal static NativeLayouts.MessageQueueVectorValue* ReinterpretAsMessageQueueVectorValueFromPair(NativeLayouts.MessageQueueVectorPair* self) => (NativeLayouts.MessageQueueVectorValue*) self;

    internal static NativeLayouts.MessageQueueVectorValue* ReinterpretAsMessageQueueVectorValueFromPairAlt(NativeLayouts.MessageQueueVectorPair* self) => (NativeLayouts.MessageQueueVectorValue*) self;

    internal static NativeLayouts.MessageQueueAllocator* ReinterpretAsMessageQueueAllocatorFromPairAlt(NativeLayouts.MessageQueueVectorPair* self) => (NativeLayouts.MessageQueueAllocator*) self;

    /// <summary>
    /// The tag is not passed on, so this makes the same RelocateMessageQueues call as
    /// MoveMessageQueueRange.
    /// </summary>
    internal static void MoveMessageQueueRangeTagged(
      NativeLayouts.MessageQueueContainer* self,
      CryptoPP.MessageQueue* _First,
      CryptoPP.MessageQueue* _Last,
      CryptoPP.MessageQueue* _Dest,
      NativeLayouts.AlgorithmTag tag)
    {
      RelocateMessageQueues(_First, _Last, _Dest, (NativeLayouts.MessageQueueAllocator*) self);
    }

    internal static NativeLayouts.TreeNodeAllocator* ReinterpretAsTreeNodeAllocatorFromNode(NativeLayouts.ListNode* self) => (NativeLayouts.TreeNodeAllocator*) self;

    internal static NativeLayouts.DequeState* ReinterpretAsDequeStateFromVector(NativeLayouts.UintPointerVector* self) => (NativeLayouts.DequeState*) self;

    internal static NativeLayouts.DequeState* ReinterpretAsDequeStateFromVectorAlt(NativeLayouts.UintPointerVector* self) => (NativeLayouts.DequeState*) self;

    /// <summary>
    /// A null _Pdeque leaves self unchanged. Otherwise the first 8 bytes of the state are copied
    /// over the first 8 bytes of self.
    /// </summary>
    internal static void AssignDequeFromState(NativeLayouts.DequeBase* self, NativeLayouts.DequeState* _Pdeque)
    {
      if (_Pdeque == null)
        return;
      *(long*) self = *(long*) _Pdeque;
    }

    /// <summary>
    /// The body is empty, so self keeps its contents and nothing is read from _Right.
    /// </summary>
    internal static void AssignDequeBase(NativeLayouts.DequeBase* self, NativeLayouts.DequeBase* _Right)
    {
    }

    internal static NativeLayouts.UintAllocator* ReinterpretAsUintAllocatorAlt(NativeLayouts.UintPointerStorage* self) => (NativeLayouts.UintAllocator*) self;

    internal static NativeLayouts._Container_proxy** ReinterpretAsContainerProxyPtr(NativeLayouts.UintPointerStorage* self) => (NativeLayouts._Container_proxy**) self;

    internal static NativeLayouts.DequeNode* ReinterpretAsDequeNodeFromVector(NativeLayouts.UlongVectorStorage* self) => (NativeLayouts.DequeNode*) self;

    internal static NativeLayouts.DequeNode* ReinterpretAsDequeNodeFromVectorAlt(NativeLayouts.UlongVectorStorage* self) => (NativeLayouts.DequeNode*) self;

    /// <summary>
    /// A null _Pdeque leaves self unchanged. Otherwise the first 8 bytes of the node are copied
    /// into the deque.
    /// </summary>
    internal static void AssignUlongDequeFromNode(NativeLayouts.UlongDeque* self, NativeLayouts.DequeNode* _Pdeque)
    {
      if (_Pdeque == null)
        return;
      *(long*) self = *(long*) _Pdeque;
    }

    internal static void AssignUlongDeque(NativeLayouts.UlongDeque* self, NativeLayouts.UlongDeque* _Right)
    {
    }

    internal static ulong GetUlongAllocatorMaxCount(NativeLayouts.UlongAllocator* allocator) => 2305843009213693951;

    internal static NativeLayouts.UlongAllocator* ReinterpretAsUlongAllocatorAlt(NativeLayouts.UlongPointerStorage* self) => (NativeLayouts.UlongAllocator*) self;

    internal static NativeLayouts._Container_proxy** ReinterpretAsContainerProxyPtrFromUlongStorage(NativeLayouts.UlongPointerStorage* self) => (NativeLayouts._Container_proxy**) self;

    internal static NativeLayouts._Container_proxy* AllocateContainerProxyArray(NativeLayouts.ContainerProxyAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 16UL;
      void* heapPtr;
      if (1152921504606846975UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (NativeLayouts._Container_proxy*) heapPtr;
    }

    internal static NativeLayouts.ByteQueueVectorValue* ReinterpretAsByteQueueVectorValueFromPairAlt(NativeLayouts.ByteQueueVectorPair* self) => (NativeLayouts.ByteQueueVectorValue*) self;

    internal static NativeLayouts.GuEntryVectorValue* ReinterpretAsGuEntryVectorValueFromPairAlt(NativeLayouts.GuEntryVectorPair* self) => (NativeLayouts.GuEntryVectorValue*) self;

    internal static NativeLayouts.UintAllocator* ReinterpretAsUintAllocatorFromVectorAlt(NativeLayouts.UintPointerVector* self) => (NativeLayouts.UintAllocator*) self;

    internal static NativeLayouts.UlongAllocator* ReinterpretAsUlongAllocatorFromVectorAlt(NativeLayouts.UlongVectorStorage* self) => (NativeLayouts.UlongAllocator*) self;

    internal static NativeLayouts.TreeNode* AllocateTreeNodes(NativeLayouts.TreeNodeAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 40UL;
      void* heapPtr;
      // 461168601842738790 is (2^64 - 1) / 40 rounded down. The 40-byte element size must stay
      // equal to the size FreeTreeNode passes to delete.
      if (461168601842738790UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (NativeLayouts.TreeNode*) heapPtr;
    }

    internal static NativeLayouts.NodeBuilder* InsertMapEntry(NativeLayouts.TreeHead* self, NativeLayouts.NodeBuilder* result, NativeLayouts.NodeValue* _Val)
    {
      // false and a default _Not_a_node_tag are passed to TreeInsertNode as they are. result is returned so
      // the caller can use it directly.
      TreeInsertNode(self, result, false, _Val, default(NativeLayouts._Not_a_node_tag));
      return result;
    }

    /// <summary>
    /// Returns the smaller of *left and *right as an int, with *left widened through long to ulong.
    /// So left = 10 and right = 4 give 4, and left = 3 and right = 100 give 3. A negative left such
    /// as -1 becomes ulong.MaxValue, so with right = 5 the result is 5.
    /// </summary>
    internal static int ClampToSmallerCount(int* left, ulong* right)
    {
      ulong limit = *right;
      return limit < (ulong) (long) *left ? (int) limit : *left;
    }

    internal static CryptoPP.ByteQueue* ForwardByteQueue(CryptoPP.ByteQueue* _Arg) => _Arg;

    internal static CryptoPP.ByteQueue* ForwardByteQueueCopy(CryptoPP.ByteQueue* _Arg) => _Arg;

    internal static CryptoPP.ByteQueue* PassThroughByteQueue(CryptoPP.ByteQueue* _Ptr) => _Ptr;

    /// <summary>
    /// Builds a copy of source in the storage at _Ptr through CopyConstructByteQueue.
    /// </summary>
    internal static void AssignByteQueueAt(
      NativeLayouts.ByteQueueAllocator* allocator,
      CryptoPP.ByteQueue* _Ptr,
      CryptoPP.ByteQueue* source)
    {
      CopyConstructByteQueue(_Ptr, source);
    }

    internal static NativeLayouts.GuEntry* ForwardGu(NativeLayouts.GuEntry* _Arg) => _Arg;

    internal static NativeLayouts.GuEntry* PassThroughGu(NativeLayouts.GuEntry* _Ptr) => _Ptr;

    /// <summary>
    /// Builds a copy of source in the storage at _Ptr through CopyConstructGuEntry.
    /// </summary>
    internal static void AssignGuAt(NativeLayouts.GuAllocator* allocator, NativeLayouts.GuEntry* _Ptr, NativeLayouts.GuEntry* source)
    {
      CopyConstructGuEntry(_Ptr, source);
    }

    internal static NativeLayouts.NodeRecord24* ForwardNodeRecord(NativeLayouts.NodeRecord24* _Val) => _Val;

    internal static void SwapUintAllocators(NativeLayouts.UintAllocator* _Left, NativeLayouts.UintAllocator* _Right)
    {
    }

    /// <summary>
    /// Exchanges the two pointers through a temporary. The data they point to is not moved.
    /// </summary>
    internal static void SwapUintPointers(uint** _Left, uint** _Right)
    {
      uint* numPtr = *_Left;
      *_Left = *_Right;
      *_Right = numPtr;
    }

    internal static NativeLayouts.MessageQueueContainer* ForwardMessageQueueContainer(NativeLayouts.MessageQueueContainer* _Val) => _Val;

    internal static void SwapMessageQueueAllocators(NativeLayouts.MessageQueueAllocator* _Left, NativeLayouts.MessageQueueAllocator* _Right)
    {
    }

    /// <summary>
    /// Exchanges the two MessageQueue pointers through a temporary. The queues themselves stay
    /// where they are.
    /// </summary>
    internal static void SwapMessageQueuePointers(CryptoPP.MessageQueue** _Left, CryptoPP.MessageQueue** _Right)
    {
      CryptoPP.MessageQueue* messageQueue = *_Left;
      *_Left = *_Right;
      *_Right = messageQueue;
    }

    internal static CryptoPP.MessageQueue* ForwardMessageQueue(CryptoPP.MessageQueue* _Arg) => _Arg;

    internal static CryptoPP.MessageQueue* ForwardMessageQueueCopy(CryptoPP.MessageQueue* _Arg) => _Arg;

    internal static CryptoPP.MessageQueue* PassThroughMessageQueue(CryptoPP.MessageQueue* _Ptr) => _Ptr;

    /// <summary>
    /// Builds a copy of source in the storage at _Ptr through CopyConstructMessageQueue.
    /// </summary>
    internal static void AssignMessageQueueAt(
      NativeLayouts.MessageQueueAllocator* allocator,
      CryptoPP.MessageQueue* _Ptr,
      CryptoPP.MessageQueue* source)
    {
      CopyConstructMessageQueue(_Ptr, source);
    }

    internal static NativeLayouts.ListHead* ForwardListHead(NativeLayouts.ListHead* _Val) => _Val;

    internal static NativeLayouts.ListHead* ForwardListHeadCopy(NativeLayouts.ListHead* _Val) => _Val;

    internal static ulong* PassThroughUlongPointer(ulong* _Ptr) => _Ptr;

    /// <summary>
    /// Copies one ulong value from source to _Ptr.
    /// </summary>
    internal static void AssignUlongAt(NativeLayouts.UlongAllocator* allocator, ulong* _Ptr, ulong* source)
    {
      *_Ptr = *source;
    }

    internal static NativeLayouts.NodeValue* ForwardNodeValue(NativeLayouts.NodeValue* _Val) => _Val;

    internal static NativeLayouts.NodeValue* ForwardNodeValueCopy(NativeLayouts.NodeValue* _Val) => _Val;

    /// <summary>
    /// The body is empty, so the node value at _Ptr keeps its bytes.
    /// </summary>
    internal static void DestroyTreeNodeValue(NativeLayouts.TreeNodeAllocator* allocator, NativeLayouts.NodeValue* _Ptr)
    {
    }

    internal static void FreeTreeNode(NativeLayouts.TreeNodeAllocator* _Al, NativeLayouts.TreeNode* _Ptr)
    {
      // The 40 bytes must match the per-node size AllocateTreeNodes multiplies by, because the free
      // is sized.
      delete(_Ptr, 40UL);
    }

    internal static NativeLayouts.UintPointerAllocator* InitUintPointerAllocator(NativeLayouts.UintPointerAllocator* self, NativeLayouts.UintAllocator* other) => self;

    internal static uint** PassThroughUintPointerRef(uint** _Val) => _Val;

    internal static void DestroyUintPointerAt(NativeLayouts.UintPointerAllocator* allocator, uint** _Ptr)
    {
    }

    /// <summary>
    /// Takes the byte distance between the two pointers and shifts it right by 3, which divides by
    /// the 8-byte pointer size. For example, 24 bytes apart gives 3. If *_Last is before *_First,
    /// the arithmetic shift yields a negative count.
    /// </summary>
    internal static long CountUintPointerRange(uint*** _First, uint*** _Last) => ((long) *_Last - (long) *_First) >> 3;

    internal static void DestroyUintPointerRange(uint** _First, uint** _Last, NativeLayouts.UintPointerAllocator* _Al)
    {
    }

    internal static NativeLayouts.DequeState* ForwardDequeState(NativeLayouts.DequeState* _Val) => _Val;

    internal static NativeLayouts.DequeState* PassThroughDequeState(NativeLayouts.DequeState* _Val) => _Val;

    internal static NativeLayouts.UlongPointerAllocator* InitUlongPointerAllocator(NativeLayouts.UlongPointerAllocator* self, NativeLayouts.UlongAllocator* other) => self;

    internal static ulong** PassThroughUlongPointerRef(ulong** _Val) => _Val;

    internal static void DestroyUlongPointerAt(NativeLayouts.UlongPointerAllocator* allocator, ulong** _Ptr)
    {
    }

    /// <summary>
    /// Same computation as CountUintPointerRange, here for ulong pointer arrays: 40 bytes apart
    /// gives 5.
    /// </summary>
    internal static long CountUlongPointerRange(ulong*** _First, ulong*** _Last) => ((long) *_Last - (long) *_First) >> 3;

    internal static void DestroyUlongPointerRange(ulong** _First, ulong** _Last, NativeLayouts.UlongPointerAllocator* _Al)
    {
    }

    internal static NativeLayouts.DequeNode* ForwardDequeNode(NativeLayouts.DequeNode* _Val) => _Val;

    internal static NativeLayouts.DequeNode* PassThroughDequeNode(NativeLayouts.DequeNode* _Val) => _Val;

    /// <summary>
    /// Returns the byte size of _Count MessageQueue slots, so 5 gives 960. Once _Count passes the
    /// same limit AllocateMessageQueueBuffer checks, it returns ulong.MaxValue instead of a wrapped
    /// product.
    /// </summary>
    internal static ulong ComputeMessageQueueBytes(ulong _Count)
    {
      ulong bytes = _Count * 192UL;
      return 96076792050570581UL >= _Count ? bytes : ulong.MaxValue;
    }

    internal static uint* ReinterpretNodeAsUint(NativeLayouts.NodeValue* _Val) => (uint*) _Val;

    internal static NativeLayouts.ContainerProxyAllocator* InitContainerProxyAllocatorFromUintAllocator(NativeLayouts.ContainerProxyAllocator* self, NativeLayouts.UintAllocator* other) => self;

    internal static void DestroyContainerProxy(NativeLayouts.ContainerProxyAllocator* allocator, NativeLayouts._Container_proxy* _Ptr)
    {
    }

    internal static void FreeContainerProxy(NativeLayouts.ContainerProxyAllocator* _Al, NativeLayouts._Container_proxy* _Ptr)
    {
      // Performs a sized free of one 16-byte proxy, matching the element size
      // AllocateContainerProxyArray multiplies by.
      delete(_Ptr, 16UL);
    }

    internal static void DestroyUintAt(NativeLayouts.UintAllocator* allocator, uint* _Ptr)
    {
    }

    internal static NativeLayouts.ContainerProxyAllocator* InitContainerProxyAllocatorFromUlongAllocator(NativeLayouts.ContainerProxyAllocator* self, NativeLayouts.UlongAllocator* other) => self;

    internal static void DestroyUlongAt(NativeLayouts.UlongAllocator* allocator, ulong* _Ptr)
    {
    }

    /// <summary>
    /// Copies one ulong from source to _Ptr, the same as AssignUlongAt.
    /// </summary>
    internal static void AssignUlongFrom(NativeLayouts.UlongAllocator* allocator, ulong* _Ptr, ulong* source)
    {
      *_Ptr = *source;
    }

    internal static NativeLayouts._Container_proxy* ForwardContainerProxy(NativeLayouts._Container_proxy* _Ptr) => _Ptr;

    /// <summary>
    /// Divides the byte distance by 192, the MessageQueue stride, so pointers 384 bytes apart give
    /// 2.
    /// </summary>
    internal static long CountMessageQueueRange(CryptoPP.MessageQueue** _First, CryptoPP.MessageQueue** _Last) => ((long) *_Last - (long) *_First) / 192L;

    internal static NativeLayouts.TreeNode** PassThroughTreeNodePointerRef(NativeLayouts.TreeNode** _Val) => _Val;

    /// <summary>
    /// Copies the node pointer held at source into the slot at _Ptr.
    /// </summary>
    internal static void AssignTreeNodePointer(NativeLayouts.TreeNodeAllocator* allocator, NativeLayouts.TreeNode** _Ptr, NativeLayouts.TreeNode** source)
    {
      *_Ptr = *source;
    }

    /// <summary>
    /// Returns self without copying anything from other.
    /// </summary>
    internal static CryptoPP.Algorithm* CopyAlgorithm(CryptoPP.Algorithm* self, CryptoPP.Algorithm* other) => self;

    /// <summary>
    /// Returns self and reads nothing from other, so self is left as it was.
    /// </summary>
    [SpecialName]
    internal static CryptoPP.Waitable* AssignWaitable(
      CryptoPP.Waitable* self,
      CryptoPP.Waitable* other)
    {
      return self;
    }

    /// <summary>
    /// Moves the stored byte pointer back by one byte in place and returns self.
    /// GetStoredPointerPrevious computes the same address without changing the stored value.
    /// </summary>
    internal static NativeLayouts.StoredPointer* DecrementStoredPointer(NativeLayouts.StoredPointer* self)
    {
      *(long*) self += -1L;
      return self;
    }

    internal static byte* GetStoredPointerPrevious(NativeLayouts.StoredPointer* self) => *(byte**) self - 1L;

    internal static void ValidateQueueEntryRange(NativeLayouts.QueueEntryContainer* self, CryptoPP.QueueEntry* first, CryptoPP.QueueEntry* last)
    {
    }

    /// <summary>
    /// Hands the range and _Dest to UninitializedCopyQueueEntries, using the container's own
    /// address as the allocator.
    /// </summary>
    internal static void MoveQueueEntryRange(
      NativeLayouts.QueueEntryContainer* self,
      CryptoPP.QueueEntry* _First,
      CryptoPP.QueueEntry* _Last,
      CryptoPP.QueueEntry* _Dest)
    {
      UninitializedCopyQueueEntries(_First, _Last, _Dest, (NativeLayouts.QueueEntryAllocator*) self);
    }

    /// <summary>
    /// This is (2^64 - 1) / 24 rounded down, the count limit for 24-byte QueueEntry elements.
    /// AllocateQueueEntryBuffer checks the same value.
    /// </summary>
    internal static ulong GetQueueEntryMaxCount(NativeLayouts.QueueEntryContainer* self) => 768614336404564650;

    internal static CryptoPP.QueueEntry* AllocateQueueEntryBuffer(NativeLayouts.QueueEntryAllocator* self, ulong _Count)
    {
      ulong sz = _Count * 24UL;
      void* heapPtr;
      if (768614336404564650UL >= _Count)
      {
        heapPtr = sz < 4096UL ? (sz != 0UL ? @new(sz) : null) : AllocateLargeBlock(sz);
      }
      else
      {
        sz = ulong.MaxValue;
        heapPtr = AllocateLargeBlock(sz);
      }
      return (CryptoPP.QueueEntry*) heapPtr;
    }

    /// <summary>
    /// Passes the container's address as the allocator and lets RelocateByteQueues move the range
    /// into _Dest.
    /// </summary>
    internal static void MoveByteQueueRange(
      NativeLayouts.ByteQueueContainer* self,
      CryptoPP.ByteQueue* _First,
      CryptoPP.ByteQueue* _Last,
      CryptoPP.ByteQueue* _Dest)
    {
      RelocateByteQueues(_First, _Last, _Dest, (NativeLayouts.ByteQueueAllocator*) self);
    }

    /// <summary>
    /// Unlike MoveByteQueueRange, this returns whatever UninitializedMoveByteQueues returns.
    /// </summary>
    internal static CryptoPP.ByteQueue* MoveByteQueueRangeReturning(
      NativeLayouts.ByteQueueContainer* self,
      CryptoPP.ByteQueue* _First,
      CryptoPP.ByteQueue* _Last,
      CryptoPP.ByteQueue* _Dest)
    {
      return UninitializedMoveByteQueues(_First, _Last, _Dest, (NativeLayouts.ByteQueueAllocator*) self);
    }

    /// <summary>
    /// This is (2^64 - 1) / 80 rounded down, the count limit for the 80-byte ByteQueue stride that
    /// GetByteQueueAt uses.
    /// </summary>
    internal static ulong GetByteQueueMaxCount(NativeLayouts.ByteQueueContainer* self) => 230584300921369395;
}
