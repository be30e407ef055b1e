/*
 * Checks three native rules in Module1. Removing a camera from the settings renumbers the later
 * camera keys down while keeping their values, value kinds and subkeys. The chunk helpers split a
 * length into 1024-byte blocks with a shorter last block, and UIntEqual compares two uint values
 * through pointers. The removal test builds the Cameras keys by hand and reads them back after
 * RemoveCameraAt.
 */
using Microsoft.Win32;
using Xunit;

namespace NorriLia.Tests
{
    /// <summary>Rules of the native side: camera removal's renumbering, chunking, uint equality.</summary>
    public unsafe class NativeRuleTests
    {
        [Fact]
        public void RemovingAMiddleCameraMovesTheLaterOnesDown()
        {
            TestSupport.ResetSettings();
            using (RegistryKey cameras = Module1.OpenProgramKey().CreateSubKey("Cameras"))
            {
                string[] names = { "front", "yard", "garage" };
                for (int i = 0; i < 3; i++)
                {
                    using (RegistryKey camera = cameras.CreateSubKey(i.ToString()))
                    {
                        camera.SetValue("name", names[i]);
                        // record is written as a DWord holding the camera's index, so after the
                        // move the value 2 and its kind show that key 1 came from the old camera
                        // 2.
                        camera.SetValue("record", i, RegistryValueKind.DWord);
                    }
                }
                // A nested zones key under camera 2 checks that the renumbering carries subkeys
                // along too.
                using (RegistryKey zones = cameras.CreateSubKey("2\\zones"))
                {
                    zones.SetValue("grid", "1,2");
                }
            }

            Module1.RemoveCameraAt(1);

            using (RegistryKey cameras = Module1.OpenProgramKey().OpenSubKey("Cameras"))
            {
                // GetSubKeyNames is sorted before comparing so the check does not depend on
                // enumeration order; only 0 and 1 remain.
                Assert.Equal(new[] { "0", "1" }, SortedNames(cameras.GetSubKeyNames()));
                using (RegistryKey first = cameras.OpenSubKey("0"))
                using (RegistryKey moved = cameras.OpenSubKey("1"))
                using (RegistryKey zones = cameras.OpenSubKey("1\\zones"))
                {
                    Assert.Equal("front", first.GetValue("name"));
                    Assert.Equal("garage", moved.GetValue("name"));
                    Assert.Equal(2, moved.GetValue("record"));
                    Assert.Equal(RegistryValueKind.DWord, moved.GetValueKind("record"));
                    Assert.Equal("1,2", zones.GetValue("grid"));
                }
            }
        }

        [Fact]
        public void ChunksAreWhole1024ByteBlocksWithAShorterLastOne()
        {
            // The count is the length divided by 1024, rounded up: 2048 gives 2, 2049 gives 3, and
            // 0 gives 0.
            Assert.Equal(0u, Module1.ChunkCountForLength(null, 0));
            Assert.Equal(2u, Module1.ChunkCountForLength(null, 2048));
            Assert.Equal(3u, Module1.ChunkCountForLength(null, 2049));
            // The index is zero-based: chunks before the last are a full 1024 bytes, and chunk 2
            // of 2049 bytes is 2049 - 2048 = 1.
            Assert.Equal(1024u, Module1.ClampChunkLength(null, 2048, 1));
            Assert.Equal(1024u, Module1.ClampChunkLength(null, 2049, 1));
            Assert.Equal(1u, Module1.ClampChunkLength(null, 2049, 2));
        }

        [Fact]
        public void UIntEqualIsTrueOnlyForEqualValues()
        {
            uint a = 7, b = 7, c = 8;
            Assert.True(Module1.UIntEqual(null, &a, &b));
            Assert.False(Module1.UIntEqual(null, &a, &c));
        }

        private static string[] SortedNames(string[] names)
        {
            System.Array.Sort(names);
            return names;
        }
    }
}
