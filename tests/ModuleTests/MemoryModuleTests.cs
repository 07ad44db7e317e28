/*
 * Exercises MemoryModule on a small two-line map of 16-bit lines: splitting lines into named
 * blocks and joining them back, and signed values. It also covers lookup by name, row parity, save
 * and reload, and rejection of bad maps. Load goes through a temp file because LoadMemoryConfig
 * takes a path.
 */
using System;
using System.IO;
using MemoryModule;
using Xunit;

namespace ModuleTests
{
    public class MemoryModuleTests
    {
        // Two lines: a 4-bit unsigned block above a signed 12-bit block, and a signed 4-bit block
        // above a locked 12-bit block.
        private const string cMap =
            "<Memory><StdLineSize>16</StdLineSize><MemoryContent>" +
            "<MemoryLine><Address>0</Address><MemLine>" +
            "<MemoryBlock><Name>A</Name><Length>4</Length><Value>0</Value><Signed>false</Signed><BlockType>Normal</BlockType></MemoryBlock>" +
            "<MemoryBlock><Name>B</Name><Length>12</Length><Value>0</Value><Signed>true</Signed><BlockType>Normal</BlockType></MemoryBlock>" +
            "</MemLine></MemoryLine>" +
            "<MemoryLine><Address>1</Address><MemLine>" +
            "<MemoryBlock><Name>C</Name><Length>4</Length><Value>0</Value><Signed>true</Signed><BlockType>Normal</BlockType></MemoryBlock>" +
            "<MemoryBlock><Name>D</Name><Length>12</Length><Value>0</Value><Signed>false</Signed><BlockType>Locked</BlockType></MemoryBlock>" +
            "</MemLine></MemoryLine>" +
            "</MemoryContent></Memory>";

        /// <summary>
        /// The file is deleted in finally, so a load that throws leaves nothing behind.
        /// </summary>
        private static Memory Load(string xml)
        {
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            File.WriteAllText(file, xml);
            try { return Memory.LoadMemoryConfig(file); }
            finally { File.Delete(file); }
        }

        [Fact]
        public void LinesRoundTripThroughTheirBlocks()
        {
            Memory mem = Load(cMap);
            Assert.True(mem.CheckMemoryConfig());

            // Blocks fill from the top bits down: 0x1234 puts 0x1 in the 4-bit A and 0x234 in the
            // 12-bit B.
            mem.SetMemoryLine(0, 0x1234);
            bool found = false;
            Assert.Equal(0x1, mem.ReadValue("A", ref found));
            Assert.True(found);
            Assert.Equal(0x234, mem.ReadValue("B", ref found));

            // A negative value in the signed lower block stays inside its 12 bits.
            mem.SetMemoryLine(0, 0x5FFE);
            // 0xFFE read as signed 12 bits is 0xFFE - 0x1000 = -2, and rebuilding the line gives
            // 0x5FFE again, so the sign does not spread into A.
            Assert.Equal(-2, mem.FindBlock("B").Value);
            Assert.Equal(0x5FFEu, mem.GetMemoryLine(0));

            mem.SetMemoryLine(1, 0xF00F);
            // C holds 0xF, which as signed 4 bits is -1, while the locked D keeps 0x00F.
            Assert.Equal(-1, mem.FindBlock("C").Value);
            Assert.Equal(0xF00Fu, mem.GetMemoryLine(1));
        }

        [Fact]
        public void BlocksAreFoundWrittenAndReadByName()
        {
            Memory mem = Load(cMap);
            Assert.True(mem.WriteValue("A", 0x9));
            Assert.True(mem.WriteValue("B", 0x0AB));
            // A = 0x9 and B = 0x0AB join into 0x90AB.
            Assert.Equal(0x90ABu, mem.GetMemoryLine(0));
            Assert.Equal(MemoryBlock.eBlockType.Locked, mem.FindBlock("D").BlockType);

            // found starts true so the assert shows a miss clears it; for an unknown name reads
            // return 0, writes return false and FindBlock returns null.
            bool found = true;
            Assert.Equal(0, mem.ReadValue("NOPE", ref found));
            Assert.False(found);
            Assert.False(mem.WriteValue("NOPE", 1));
            Assert.Null(mem.FindBlock("NOPE"));
        }

        [Fact]
        public void RowParityAloneKeepsEveryLinesData()
        {
            Memory mem = Load(cMap);
            mem.SetMemoryLine(0, 0x1234);
            mem.SetMemoryLine(1, 0x5678);
            MemoryParityCalc parity = new MemoryParityCalc(MemoryParityCalc.ParityCalc.RowParity);
            parity.CalcParity(ref mem);
            // Masking with 0xFFFE ignores bit 0, so only the upper 15 bits must survive the parity
            // pass.
            Assert.Equal(0x1234u, mem.GetMemoryLine(0) & 0xFFFE);
            Assert.Equal(0x5678u, mem.GetMemoryLine(1) & 0xFFFE);
            Assert.True(parity.CheckParity(mem));
        }

        [Fact]
        public void SavedMemoryKeepsItsLineSize()
        {
            // A line size of 8 bits matches the 3 + 5 bit blocks, and that size must survive a
            // save and reload.
            Memory mem = new Memory(8);
            MemoryLine line = new MemoryLine();
            line.MemLine.Add(new MemoryBlock("E", 3));
            line.MemLine.Add(new MemoryBlock("F", 5));
            mem.MemoryContent.Add(line);
            string file = Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml");
            try
            {
                mem.SaveMemoryConfig(file);
                Memory read = Memory.LoadMemoryConfig(file);
                Assert.Equal(8u, read.LineBitSize);
                Assert.True(read.CheckMemoryConfig());
            }
            finally { File.Delete(file); }
        }

        [Fact]
        public void MisalignedMapAndMissingFileAreRejected()
        {
            // Replace changes both 12-bit blocks to 11, so each line sums to 15 bits instead of 16
            // and the check fails.
            Assert.False(Load(cMap.Replace("<Length>12</Length>", "<Length>11</Length>")).CheckMemoryConfig());
            // A fresh GUID name points at no file, so the load must throw.
            Assert.ThrowsAny<Exception>(() => Memory.LoadMemoryConfig(Path.Combine(Path.GetTempPath(), Guid.NewGuid() + ".xml")));
        }
    }
}
