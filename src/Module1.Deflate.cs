internal unsafe partial class Module1
{
    /// <summary>
    /// Each iterator keeps a raw byte address in its first 8 bytes. The difference of those
    /// addresses is therefore the number of bytes between them: addresses 1016 and 1000 give 16. A
    /// _Right that lies past self gives a negative result.
    /// </summary>
    internal static long ByteDifference(stdext.ByteIterator* self, stdext.ByteIterator* _Right)
    {
        return (*(long*)(self) - *(long*)(_Right));
    }

    /// <summary>
    /// Moves the iterator in place by _Off bytes, and a negative _Off moves it back. The same
    /// iterator is returned so that calls can be chained.
    /// </summary>
    internal static stdext.ByteIterator* ByteAdvance(stdext.ByteIterator* self, long _Off)
    {
        *(long*)(self) = (*(long*)(self) + _Off);
        return self;
    }

    internal static CryptoPP.EncodedMatchAllocator* ToAllocatorPointer(CryptoPP.EncodedMatchAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// Reallocation is forwarded unchanged, including the preserve flag, together with this
    /// allocator.
    /// </summary>
    internal static CryptoPP.Deflator.EncodedMatch* ReallocateEncodedMatches(CryptoPP.EncodedMatchAllocator* self, CryptoPP.Deflator.EncodedMatch* p,
        ulong oldSize, ulong newSize, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool preserve)
    {
        return StandardReallocateEncodedMatches(self, p, oldSize, newSize, preserve);
    }

    /// <summary>
    /// The buffer helper runs while the block is still allocated, and only then does UnalignedDeallocate release
    /// it. Swapping the two calls would hand a released block to the helper.
    /// </summary>
    internal static void DeallocateEncodedMatches(CryptoPP.EncodedMatchAllocator* self, void* p, ulong n)
    {
        // Wiping n uints covers exactly the n * 4 bytes that AllocateEncodedMatches reserved. So n
        // must be the count given at allocation.
        SecureWipeEncodedMatches((CryptoPP.Deflator.EncodedMatch*)p, n);
        UnalignedDeallocate(p);
    }

    /// <summary>
    /// CheckEncodedMatchAllocatorSize sees every n, zero included, before the zero check. An n of zero returns null without
    /// allocating. Otherwise the block is n * 4 bytes, one 4-byte EncodedMatch each.
    /// </summary>
    internal static CryptoPP.Deflator.EncodedMatch* AllocateEncodedMatches(CryptoPP.EncodedMatchAllocator* self, ulong n, void* hint)
    {
        CheckEncodedMatchAllocatorSize(n);
        if ((n == 0))
        {
            return null;
        }
        return ((CryptoPP.Deflator.EncodedMatch*)(UnalignedAllocate((n * 4))));
    }

    internal static CryptoPP.HuffmanCodeAllocator* ToCodeAllocatorPointer(CryptoPP.HuffmanCodeAllocator* self)
    {
        return self;
    }

    internal static CryptoPP.HuffmanEncoder.Code* ReallocateCodes(CryptoPP.HuffmanCodeAllocator* self, CryptoPP.HuffmanEncoder.Code* p,
        ulong oldSize, ulong newSize, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)] bool preserve)
    {
        return StandardReallocateCodes(self, p, oldSize, newSize, preserve);
    }

    /// <summary>
    /// Uses the same wipe-then-release order as DeallocateEncodedMatches. SecureWipeCodes clears n
    /// ulongs, which is the n * 8 bytes that AllocateCodes reserves for n codes.
    /// </summary>
    internal static void DeallocateCodes(CryptoPP.HuffmanCodeAllocator* self, void* p, ulong n)
    {
        SecureWipeCodes((CryptoPP.HuffmanEncoder.Code*)p, n);
        UnalignedDeallocate(p);
    }

    /// <summary>
    /// Passes n to CheckCodeAllocatorSize before anything else. An n of zero then returns null
    /// without allocating. Otherwise each Code takes 8 bytes, so 10 codes take 80 bytes.
    /// </summary>
    internal static CryptoPP.HuffmanEncoder.Code* AllocateCodes(CryptoPP.HuffmanCodeAllocator* self, ulong n, void* hint)
    {
        CheckCodeAllocatorSize(n);
        if ((n == 0))
        {
            return null;
        }
        return ((CryptoPP.HuffmanEncoder.Code*)(UnalignedAllocate((n * 8))));
    }

    /// <summary>
    /// Each ToUIntPointer overload reinterprets the holder's own storage as a uint. Nothing is
    /// copied, so writes through the result change the holder itself.
    /// </summary>
    internal static uint* ToUIntPointer(CryptoPP.UIntHolderA* self)
    {
        return ((uint*)(self));
    }

    internal static uint* ToUIntPointer(CryptoPP.UIntHolderB* self)
    {
        return ((uint*)(self));
    }

    internal static uint* ToUIntPointer(CryptoPP.UIntHolderC* self)
    {
        return ((uint*)(self));
    }

    /// <summary>
    /// The holder's address is returned as the address of a HuffmanNode, so the node lives at the
    /// start of the holder.
    /// </summary>
    internal static CryptoPP.HuffmanNode* ToHuffmanNodePointer(CryptoPP.NodeHolder* self)
    {
        return ((CryptoPP.HuffmanNode*)(self));
    }

    /// <summary>
    /// Wipes before release. SecureWipeHuffmanNodes clears 2 ulongs per node, which matches the 16
    /// bytes per node that AllocateHuffmanNodes reserves.
    /// </summary>
    internal static void DeallocateHuffmanNodes(CryptoPP.NodeAllocator* self, void* p, ulong n)
    {
        SecureWipeHuffmanNodes((CryptoPP.HuffmanNode*)p, n);
        UnalignedDeallocate(p);
    }

    internal static uint* ToUIntPointer(CryptoPP.UIntHolderD* self)
    {
        return ((uint*)(self));
    }

    internal static uint* ToUIntPointer(CryptoPP.UIntHolderE* self)
    {
        return ((uint*)(self));
    }

    internal static CryptoPP.NodeAllocator* ToNodeAllocatorPointer(CryptoPP.NodeAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// CheckHuffmanNodeAllocatorSize sees n first, and an n of zero returns null. Otherwise each
    /// node takes 16 bytes, so 4 nodes take 64 bytes. HuffmanNodeAlignment reports 8 for the same
    /// type.
    /// </summary>
    internal static CryptoPP.HuffmanNode* AllocateHuffmanNodes(CryptoPP.NodeAllocator* self, ulong n, void* hint)
    {
        CheckHuffmanNodeAllocatorSize(n);
        if ((n == 0))
        {
            return null;
        }
        return ((CryptoPP.HuffmanNode*)(UnalignedAllocate((n * 16))));
    }

    internal static void VerifyUShortRange(ushort** _First, ushort** _Last)
    {
    }

    /// <summary>
    /// A fresh default ComparisonTag is made here, so callers pass only the range and
    /// MaxElementUInt does the search.
    /// </summary>
    internal static uint* FindMaxUInt(uint* _First, uint* _Last)
    {
        NativeLayouts.ComparisonTag tag = new NativeLayouts.ComparisonTag();
        return MaxElementUInt(_First, _Last, tag);
    }

    /// <summary>
    /// Both operands are widened to uint before the compare, so nothing wraps. 10 minus 3 gives 7,
    /// while 3 minus 10 and 5 minus 5 both give 0, because only a strictly larger current is
    /// subtracted from. The result never exceeds current, so the cast back to ushort keeps every
    /// bit.
    /// </summary>
    internal static ushort SaturatingSubtractUShort(ushort* value, uint* amount)
    {
        ushort current = *(value);
        // An amount such as 0xFFFFFFFF (an int -1) clamps the result to 0.
        uint subtrahend = *amount;
        uint result;
        if ((current > subtrahend))
            result = ((uint)current - subtrahend);
        else
            result = 0u;

        return ((ushort)(result));
    }

    /// <summary>
    /// Stores the raw address in the iterator's first 8 bytes. GetBytePointer and GetByteCursor
    /// read it back from that same slot.
    /// </summary>
    internal static stdext.ByteIterator* SetByteIterator(stdext.ByteIterator* self, byte* _It)
    {
        *(long*)(self) = (long)_It;
        return self;
    }

    /// <summary>
    /// A fresh ByteEqualityComparer is made for each call. BytesEqual, which takes that comparer
    /// type, compares the two pointed-to bytes. self is handed to MismatchBytes and then returned
    /// as the same pointer, so the caller's own storage carries the pair.
    /// </summary>
    internal static NativeLayouts.ByteRangeResult* FindByteMismatch(NativeLayouts.ByteRangeResult* self, stdext.ByteIterator _First1, stdext.ByteIterator _Last1, stdext.ByteIterator _First2)
    {
        NativeLayouts.ByteEqualityComparer comparer = new NativeLayouts.ByteEqualityComparer();
        MismatchBytes(self, _First1, _Last1, _First2, comparer);
        return self;
    }

    /// <summary>
    /// As in FindMaxUInt, a default ComparisonTag is supplied here so the caller passes only the
    /// range and the value.
    /// </summary>
    internal static uint* FindUpperBoundUInt(uint* _First, uint* _Last, uint* _Val)
    {
        NativeLayouts.ComparisonTag tag = new NativeLayouts.ComparisonTag();
        return UpperBoundUInt(_First, _Last, _Val, tag);
    }

    /// <summary>
    /// Each HuffmanNode is 16 bytes, so n nodes are wiped as n * 2 ulongs. For 3 nodes that is 6
    /// ulongs, 48 bytes.
    /// </summary>
    internal static void SecureWipeHuffmanNodes(CryptoPP.HuffmanNode* buf, ulong n)
    {
        SecureWipeBuffer(((ulong*)(buf)), (n * 2));
    }

    /// <summary>
    /// Each 4-byte EncodedMatch is one uint, so n is passed through as the count.
    /// </summary>
    internal static void SecureWipeEncodedMatches(CryptoPP.Deflator.EncodedMatch* buf, ulong n)
    {
        SecureWipeBuffer(((uint*)(buf)), n);
    }

    /// <summary>
    /// Each 8-byte Code is one ulong, so n is passed through as the count.
    /// </summary>
    internal static void SecureWipeCodes(CryptoPP.HuffmanEncoder.Code* buf, ulong n)
    {
        SecureWipeBuffer(((ulong*)(buf)), n);
    }

    /// <summary>
    /// Steps back by 4 bytes, one uint, in place. PreviousUIntIterator computes the same address
    /// without moving the iterator.
    /// </summary>
    internal static NativeLayouts.UIntIterator* DecrementUIntIterator(NativeLayouts.UIntIterator* self)
    {
        *(long*)(self) = *(long*)(self) - 4;
        return self;
    }

    /// <summary>
    /// Reads the address of the element before the iterator and leaves the iterator where it is. An
    /// iterator at 1000 yields 996.
    /// </summary>
    internal static uint* PreviousUIntIterator(NativeLayouts.UIntIterator* self)
    {
        return (uint*)(*(long*)(self) - 4);
    }

    internal static stdext.ByteIterator* SetByteIteratorFromSource(stdext.ByteIterator* self, byte* _Src)
    {
        *(long*)(self) = (long)_Src;
        return self;
    }

    /// <summary>
    /// Compares the two pointed-to values. The comparer holds no state and is not read.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool UIntEqual(NativeLayouts.UIntEqualityComparer* self, uint* _Left, uint* _Right)
    {
        return (*_Left == *_Right);
    }

    internal static void VerifyUShortRangeTagged(ushort** first, ushort** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static void VerifyNodeRange(CryptoPP.HuffmanNode** _First, CryptoPP.HuffmanNode** _Last)
    {
    }

    internal static CryptoPP.HuffmanNode* ToNodePointer(CryptoPP.HuffmanNode* _Ptr)
    {
        return _Ptr;
    }

    internal static CryptoPP.FreqLessThan IdentityComparer(CryptoPP.FreqLessThan _Val)
    {
        return _Val;
    }

    /// <summary>
    /// The slot that _It points to is overwritten with the node address.
    /// </summary>
    internal static void SetNodeIterator(CryptoPP.HuffmanNode** _It, CryptoPP.HuffmanNode* _UIt)
    {
        *(long*)(_It) = (long)_UIt;
    }

    /// <summary>
    /// GetBytePointer and GetByteCursor both read the first 8 bytes of the iterator as the byte
    /// address.
    /// </summary>
    internal static byte* GetBytePointer(stdext.ByteIterator* _It)
    {
        return (byte*)(*(long*)(_It));
    }

    internal static byte* GetByteCursor(stdext.ByteIterator* self)
    {
        return (byte*)(*(long*)(self));
    }

    /// <summary>
    /// Both byte pointers are read from their slots and subtracted, so the byte count equals the
    /// element count. ByteRangeDistanceTagged computes the same value and ignores its tag.
    /// </summary>
    internal static long ByteRangeDistance(byte** _First, byte** _Last)
    {
        return (*(long*)(_Last) - *(long*)(_First));
    }

    /// <summary>
    /// The offset is not used, and the stored address is returned as it is.
    /// </summary>
    internal static byte* UnwrapBytePointerWithCount(stdext.ByteIterator* _It, long offset)
    {
        return (byte*)(*(long*)(_It));
    }

    internal static void VerifyUIntIteratorRange(NativeLayouts.UIntIterator* _First, NativeLayouts.UIntIterator* _Last)
    {
    }

    internal static NativeLayouts.UIntIterator* ToIteratorPointer(NativeLayouts.UIntIterator* _It)
    {
        return _It;
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorsDiffer(NativeLayouts.UIntIterator* _Left, NativeLayouts.UIntIterator* _Right)
    {
        // True when the stored addresses differ.
        return (*(long*)(_Left) != *(long*)(_Right));
    }

    /// <summary>
    /// The argument is not read; its type only selects this overload. Nodes report 8, while
    /// EncodedMatchAlignment and HuffmanCodeAlignment report 1.
    /// </summary>
    internal static uint HuffmanNodeAlignment(CryptoPP.HuffmanNode* dummy)
    {
        return 8u;
    }

    internal static uint EncodedMatchAlignment(CryptoPP.Deflator.EncodedMatch* dummy)
    {
        return 1u;
    }

    internal static uint HuffmanCodeAlignment(CryptoPP.HuffmanEncoder.Code* dummy)
    {
        return 1u;
    }

    internal static void VerifyNodeRangeTagged(CryptoPP.HuffmanNode** first, CryptoPP.HuffmanNode** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    /// <summary>
    /// Moves by whole nodes of 16 bytes, the size AllocateHuffmanNodes uses. An offset of -2 moves
    /// back 32 bytes. AdvanceNodeIteratorTagged does the same and ignores the tag.
    /// </summary>
    internal static void AdvanceNodeIterator(CryptoPP.HuffmanNode** _Where, long _Off)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 16));
    }

    internal static void VerifyUIntRange(uint** _First, uint** _Last)
    {
    }

    internal static uint* ToUIntIterator(uint* _Ptr)
    {
        return _Ptr;
    }

    internal static void SetUIntIterator(uint** _It, uint* _UIt)
    {
        *(long*)(_It) = (long)_UIt;
    }

    internal static void VerifyByteRange(stdext.ByteIterator* _First, stdext.ByteIterator* _Last)
    {
    }

    internal static long ByteRangeDistanceTagged(byte** _First, byte** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return (*(long*)(_Last) - *(long*)(_First));
    }

    /// <summary>
    /// Copies the address held in _UIt's slot into the iterator, so both refer to the same byte
    /// afterwards.
    /// </summary>
    internal static void AssignByteIterator(stdext.ByteIterator* _It, byte** _UIt)
    {
        *(long*)(_It) = *(long*)(_UIt);
    }

    internal static void VerifyUIntIteratorRangeTagged(NativeLayouts.UIntIterator* first, NativeLayouts.UIntIterator* last, NativeLayouts.AlgorithmTag tag)
    {
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IteratorsEqual(NativeLayouts.UIntIterator* _Left, NativeLayouts.UIntIterator* _Right)
    {
        // Equality is by stored address, not by the uint values, so iterators over separate but
        // equal data compare unequal.
        return (*(long*)(_Left) == *(long*)(_Right));
    }

    internal static void SetByteIteratorValue(stdext.ByteIterator* self, byte* _It)
    {
        *(long*)(self) = (long)_It;
    }

    internal static CryptoPP.HuffmanNode* PassThroughNode(CryptoPP.HuffmanNode* _Arg)
    {
        return _Arg;
    }

    internal static void AdvanceNodeIteratorTagged(CryptoPP.HuffmanNode** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 16));
    }

    internal static void VerifyUIntRangeTagged(uint** first, uint** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static void VerifyByteRangeTagged(stdext.ByteIterator* first, stdext.ByteIterator* last, NativeLayouts.AlgorithmTag tag)
    {
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool BytesEqual(NativeLayouts.ByteEqualityComparer* self, byte* _Left, byte* _Right)
    {
        return (*_Left == *_Right);
    }

    internal static stdext.ByteIterator* PassThroughByteIterator(stdext.ByteIterator* _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// One step is one 4-byte uint, so an offset of 3 adds 12 bytes. AdvanceUIntIteratorTagged
    /// matches this and ignores its tag.
    /// </summary>
    internal static void AdvanceUIntIterator(uint** _Where, long _Off)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 4));
    }

    internal static CryptoPP.HuffmanNode** PassThroughNodeIterator(CryptoPP.HuffmanNode** _Arg)
    {
        return _Arg;
    }

    internal static NativeLayouts._Really_trivial_ptr_iterator_tag* NodeIteratorCategory(NativeLayouts._Really_trivial_ptr_iterator_tag* self, CryptoPP.HuffmanNode** first, CryptoPP.HuffmanNode** last)
    {
        return self;
    }

    internal static byte** PassThroughByteIteratorPtr(byte** _Arg)
    {
        return _Arg;
    }

    internal static void AdvanceUIntIteratorTagged(uint** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 4));
    }

    /// <summary>
    /// Reads the first 32-bit field of each CodeInfo and compares it as unsigned. A field with its
    /// top bit set therefore sorts after every smaller value rather than before them as a signed
    /// compare would. CodeInfoLessThanTagged applies the same rule.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CodeInfoLessThan(CryptoPP.HuffmanDecoder.CodeInfo* self, CryptoPP.HuffmanDecoder.CodeInfo* rhs)
    {
        return ((uint)(*(int*)(self)) < (uint)(*(int*)(rhs)));
    }

    /// <summary>
    /// The Inflator reports a header size of 0 and a trailer size of 0. GetZlibHeaderSize and
    /// GetZlibTrailerSize report nonzero sizes for ZlibDecompressor.
    /// </summary>
    internal static uint GetInflatorHeaderSize(CryptoPP.Inflator* self)
    {
        return 0u;
    }

    internal static void ProcessInflatorHeader(CryptoPP.Inflator* self)
    {
    }

    internal static uint GetInflatorTrailerSize(CryptoPP.Inflator* self)
    {
        return 0u;
    }

    internal static void ProcessInflatorTrailer(CryptoPP.Inflator* self)
    {
    }

    /// <summary>
    /// Compares a plain uint against a CodeInfo's first field, read as unsigned like
    /// CodeInfoLessThan does. A search can therefore compare a bare value without building a
    /// CodeInfo.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CodeLessThanValue(CryptoPP.CodeLessThan* self, uint lhs, CryptoPP.HuffmanDecoder.CodeInfo* rhs)
    {
        return (lhs < (uint)(*(int*)(rhs)));
    }

    /// <summary>
    /// Moves a codeBits-wide code to the top of a 32-bit word. Code 5 (binary 101) with codeBits 3
    /// shifts left by 29, giving 0xA0000000. C# masks a uint shift count to 5 bits, so a codeBits
    /// of 0 gives a shift of 32, taken as 0, and the code comes back unchanged.
    /// </summary>
    internal static uint LeftAlignCode(uint code, uint codeBits)
    {
        return (code << (32 - (int)(codeBits)));
    }

    /// <summary>
    /// The holder's storage begins with the CodeBuffer. Casting the same address lets
    /// DestructCodeBuffer tear the buffer down in place.
    /// </summary>
    internal static void ResetCodeBuffer(CryptoPP.CodeBufferHolder* self)
    {
        DestructCodeBuffer((CryptoPP.CodeBuffer*)self);
    }

    /// <summary>
    /// The factory argument is not used, and the holder comes back as given.
    /// PassThroughLiteralFactory behaves the same way.
    /// </summary>
    internal static CryptoPP.DistanceDecoderHolder* PassThroughDistanceFactory(CryptoPP.DistanceDecoderHolder* self, CryptoPP.NewFixedDistanceDecoder objectFactory)
    {
        return self;
    }

    internal static CryptoPP.LiteralDecoderHolder* PassThroughLiteralFactory(CryptoPP.LiteralDecoderHolder* self, CryptoPP.NewFixedLiteralDecoder objectFactory)
    {
        return self;
    }

    /// <summary>
    /// Reads the held decoder address and zeroes the slot before returning it. After the call only
    /// the returned pointer still refers to the decoder. GetHuffmanDecoder and ReadHuffmanDecoder
    /// read the same slot without clearing it.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder* ReleaseHuffmanDecoder(NativeLayouts.DecoderPointerHolder* self)
    {
        long decoder = *(long*)(self);
        *(long*)(self) = 0;
        return (CryptoPP.HuffmanDecoder*)decoder;
    }

    internal static CryptoPP.HuffmanDecoder* GetHuffmanDecoder(NativeLayouts.DecoderPointerHolder* self)
    {
        return (CryptoPP.HuffmanDecoder*)(*(long*)(self));
    }

    /// <summary>
    /// Overwrites the slot; the address it held before is neither returned nor released here.
    /// </summary>
    internal static NativeLayouts.DecoderPointerHolder* SetHuffmanDecoder(NativeLayouts.DecoderPointerHolder* self, CryptoPP.HuffmanDecoder* _Ptr)
    {
        *(long*)(self) = (long)_Ptr;
        return self;
    }

    /// <summary>
    /// The vector's first 8 bytes hold the address of element 0, and each LookupEntry is 24 bytes.
    /// So _Pos 3 lies 72 bytes past that address.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.LookupEntry* LookupEntryAt(NativeLayouts.LookupEntryVector* self, ulong _Pos)
    {
        return (CryptoPP.HuffmanDecoder.LookupEntry*)(((long)((_Pos * 24))) + *(long*)(self));
    }

    internal static CryptoPP.HuffmanDecoder.LookupEntry* FillLookupEntriesFromProxy(std.LookupEntryFiller* self, CryptoPP.HuffmanDecoder.LookupEntry* _Dest,
        ulong _Count)
    {
        // The first 8 bytes of self hold the address of the owning vector. That vector is passed
        // where ValueConstructLookupEntries expects the allocator.
        NativeLayouts.LookupEntryVector* owner = ((NativeLayouts.LookupEntryVector*)(*(long*)(self)));
        return ValueConstructLookupEntries(_Dest, _Count, ((CryptoPP.LookupEntryAllocator*)(owner)));
    }

    /// <summary>
    /// Stores the vector's address in the first slot that FillLookupEntriesFromProxy reads back.
    /// This call must therefore come before any fill through the same proxy.
    /// </summary>
    internal static std.LookupEntryFiller* SetLookupEntryVectorProxy(std.LookupEntryFiller* self, NativeLayouts.LookupEntryVector* _This)
    {
        *(long*)(self) = (long)_This;
        return self;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* GetCodeInfoPointer(NativeLayouts.CodeInfoConstIterator* self)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(*(long*)(self));
    }

    /// <summary>
    /// Each CodeInfo is 12 bytes. So _Pos 2 lies 24 bytes past the element-0 address held in the
    /// vector's first slot.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.CodeInfo* CodeInfoAt(NativeLayouts.CodeInfoVector* self, ulong _Pos)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(((long)((_Pos * 12))) + *(long*)(self));
    }

    /// <summary>
    /// The begin iterator is a copy of the vector's first slot, which holds the address of element
    /// 0. The overload below does the same for the non-const iterator.
    /// </summary>
    internal static NativeLayouts.CodeInfoConstIterator* CodeInfoVectorBegin(NativeLayouts.CodeInfoVector* self, NativeLayouts.CodeInfoConstIterator* result)
    {
        *(long*)(result) = *(long*)(self);
        return result;
    }

    internal static NativeLayouts.CodeInfoIterator* CodeInfoVectorBegin(NativeLayouts.CodeInfoVector* self, NativeLayouts.CodeInfoIterator* result)
    {
        *(long*)(result) = *(long*)(self);
        return result;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* FillCodeInfoEntriesFromProxy(std.CodeInfoFiller* self, CryptoPP.HuffmanDecoder.CodeInfo* _Dest,
        ulong _Count)
    {
        // The first 8 bytes of self hold the address of the owning vector. That vector is passed
        // where ValueConstructCodeInfos expects the allocator.
        NativeLayouts.CodeInfoVector* owner = ((NativeLayouts.CodeInfoVector*)(*(long*)(self)));
        return ValueConstructCodeInfos(_Dest, _Count, ((CryptoPP.CodeInfoAllocator*)(owner)));
    }

    internal static std.CodeInfoFiller* SetCodeInfoVectorProxy(std.CodeInfoFiller* self, NativeLayouts.CodeInfoVector* _This)
    {
        *(long*)(self) = (long)_This;
        return self;
    }

    internal static CryptoPP.HuffmanDecoder* ReadHuffmanDecoder(NativeLayouts.DecoderPointerHolder* self)
    {
        return (CryptoPP.HuffmanDecoder*)(*(long*)(self));
    }

    /// <summary>
    /// The vector is already at hand here, so its own address is passed where
    /// ValueConstructLookupEntries expects the allocator, with no proxy read.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.LookupEntry* FillLookupEntriesFromVector(NativeLayouts.LookupEntryVector* self, CryptoPP.HuffmanDecoder.LookupEntry* _Dest,
        ulong _Count)
    {
        return ValueConstructLookupEntries(_Dest, _Count, ((CryptoPP.LookupEntryAllocator*)(self)));
    }

    /// <summary>
    /// Moves back _Off entries of 12 bytes each, so an _Off of 2 subtracts 24. A negative _Off
    /// moves the iterator forward.
    /// </summary>
    internal static NativeLayouts.CodeInfoConstIterator* RetreatCodeInfoIterator(NativeLayouts.CodeInfoConstIterator* self, long _Off)
    {
        *(long*)(self) = (*(long*)(self) + (_Off * -12));
        return self;
    }

    /// <summary>
    /// Only the element address is stored; _Pvector is not read. The non-const overload below
    /// behaves the same way.
    /// </summary>
    internal static NativeLayouts.CodeInfoConstIterator* SetCodeInfoConstIteratorFromPointer(NativeLayouts.CodeInfoConstIterator* self, CryptoPP.HuffmanDecoder.CodeInfo* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    internal static NativeLayouts.CodeInfoIterator* SetCodeInfoIteratorFromPointer(NativeLayouts.CodeInfoIterator* self, CryptoPP.HuffmanDecoder.CodeInfo* _Parg, NativeLayouts._Container_base0* _Pvector)
    {
        *(long*)(self) = (long)_Parg;
        return self;
    }

    /// <summary>
    /// As in the lookup-entry form, the vector's address stands in for the CodeInfoAllocator.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.CodeInfo* FillCodeInfoEntriesFromVector(NativeLayouts.CodeInfoVector* self, CryptoPP.HuffmanDecoder.CodeInfo* _Dest,
        ulong _Count)
    {
        return ValueConstructCodeInfos(_Dest, _Count, ((CryptoPP.CodeInfoAllocator*)(self)));
    }

    internal static byte* ToBytePointer(CryptoPP.BytePointerHolder* self)
    {
        return ((byte*)(self));
    }

    internal static uint* ToUIntPointerFromChunk(CryptoPP.UIntChunk* self)
    {
        return ((uint*)(self));
    }

    /// <summary>
    /// The forward counterpart of RetreatCodeInfoIterator, at 12 bytes per step, so an _Off of 3
    /// adds 36.
    /// </summary>
    internal static NativeLayouts.CodeInfoConstIterator* AdvanceCodeInfoIterator(NativeLayouts.CodeInfoConstIterator* self, long _Off)
    {
        *(long*)(self) = (*(long*)(self) + (_Off * 12));
        return self;
    }

    internal static void VerifyCodeInfoConstIteratorOffset(NativeLayouts.CodeInfoConstIterator* self, long _Off)
    {
    }

    /// <summary>
    /// A fresh ComparisonTag is passed on. CodeInfoLessThanTagged, which takes that tag type,
    /// orders CodeInfo by its first field read as unsigned.
    /// </summary>
    internal static void SortCodeInfoRange(NativeLayouts.CodeInfoIterator _First, NativeLayouts.CodeInfoIterator _Last)
    {
        NativeLayouts.ComparisonTag tag = new NativeLayouts.ComparisonTag();
        SortCodeInfos(_First, _Last, tag);
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* DereferenceCodeInfo(NativeLayouts.CodeInfoConstIterator* _It)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(*(long*)(_It));
    }

    /// <summary>
    /// current is widened for the compare against the 64-bit limit. The limit is narrowed only when
    /// it is below current, so the cast loses no bits. Value 300 gives 258 with limit 258 and 300
    /// with limit 1000 or 300.
    /// </summary>
    internal static ushort MinUShort(ushort* value, ulong* limit)
    {
        ushort result;
        ushort current = *(value);
        ulong bound = *limit;
        if ((bound < (uint)(current)))
            result = ((ushort)(bound));
        else
            result = current;

        return result;
    }

    internal static NativeLayouts.NativeBlock24_74* PassThroughAllocatorA(NativeLayouts.NativeBlock24_74* _Val)
    {
        return _Val;
    }

    internal static NativeLayouts.NativeBlock24_74* PassThroughAllocatorB(NativeLayouts.NativeBlock24_74* _Val)
    {
        return _Val;
    }

    /// <summary>
    /// Stores the decoder address in the holder's first 8 bytes, overwriting whatever was there.
    /// </summary>
    internal static CryptoPP.DecoderHolder* SetDecoderHolder(CryptoPP.DecoderHolder* self, CryptoPP.HuffmanDecoder* p)
    {
        *(long*)(self) = (long)p;
        return self;
    }

    internal static void OrphanLookupEntryRange(NativeLayouts.LookupEntryVector* self, CryptoPP.HuffmanDecoder.LookupEntry* first, CryptoPP.HuffmanDecoder.LookupEntry* last)
    {
    }

    /// <summary>
    /// As in FillLookupEntriesFromVector, the vector's own address is handed on as the
    /// LookupEntryAllocator.
    /// </summary>
    internal static void CopyLookupEntries(NativeLayouts.LookupEntryVector* self, CryptoPP.HuffmanDecoder.LookupEntry* _First, CryptoPP.HuffmanDecoder.LookupEntry* _Last,
        CryptoPP.HuffmanDecoder.LookupEntry* _Dest)
    {
        UninitializedCopyLookupEntries(_First, _Last, _Dest, ((CryptoPP.LookupEntryAllocator*)(self)));
    }

    internal static ulong LookupEntryMaxSize(NativeLayouts.LookupEntryVector* self)
    {
        // LookupEntryAllocatorMaxSize, LookupEntryMaxSizeTagged and LookupTraitsMaxSize return
        // this same constant, so all four must stay equal.
        return 768614336404564650u;
    }

    internal static CryptoPP.LookupEntryAllocator* PassThroughLookupAllocator(CryptoPP.LookupEntryAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// An n of zero returns null after CheckLookupEntryAllocatorSize has seen it. Otherwise each LookupEntry takes 24 bytes.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.LookupEntry* AllocateLookupEntries(CryptoPP.LookupEntryAllocator* self, ulong n, void* hint)
    {
        CheckLookupEntryAllocatorSize(n);
        if ((n == 0))
        {
            return null;
        }
        return ((CryptoPP.HuffmanDecoder.LookupEntry*)(UnalignedAllocate((n * 24))));
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* DereferenceCodeInfoPtr(NativeLayouts.CodeInfoConstIterator* self)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(*(long*)(self));
    }

    internal static void OrphanCodeInfoRange(NativeLayouts.CodeInfoVector* self, CryptoPP.HuffmanDecoder.CodeInfo* first, CryptoPP.HuffmanDecoder.CodeInfo* last)
    {
    }

    internal static void CopyCodeInfoEntries(NativeLayouts.CodeInfoVector* self, CryptoPP.HuffmanDecoder.CodeInfo* _First, CryptoPP.HuffmanDecoder.CodeInfo* _Last,
        CryptoPP.HuffmanDecoder.CodeInfo* _Dest)
    {
        UninitializedCopyCodeInfos(_First, _Last, _Dest, ((CryptoPP.CodeInfoAllocator*)(self)));
    }

    internal static ulong CodeInfoMaxSize(NativeLayouts.CodeInfoVector* self)
    {
        // CodeInfoAllocatorMaxSize, CodeInfoMaxSizeTagged and CodeInfoTraitsMaxSize return this
        // same constant, so all four must stay equal.
        return 1537228672809129301u;
    }

    internal static CryptoPP.CodeInfoAllocator* PassThroughCodeInfoAllocator(CryptoPP.CodeInfoAllocator* self)
    {
        return self;
    }

    /// <summary>
    /// An n of zero returns null after CheckCodeInfoAllocatorSize has seen it. Otherwise each CodeInfo takes 12 bytes.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.CodeInfo* AllocateCodeInfos(CryptoPP.CodeInfoAllocator* self, ulong n, void* hint)
    {
        CheckCodeInfoAllocatorSize(n);
        if ((n == 0))
        {
            return null;
        }
        return ((CryptoPP.HuffmanDecoder.CodeInfo*)(UnalignedAllocate((n * 12))));
    }

    internal static ulong LookupEntryAllocatorMaxSize(CryptoPP.LookupEntryAllocator* _Al)
    {
        return 768614336404564650u;
    }

    internal static CryptoPP.LookupEntryAllocator* CastToLookupAllocator(NativeLayouts.NativeBlock24_06* self)
    {
        return ((CryptoPP.LookupEntryAllocator*)(self));
    }

    /// <summary>
    /// The allocator tag is ignored, and the result matches CopyLookupEntries.
    /// </summary>
    internal static void CopyLookupEntriesTagged(NativeLayouts.LookupEntryVector* self, CryptoPP.HuffmanDecoder.LookupEntry* _First, CryptoPP.HuffmanDecoder.LookupEntry* _Last,
        CryptoPP.HuffmanDecoder.LookupEntry* _Dest, NativeLayouts.AllocatorTag tag)
    {
        UninitializedCopyLookupEntries(_First, _Last, _Dest, ((CryptoPP.LookupEntryAllocator*)(self)));
    }

    internal static ulong CodeInfoAllocatorMaxSize(CryptoPP.CodeInfoAllocator* _Al)
    {
        return 1537228672809129301u;
    }

    internal static CryptoPP.CodeInfoAllocator* CastToCodeInfoAllocator(NativeLayouts.NativeBlock24_05* self)
    {
        return ((CryptoPP.CodeInfoAllocator*)(self));
    }

    /// <summary>
    /// The allocator tag is ignored, and the result matches CopyCodeInfoEntries.
    /// </summary>
    internal static void CopyCodeInfoEntriesTagged(NativeLayouts.CodeInfoVector* self, CryptoPP.HuffmanDecoder.CodeInfo* _First, CryptoPP.HuffmanDecoder.CodeInfo* _Last,
        CryptoPP.HuffmanDecoder.CodeInfo* _Dest, NativeLayouts.AllocatorTag tag)
    {
        UninitializedCopyCodeInfos(_First, _Last, _Dest, ((CryptoPP.CodeInfoAllocator*)(self)));
    }

    internal static CryptoPP.LookupEntryAllocator* CastToLookupAllocatorRef(NativeLayouts.LookupEntryAllocatorRef* self)
    {
        return ((CryptoPP.LookupEntryAllocator*)(self));
    }

    internal static ulong LookupEntryMaxSizeTagged(CryptoPP.LookupEntryAllocator* _Al, NativeLayouts.AllocatorTag tag)
    {
        return 768614336404564650u;
    }

    internal static CryptoPP.CodeInfoAllocator* CastToCodeInfoAllocatorRef(NativeLayouts.CodeInfoAllocatorRef* self)
    {
        return ((CryptoPP.CodeInfoAllocator*)(self));
    }

    internal static ulong CodeInfoMaxSizeTagged(CryptoPP.CodeInfoAllocator* _Al, NativeLayouts.AllocatorTag tag)
    {
        return 1537228672809129301u;
    }

    internal static ulong LookupTraitsMaxSize(CryptoPP.LookupEntryAllocatorTraits* self)
    {
        return 768614336404564650u;
    }

    internal static ulong CodeInfoTraitsMaxSize(CryptoPP.CodeInfoAllocatorTraits* self)
    {
        return 1537228672809129301u;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* DereferenceCodeInfoIterator(NativeLayouts.CodeInfoIterator* _It)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(*(long*)(_It));
    }

    internal static void VerifyCodeInfoConstIteratorRange(NativeLayouts.CodeInfoConstIterator* _First, NativeLayouts.CodeInfoConstIterator* _Last)
    {
    }

    /// <summary>
    /// Copies the address held in _UIt's slot into the iterator, so both refer to the same
    /// CodeInfo.
    /// </summary>
    internal static void SetCodeInfoIteratorFromHandle(NativeLayouts.CodeInfoConstIterator* _It, CryptoPP.HuffmanDecoder.CodeInfo** _UIt)
    {
        *(long*)(_It) = *(long*)(_UIt);
    }

    internal static void VerifyCodeInfoPointerRange(CryptoPP.HuffmanDecoder.CodeInfo** _First, CryptoPP.HuffmanDecoder.CodeInfo** _Last)
    {
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* PassThroughCodeInfoPointer(CryptoPP.HuffmanDecoder.CodeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static void SetCodeInfoPointer(CryptoPP.HuffmanDecoder.CodeInfo** _It, CryptoPP.HuffmanDecoder.CodeInfo* _UIt)
    {
        *(long*)(_It) = (long)_UIt;
    }

    /// <summary>
    /// The address difference is divided by the 24-byte LookupEntry size, so pointers 72 bytes
    /// apart give 3. LookupEntryDistanceTagged returns the same value.
    /// </summary>
    internal static long LookupEntryCount(CryptoPP.HuffmanDecoder.LookupEntry** _First, CryptoPP.HuffmanDecoder.LookupEntry** _Last)
    {
        return ((*(long*)(_Last) - *(long*)(_First)) / 24);
    }

    /// <summary>
    /// The address difference is divided by the 12-byte CodeInfo size, so pointers 36 bytes apart
    /// give 3. CodeInfoDistanceTagged returns the same value.
    /// </summary>
    internal static long CodeInfoCount(CryptoPP.HuffmanDecoder.CodeInfo** _First, CryptoPP.HuffmanDecoder.CodeInfo** _Last)
    {
        return ((*(long*)(_Last) - *(long*)(_First)) / 12);
    }

    internal static void ResetBufferStateA(NativeLayouts.BufferStateA* self)
    {
    }

    internal static void ResetBufferStateB(NativeLayouts.BufferStateB* self)
    {
    }

    internal static void SetCodeInfoIteratorValue(NativeLayouts.CodeInfoConstIterator* self, CryptoPP.HuffmanDecoder.CodeInfo* _It)
    {
        *(long*)(self) = (long)_It;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* PassThroughCodeInfoPointerAlt(CryptoPP.HuffmanDecoder.CodeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* DereferenceCodeInfoIteratorAlt(NativeLayouts.CodeInfoIterator* self)
    {
        return (CryptoPP.HuffmanDecoder.CodeInfo*)(*(long*)(self));
    }

    internal static void VerifyCodeInfoIteratorRange(NativeLayouts.CodeInfoIterator* _First, NativeLayouts.CodeInfoIterator* _Last)
    {
    }

    internal static void VerifyCodeInfoConstIteratorRangeTagged(NativeLayouts.CodeInfoConstIterator* first, NativeLayouts.CodeInfoConstIterator* last, NativeLayouts.AlgorithmTag tag)
    {
    }

    /// <summary>
    /// Moves by whole CodeInfo entries of 12 bytes, so an offset of -1 subtracts 12.
    /// AdvanceCodeInfoPointerTagged matches this and ignores its tag.
    /// </summary>
    internal static void AdvanceCodeInfoPointer(CryptoPP.HuffmanDecoder.CodeInfo** _Where, long _Off)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 12));
    }

    internal static void VerifyCodeInfoPointerRangeTagged(CryptoPP.HuffmanDecoder.CodeInfo** first, CryptoPP.HuffmanDecoder.CodeInfo** last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static CryptoPP.HuffmanDecoder.LookupEntry* PassThroughLookupEntry(CryptoPP.HuffmanDecoder.LookupEntry* _Ptr)
    {
        return _Ptr;
    }

    internal static long LookupEntryDistanceTagged(CryptoPP.HuffmanDecoder.LookupEntry** _First, CryptoPP.HuffmanDecoder.LookupEntry** _Last,
        NativeLayouts.random_access_iterator_tag tag)
    {
        return ((*(long*)(_Last) - *(long*)(_First)) / 24);
    }

    /// <summary>
    /// The offset is not used, and the source pointer is returned unchanged.
    /// UnwrapCodeInfoPointerWithCount behaves the same way.
    /// </summary>
    internal static CryptoPP.HuffmanDecoder.LookupEntry* UnwrapLookupEntryPointerWithCount(CryptoPP.HuffmanDecoder.LookupEntry* _Src, long offset)
    {
        return _Src;
    }

    internal static NativeLayouts._Really_trivial_ptr_iterator_tag* LookupEntryIteratorCategory(NativeLayouts._Really_trivial_ptr_iterator_tag* self,
        CryptoPP.HuffmanDecoder.LookupEntry** first, CryptoPP.HuffmanDecoder.LookupEntry** last)
    {
        return self;
    }

    internal static void SetLookupEntryPointer(CryptoPP.HuffmanDecoder.LookupEntry** _It, CryptoPP.HuffmanDecoder.LookupEntry* _UIt)
    {
        *(long*)(_It) = (long)_UIt;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* PassThroughCodeInfoNode(CryptoPP.HuffmanDecoder.CodeInfo* _Ptr)
    {
        return _Ptr;
    }

    internal static long CodeInfoDistanceTagged(CryptoPP.HuffmanDecoder.CodeInfo** _First, CryptoPP.HuffmanDecoder.CodeInfo** _Last, NativeLayouts.random_access_iterator_tag tag)
    {
        return ((*(long*)(_Last) - *(long*)(_First)) / 12);
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* UnwrapCodeInfoPointerWithCount(CryptoPP.HuffmanDecoder.CodeInfo* _Src, long offset)
    {
        return _Src;
    }

    internal static NativeLayouts._Trivially_copyable_ptr_iterator_tag* CodeInfoIteratorCategory(NativeLayouts._Trivially_copyable_ptr_iterator_tag* self,
        CryptoPP.HuffmanDecoder.CodeInfo** first, CryptoPP.HuffmanDecoder.CodeInfo** last)
    {
        return self;
    }

    internal static void SetCodeInfoPointerValue(CryptoPP.HuffmanDecoder.CodeInfo** _It, CryptoPP.HuffmanDecoder.CodeInfo* _UIt)
    {
        *(long*)(_It) = (long)_UIt;
    }

    internal static CryptoPP.HuffmanDecoder.LookupEntry* PassThroughLookupEntryAlt(CryptoPP.HuffmanDecoder.LookupEntry* _Arg)
    {
        return _Arg;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* PassThroughCodeInfoAlt(CryptoPP.HuffmanDecoder.CodeInfo* _Arg)
    {
        return _Arg;
    }

    internal static void VerifyCodeInfoIteratorRangeTagged(NativeLayouts.CodeInfoIterator* first, NativeLayouts.CodeInfoIterator* last, NativeLayouts.AlgorithmTag tag)
    {
    }

    internal static void AdvanceCodeInfoPointerTagged(CryptoPP.HuffmanDecoder.CodeInfo** _Where, long _Off, NativeLayouts.random_access_iterator_tag tag)
    {
        *(long*)(_Where) = (*(long*)(_Where) + (_Off * 12));
    }

    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool CodeInfoLessThanTagged(NativeLayouts.ComparisonTag* self, CryptoPP.HuffmanDecoder.CodeInfo* _Left, CryptoPP.HuffmanDecoder.CodeInfo* _Right)
    {
        return ((uint)(*(int*)(_Left)) < (uint)(*(int*)(_Right)));
    }

    internal static CryptoPP.HuffmanDecoder.LookupEntry* PassThroughLookupEntryPtr(CryptoPP.HuffmanDecoder.LookupEntry* _Arg)
    {
        return _Arg;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo* PassThroughCodeInfoPtr(CryptoPP.HuffmanDecoder.CodeInfo* _Arg)
    {
        return _Arg;
    }

    internal static CryptoPP.HuffmanDecoder.CodeInfo** PassThroughCodeInfoHandle(CryptoPP.HuffmanDecoder.CodeInfo** _Arg)
    {
        return _Arg;
    }

    /// <summary>
    /// The 4 bytes reported here equal the trailer size that GetZlibTrailerSize reports.
    /// </summary>
    internal static uint GetAdler32Size(CryptoPP.Adler32* self)
    {
        return 4u;
    }

    internal static void ResetAdler32(CryptoPP.Adler32* self)
    {
    }

    /// <summary>
    /// The ZlibDecompressor reports a 2-byte header and a 4-byte trailer, where the plain Inflator
    /// reports 0 for both.
    /// </summary>
    internal static uint GetZlibHeaderSize(CryptoPP.ZlibDecompressor* self)
    {
        return 2u;
    }

    internal static uint GetZlibTrailerSize(CryptoPP.ZlibDecompressor* self)
    {
        return 4u;
    }

    /// <summary>
    /// Follows the same pattern as ResetCodeBuffer: the holder's storage starts with the state,
    /// which is destructed in place at the same address.
    /// </summary>
    internal static void ResetChecksumHolder(CryptoPP.ChecksumHolder* self)
    {
        DestructChecksumState((CryptoPP.ChecksumState*)self);
    }

    internal static byte* ToByteHolderPointer(CryptoPP.ByteHolder* self)
    {
        return ((byte*)(self));
    }

    /// <summary>
    /// Rounds *n down to a multiple of *m by one of two routes, chosen by whether *m is a positive
    /// power of two.
    /// </summary>
    internal static int RoundDownToMultiple(int* n, int* m)
    {
        int multiple = *(m);
        // For a power of two, the remainder is the low bits, taken with a mask. n 13 with m 8
        // gives 13 - 5 = 8, and n -5 with m 4 gives -5 - 3 = -8.
        bool isPowerOfTwo = ((multiple > 0) && (((multiple - 1) & multiple) == 0));
        if (isPowerOfTwo)
        {
            int value = *(n);
            return (value - ((multiple - 1) & value));
        }
        // Any other m goes through %, so n 13 with m 6 gives 12. C# % keeps the dividend's sign,
        // so n -5 with m 6 gives 0, toward zero rather than down. An m of zero fails the power
        // test and throws DivideByZeroException here.
        int number = *(n);
        return (number - (number % multiple));
    }

    /// <summary>
    /// A positive value with exactly one set bit becomes zero when ANDed with value - 1. 8 &amp; 7
    /// is 0, so 8 gives true; 6 &amp; 5 is 4, so 6 gives false. Zero and negative values fail the
    /// first test.
    /// </summary>
    [return: global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.U1)]
    internal static bool IsPowerOfTwo(int* n)
    {
        int value = *(n);
        return ((value > 0) && (((value - 1) & value) == 0));
    }

    /// <summary>
    /// Gives value mod alignment only when alignment is a power of two. 13 with 8 gives 5, which
    /// RoundDownToMultiple subtracts to reach 8. With alignment 6 the mask 5 gives 13 &amp; 5 = 5
    /// rather than the remainder 1.
    /// </summary>
    internal static int MaskByAlignment(int* value, int* alignment)
    {
        return ((*(alignment) - 1) & *(value));
    }

    internal static void OnListenError(ListeningSocket* self, int error)
    {
    }

    internal static void AcceptConnections(ListeningSocket* self)
    {
    }

    internal static void CloseListener(ListeningSocket* self)
    {
    }

    internal static void ResetListener(ListeningSocket* self)
    {
    }

    internal static void DisposeListener(ListeningSocket* self)
    {
    }

    /// <summary>
    /// Each element is an 8-byte ProxySocket pointer, so _Pos 4 lies 32 bytes past the element-0
    /// address held in the vector's first slot.
    /// </summary>
    internal static ProxySocket** ProxySocketAt(NativeLayouts.ProxySocketVector* self, ulong _Pos)
    {
        return (ProxySocket**)(((long)((_Pos * 8))) + *(long*)(self));
    }

    internal static void AppendProxySocket(NativeLayouts.ProxySocketVector* self, ProxySocket** _Val)
    {
        PushBackProxySocket(self, _Val);
    }

    internal static void ClearProxySockets(NativeLayouts.ProxySocketVector* self)
    {
        TidyProxySocketVector(self);
    }

    /// <summary>
    /// Only a cast: the vector base's own address is returned, read as a slot holding a
    /// ProxySocket**, and no field is loaded.
    /// </summary>
    internal static ProxySocket*** ToProxySocketPointerPtr(NativeLayouts.ProxySocketVectorBase* self)
    {
        return ((ProxySocket***)(self));
    }

    internal static ProxySocket*** ToProxySocketPointerPtrAlt(NativeLayouts.ProxySocketVectorBase* self)
    {
        return ((ProxySocket***)(self));
    }

    /// <summary>
    /// The iterator and pointer-iterator forms below reinterpret the same base address. Nothing is
    /// read or copied.
    /// </summary>
    internal static NativeLayouts.ProxySocketIterator* ToProxySocketIterator(NativeLayouts.ProxySocketVectorBase* self)
    {
        return ((NativeLayouts.ProxySocketIterator*)(self));
    }

    internal static void ResetProxySocketVectorPointer(NativeLayouts.ProxySocketVectorBase* self)
    {
    }

    internal static void OrphanProxySocketRange(NativeLayouts.ProxySocketVector* self, ProxySocket** first, ProxySocket** last)
    {
    }

    internal static void DestroyProxySocketRange(NativeLayouts.ProxySocketVector* self, ProxySocket** _First, ProxySocket** _Last)
    {
    }

    internal static NativeLayouts.ProxySocketIterator* ToProxySocketIteratorFromProxy(NativeLayouts.ProxySocketVectorProxy* self)
    {
        return ((NativeLayouts.ProxySocketIterator*)(self));
    }

    internal static NativeLayouts.ProxySocketPointerIterator* ToProxySocketPointerIterator(NativeLayouts.ProxySocketVectorBase* self)
    {
        return ((NativeLayouts.ProxySocketPointerIterator*)(self));
    }

    internal static NativeLayouts.ProxySocketPointerIterator* ToProxySocketPointerIteratorAlt(NativeLayouts.ProxySocketVectorBase* self)
    {
        return ((NativeLayouts.ProxySocketPointerIterator*)(self));
    }
}
