/*
 * Packs one SPI command into a 16-bit word; Write commands place the 16-bit payload in the upper
 * half of a 32-bit value.
 */
using System;
using HelperLibrary;

namespace SensorModule
{
    class SpiFrame
    {
        public enum eLock
        {
            Normal = 0,
            Lock = 0x35
        }

        public enum Commands
        {
            Read = 0,
            Write = 1,
            ReadEdcBits = 2,
            WriteEdcBits = 3,
            MarginTest = 4,
            MarginTestZero = 5,
            ProgramZeros = 6,
            ProgramOnes = 7,
            RefreshEep = 12,
            ProgramZerosIntelligent = 14,
            ProgramOnesIntelligent = 15
        }

        public eLock Lock;
        public bool EdcOff;
        public bool Repeat;
        public uint Address;
        public Commands Command;
        /// <summary>
        /// Set only by the one-argument constructor; the default constructor leaves it 0.
        /// </summary>
        UInt16 Payload;

        public SpiFrame(UInt16 payload)
        {
            Payload = payload;
        }

        public SpiFrame()
        {

        }

        public byte[] GetDataToSend()
        {
            // Layout: Lock in bits 10-15, EdcOff bit 9, Repeat bit 8, Address bits 4-7, Command
            // bits 0-3; an Address above 15 overlaps the flag bits. Example: Read at Address 3
            // gives 0x0030.
            UInt32 temp = 0;
            temp |= Convert.ToUInt32((Convert.ToUInt16(Lock)) << 10);
            temp |= Convert.ToUInt32(Convert.ToUInt16(EdcOff) << 9);
            temp |= Convert.ToUInt32(Convert.ToUInt16(Repeat) << 8);
            temp |= Convert.ToUInt32((Address << 4));
            temp |= Convert.ToUInt32(Convert.ToUInt16(Command));
            if (Command == Commands.Write)
            {
                return ByteConversions.ToByteArray((Convert.ToUInt32(Payload) << 16) | Convert.ToUInt32(temp), ByteConversions.eByteOrdering.BigEndian);
            }
            else
            {
                // Convert.ToUInt16 throws OverflowException if temp exceeds 16 bits.
                return ByteConversions.ToByteArray(Convert.ToUInt16(temp), ByteConversions.eByteOrdering.BigEndian);
            }
           
        }
    }
}
