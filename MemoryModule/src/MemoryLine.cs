using System;
using System.Collections.Generic;
using System.Linq;

namespace MemoryModule
{
    /// <summary>
    /// Liste von Memoryblöcke
    /// </summary>
    public class MemoryLine
    {
        /// <summary>
        /// Liste von Memoryblöcke
        /// </summary>
        public List<MemoryBlock> MemLine;

        private const uint cLineBitSize = 16;

        /// <summary>
        /// Memory looks lines up by this value, not by list position.
        /// </summary>
        public uint Address;

        public MemoryLine()
        {
            MemLine = new List<MemoryBlock>();
            Address = 0;
        }
        /// <summary>
        /// Blocks are copied too, so the new line shares no block with the source.
        /// </summary>
        public MemoryLine(MemoryLine toCpy)
        {
            this.Address = toCpy.Address;
            this.MemLine = new List<MemoryBlock>();
            foreach (MemoryBlock block in toCpy.MemLine)
            {
                this.MemLine.Add(new MemoryBlock(block));
            }
        }
        public override bool Equals(object obj)
        {
            if (obj.GetType() != typeof(MemoryLine))
            {
                return false;
            }
            if (((MemoryLine)obj).Address != Address || ((MemoryLine)obj).MemLine.Count != MemLine.Count)
            {
                return false;
            }
            else
            {
                for (int i = 0; i < MemLine.Count; i++)
                {
                    if (!MemLine[i].Equals(((MemoryLine)obj).MemLine[i]))
                    {
                        return false;
                    }
                }
                return true;
            }
        }

        public override int GetHashCode()
        {
            int returnVal = 0;
            // Address is not part of the hash. Two identical blocks in one line cancel each other
            // out in the XOR.
            foreach (MemoryBlock block in this.MemLine)
            {
                returnVal ^= block.GetHashCode();
            }
            return returnVal;
        }


        /// <summary>
        /// Setzt eine Memoryline, indem die einzelnen Blöcke aufgeteilt und gesetzt wird
        /// </summary>
        /// <param name="Value">Inhalt der Memoryline</param>
        public void SetLine(UInt32 Value)
        {
            int shiftBits = 0;
            // Reversing makes the last block take the lowest bits. The list is reversed back at
            // the end, so the first block stays most significant. With blocks A(4) and B(12),
            // 0x1234 gives B = 0x234 and A = 0x1.
            MemLine.Reverse();
            foreach (MemoryBlock block in MemLine)
            {
                // Builds a mask of Length ones, e.g. Length 4 gives 0xF before it is shifted to
                // the block's offset.
                UInt32 mask = 1;
                for (int i = 0; i < block.Length - 1; i++)
                {
                    mask = mask << 1;
                    mask = mask + 1;
                }
                mask = mask << shiftBits;
                block.Value = (int)((Value & mask)>>shiftBits);
                if (block.Signed == true)
                {
                    // Sign extension: the shift left puts the block's top bit at bit 31, and the
                    // arithmetic shift right copies it down. For Length 4, 0xF becomes -1.
                    int MembValue = block.Value << (32 - (int)block.Length);
                    MembValue = MembValue >> (32 - (int)block.Length);
                    block.Value = MembValue;
                }
                shiftBits += (int)block.Length;
            }
            MemLine.Reverse();
        }

        /// <summary>
        /// Liefert den aktuellen Inhalt der Memoryline.
        /// </summary>
        /// <returns>Value der Memoryline</returns>
        public UInt32 GetLine()
        {
            int shiftBits = 0;
            uint FullContent = 0;
            // The list is reversed in place for the whole loop, so no other code may iterate
            // MemLine while this runs.
            MemLine.Reverse();
            foreach (MemoryBlock block in MemLine)
            {
                // Each block value is masked to its Length, shifted to its bit offset and added,
                // mirroring the layout of SetLine, so a negative signed value stays in its block.
                UInt32 mask = (block.Length >= 32) ? UInt32.MaxValue : ((1u << (int)block.Length) - 1);
                FullContent = FullContent + (((UInt32)block.Value & mask) << shiftBits);
                shiftBits += (int)block.Length;
            }
            MemLine.Reverse();
            return FullContent;
        }

    }
}
