// Stand-in for the Crypto++ library's types: opaque layouts of the sizes the code gives, used only
// through pointers.
using System.Runtime.InteropServices;

namespace CryptoPP
{
    /// <summary>
    /// Adler32 is an empty 16-byte block here with no members, unlike Crypto++'s Adler32, which
    /// keeps the checksum's two running sums and updates and finalizes them itself.
    /// </summary>
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct Adler32 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Algorithm { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ByteHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct BytePointerHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 80)] internal struct ByteQueue { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct ChecksumHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct ChecksumState { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CodeBuffer { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct CodeBufferHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CodeInfoAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct CodeInfoAllocatorTraits { }
    internal struct CodeLessThan { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DecoderHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Deflator
    {
        [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct EncodedMatch { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct DistanceDecoderHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct EncodedMatchAllocator { }
    internal struct FreqLessThan { }
    [StructLayout(LayoutKind.Sequential, Size = 4)] internal struct GF2_32 { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HuffmanCodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HuffmanDecoder
    {
        [StructLayout(LayoutKind.Sequential, Size = 12)] internal struct CodeInfo { }
        [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LookupEntry { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct HuffmanEncoder
    {
        [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct Code { }
    }
    [StructLayout(LayoutKind.Sequential, Size = 16)] internal struct HuffmanNode { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Inflator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct LiteralDecoderHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LookupEntryAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct LookupEntryAllocatorTraits { }
    [StructLayout(LayoutKind.Sequential, Size = 192)] internal struct MessageQueue { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NewFixedDistanceDecoder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NewFixedLiteralDecoder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct NodeAllocator { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct NodeHolder { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct QueueEntry { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Redirector { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct SequenceState { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ThreadUserTimer { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct TimerBase { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntChunk { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntHolderA { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntHolderB { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntHolderC { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntHolderD { }
    [StructLayout(LayoutKind.Sequential, Size = 8)] internal struct UIntHolderE { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct Waitable { }
    [StructLayout(LayoutKind.Sequential, Size = 24)] internal struct ZlibDecompressor { }
}
