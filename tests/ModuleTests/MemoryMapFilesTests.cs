/*
 * Loads the memory maps of TLE4971, TLE4972A32 and TLE4972 from the DaughterBoard folder beside
 * the test binaries. Each map must pass its consistency check, have 18 lines and contain the
 * blocks the sensor code looks up by name. The first two maps come from sensor constructors given
 * a null Programmer, so loading a map needs no board.
 */
using System;
using System.IO;
using HelperLibrary;
using MemoryModule;
using ProgrammerModule;
using SensorModule;
using Xunit;

namespace ModuleTests
{
    public class MemoryMapFilesTests
    {
        [Fact]
        public void SensorsLoadTheirMapsFromTheDaughterBoardFolder()
        {
            // As MainWindow does: the sensors look their maps up under DaughterBoardConfigPath.
            string dir = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DaughterBoard") + Path.DirectorySeparatorChar;
            // Set before the constructors run, since they read their maps from this path.
            TLE4971.MemConfigSearchPath = dir;
            TLE4972A32.MemConfigSearchPath = dir;
            Programmer prg = null;
            Logger log = Singleton<Logger>.Instance;

            Memory[] maps =
            {
                new TLE4971(ref prg, ref log).Eeprom,
                new TLE4972A32(ref prg, ref log).Eeprom,
                Memory.LoadMemoryConfig(dir + TLE4972.sSensorType + ".xml"),
            };
            foreach (Memory map in maps)
            {
                // ReadEEPROM returns 18 words, and burnEEPROM looks these blocks up by name.
                Assert.True(map.CheckMemoryConfig());
                Assert.Equal(18, map.MemoryContent.Count);
                foreach (string name in new[] { "EPK_BASE", "CONFIG_CRC", "OUT_MODE", "G_BASE_10", "G_TC_TQ", "G_TC_TL", "G_TC_TT", "O_BASE" })
                {
                    Assert.NotNull(map.FindBlock(name));
                }
            }
            // Each TLE4972 variant map carries its own extra G_BASE_9 block.
            Assert.NotNull(maps[1].FindBlock("G_BASE_9_4"));
            Assert.NotNull(maps[2].FindBlock("G_BASE_9_5"));
        }
    }
}
