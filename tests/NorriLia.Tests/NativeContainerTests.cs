/*
 * Calls Module1's native helpers directly on memory laid out by hand: an int block allocator, a
 * vector of Camera pointers, an int sort and search, and a map insert with a lower-bound lookup.
 * Each test writes the raw words a helper works on with stackalloc or Module1.@new, then reads
 * words back to check sizes, order and links. The offsets used here therefore pin the layouts the
 * helpers are tested against.
 */
using System;
using System.Collections.Generic;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>
    /// The native allocation size rule and the standard-container pieces the program's vectors,
    /// sorted lists and maps rest on.
    /// </summary>
    public unsafe class NativeContainerTests
    {
        [Fact]
        public void AllocateIntArray_OverLimitCountThrowsInsteadOfAShortBlock()
        {
            // A count of zero returns null instead of a block.
            Assert.True(Module1.AllocateIntArray(null, 0) == null);
            // 1024 ints are 4096 bytes, the first size that takes the large-block path.
            int* block = Module1.AllocateIntArray(null, 1024);
            block[0] = 1;
            block[1023] = 2;
            // delete receives the byte size, 1024 times 4, matching the request AllocateIntArray
            // made.
            Module1.delete(block, 4096);
            // 2^62 ints would wrap to 0 bytes; the helper asks for ulong.MaxValue, which must throw.
            Assert.Throws<OutOfMemoryException>(() => { Module1.AllocateIntArray(null, 4611686018427387904UL); });
        }

        [Fact]
        public void AppendCamera_GrowsByHalfKeepsEveryCameraAndResetFreesIt()
        {
            // v[0] is the start of the storage and v[2] its end, so capacity is (v[2] - v[0]) / 8
            // with one 8-byte pointer per slot; all zero means an empty vector.
            long* v = stackalloc long[3] { 0, 0, 0 };
            var vector = (NativeLayouts.CameraVectorBase*) v;
            var capacities = new List<long>();
            for (long i = 1; i <= 7; i++)
            {
                // Stand-in addresses: the vector stores them and never follows them.
                var camera = (Camera*) (i * 32);
                // AppendCamera is given the address of the local pointer and stores that pointer's
                // value in the next slot.
                Module1.AppendCamera(vector, &camera);
                capacities.Add((v[2] - v[0]) / 8);
            }
            // Growth adds half the old capacity, and at least enough for the new item: 1, 2, 3, 4,
            // then 4 + 2 = 6, which also holds the sixth camera, then 6 + 3 = 9.
            Assert.Equal(new long[] { 1, 2, 3, 4, 6, 6, 9 }, capacities);
            for (ulong i = 0; i < 7; i++)
                Assert.Equal((long) (i + 1) * 32, (long) *Module1.GetCameraSlot(vector, i));
            Module1.ResetCameraVector(vector);
            // Reset frees the storage and puts all three words back to zero.
            Assert.Equal(new long[] { 0, 0, 0 }, new[] { v[0], v[1], v[2] });
        }

        [Fact]
        public void SortIntRange_SortsSignedAndContainsValueFindsOnlyPresentValues()
        {
            int* values = stackalloc int[] { 5, -3, 9, 0, -3 };
            NativeLayouts.IntIterator first, last;
            *(int**) &first = values;
            *(int**) &last = values + 5;
            Module1.SortIntRange(first, last);
            Assert.Equal(new[] { -3, -3, 0, 5, 9 }, new[] { values[0], values[1], values[2], values[3], values[4] });
            // The probes include -4 and 10, which lie outside the sorted range, and 4, which falls
            // between 0 and 5, so only exact matches may count.
            foreach (var (probe, present) in new[] { (-3, true), (9, true), (-4, false), (4, false), (10, false) })
            {
                int value = probe;
                Assert.Equal(present, Module1.ContainsValue(first, last, &value));
            }
        }

        [Fact]
        public void InsertMapEntry_KeepsKeysUniqueAndLowerBoundFindsTheNextKey()
        {
            // The map's head is its nil node: linked to itself and marked isnil.
            byte* head = (byte*) Module1.@new(40);
            *(byte**) head = *(byte**) (head + 8) = *(byte**) (head + 16) = head;
            head[24] = head[25] = 1;
            // The tree header holds the head node pointer followed by the element count, which
            // starts at 0.
            long* tree = stackalloc long[2] { (long) head, 0 };
            var map = (NativeLayouts.TreeHead*) tree;
            long* built = stackalloc long[2];
            uint* pair = stackalloc uint[2];
            foreach (var (key, value, inserted) in new[] { (7u, 70u, true), (3u, 30u, true), (9u, 90u, true), (7u, 99u, false) })
            {
                pair[0] = key;
                pair[1] = value;
                // built receives the result: the node pointer in its first word and an inserted
                // flag in byte 8.
                Module1.InsertMapEntry(map, (NativeLayouts.NodeBuilder*) built, (NativeLayouts.NodeValue*) pair);
                Assert.Equal(inserted, ((byte*) built)[8] != 0);
                // The key sits at offset 28 of a node; for the duplicate 7 the existing node comes
                // back, and the later read of 70 at offset 32 shows its value was kept.
                Assert.Equal(key, *(uint*) ((byte*) built[0] + 28));
            }
            // Four inserts leave three entries, because the second 7 was refused.
            Assert.Equal(3L, tree[1]);

            NativeLayouts.NodeIterator found;
            uint wanted = 5;
            // The lower bound of 5 is the first key not less than 5, which is 7.
            Module1.LowerBoundNodeIterator(map, &found, &wanted);
            byte* node = *(byte**) &found;
            Assert.Equal(7u, *(uint*) (node + 28));
            Assert.Equal(70u, *(uint*) (node + 32));
            wanted = 10;
            Module1.LowerBoundNodeIterator(map, &found, &wanted);
            // For a key past the largest one, the result is the head node, which serves as the
            // map's end.
            Assert.True(*(byte**) &found == head);
        }
    }
}
