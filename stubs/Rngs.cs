// Stand-in for the multi-stream random-number library's state and its PlantSeeds, written from
// what SelectStream needs: 256 streams, a current stream and an initialized flag.
internal unsafe partial class Module1
{
    /// <summary>The current stream, 0-255.</summary>
    internal static int currentStream;

    /// <summary>0 until PlantSeeds has run.</summary>
    internal static int streamsInitialized;

    private static readonly long[] streamSeeds = new long[256];

    /// <summary>
    /// Seeds every stream from x: stream 0 gets x reduced into 1..2^31-2, and each next stream
    /// the previous seed times a fixed jump, modulo 2^31-1, so the same x gives the same streams.
    /// The current stream is kept.
    /// </summary>
    internal static void PlantSeeds(int x)
    {
        const long Modulus = 2147483647, Jump = 22925;
        long seed = ((long)x % Modulus + Modulus) % Modulus;
        if (seed == 0)
            seed = 1;
        for (int stream = 0; stream < streamSeeds.Length; stream++)
        {
            streamSeeds[stream] = seed;
            seed = seed * Jump % Modulus;
        }
        streamsInitialized = 1;
    }
}
