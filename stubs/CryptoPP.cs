// Stand-in for the Crypto++ members the deflate/inflate code calls: the allocators' size checks and
// reallocation, the secure wipes, the timer's elapsed time and two fixed block destructors.
using System;
using System.Diagnostics;
using System.Threading;

internal unsafe partial class Module1
{
    /// <summary>
    /// AllocatorBase&lt;T&gt;::CheckSize: n elements of elementSize bytes must fit in 64 bits. The
    /// limits are the same as the max-size helpers' (ulong.MaxValue / elementSize).
    /// </summary>
    private static void CheckAllocatorSize(ulong n, ulong elementSize)
    {
        if (n > ulong.MaxValue / elementSize)
            throw new ArgumentException("AllocatorBase: requested size would cause integer overflow");
    }

    internal static void CheckEncodedMatchAllocatorSize(ulong n) => CheckAllocatorSize(n, 4);

    internal static void CheckCodeAllocatorSize(ulong n) => CheckAllocatorSize(n, 8);

    internal static void CheckHuffmanNodeAllocatorSize(ulong n) => CheckAllocatorSize(n, 16);

    internal static void CheckLookupEntryAllocatorSize(ulong n) => CheckAllocatorSize(n, 24);

    internal static void CheckCodeInfoAllocatorSize(ulong n) => CheckAllocatorSize(n, 12);

    /// <summary>
    /// StandardReallocate for 4-byte EncodedMatches: with preserve, the kept part is copied into
    /// the new block before the old one is wiped and freed.
    /// </summary>
    internal static CryptoPP.Deflator.EncodedMatch* StandardReallocateEncodedMatches(CryptoPP.EncodedMatchAllocator* self, CryptoPP.Deflator.EncodedMatch* p, ulong oldSize, ulong newSize, bool preserve)
    {
        if (oldSize == newSize)
            return p;
        if (!preserve)
        {
            DeallocateEncodedMatches(self, p, oldSize);
            return AllocateEncodedMatches(self, newSize, null);
        }
        CryptoPP.Deflator.EncodedMatch* q = AllocateEncodedMatches(self, newSize, null);
        Buffer.MemoryCopy(p, q, newSize * 4, Math.Min(oldSize, newSize) * 4);
        DeallocateEncodedMatches(self, p, oldSize);
        return q;
    }

    /// <summary>
    /// The same StandardReallocate for 8-byte Codes.
    /// </summary>
    internal static CryptoPP.HuffmanEncoder.Code* StandardReallocateCodes(CryptoPP.HuffmanCodeAllocator* self, CryptoPP.HuffmanEncoder.Code* p, ulong oldSize, ulong newSize, bool preserve)
    {
        if (oldSize == newSize)
            return p;
        if (!preserve)
        {
            DeallocateCodes(self, p, oldSize);
            return AllocateCodes(self, newSize, null);
        }
        CryptoPP.HuffmanEncoder.Code* q = AllocateCodes(self, newSize, null);
        Buffer.MemoryCopy(p, q, newSize * 8, Math.Min(oldSize, newSize) * 8);
        DeallocateCodes(self, p, oldSize);
        return q;
    }

    // SecureWipeBuffer: volatile stores, so the zeroing of a block about to be freed is kept.
    internal static void SecureWipeBuffer(uint* buf, ulong n)
    {
        for (ulong i = 0; i < n; i++)
            Volatile.Write(ref buf[i], 0u);
    }

    internal static void SecureWipeBuffer(ulong* buf, ulong n)
    {
        for (ulong i = 0; i < n; i++)
            Volatile.Write(ref buf[i], 0ul);
    }

    /// <summary>
    /// Elapsed time since the timer first ran. Stand-in layout of the 24-byte timer: unit int @8
    /// (0 seconds, 1 milliseconds, 2 microseconds, 3 nanoseconds), started flag @12, start
    /// Stopwatch timestamp @16.
    /// </summary>
    internal static double ElapsedTimeAsDouble(CryptoPP.TimerBase* self)
    {
        byte* timer = (byte*)self;
        long now = Stopwatch.GetTimestamp();
        if (timer[12] == 0)
        {
            *(long*)(timer + 16) = now;
            timer[12] = 1;
        }
        double seconds = (double)(now - *(long*)(timer + 16)) / Stopwatch.Frequency;
        return seconds * Math.Pow(1000, *(int*)(timer + 8));
    }

    /// <summary>
    /// Destructor of the code block holder. Stand-in layout: {ulong* words @0, ulong count @8}, a
    /// block from UnalignedAllocate that is wiped before it is freed.
    /// </summary>
    internal static void DestructCodeBuffer(CryptoPP.CodeBuffer* self)
    {
        ulong* words = *(ulong**)self;
        SecureWipeBuffer(words, *((ulong*)self + 1));
        UnalignedDeallocate(words);
        *(ulong**)self = null;
        *((ulong*)self + 1) = 0;
    }

    // The checksum state is one inline 32-bit word: wiping it is all its destructor does.
    internal static void DestructChecksumState(CryptoPP.ChecksumState* self) => SecureWipeBuffer((uint*)self, 1);
}
