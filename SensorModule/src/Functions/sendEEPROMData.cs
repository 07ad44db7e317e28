/*
 * Packs each memory line of mem into two bytes, high byte first, filling a fixed 36-byte buffer
 * that is then passed to DataOutAdd.
 */
using System;
using ProgrammerModule;
using HelperLibrary;
using MemoryModule;


namespace SensorModule.Functions
{
    class sendEEPROMData : DeviceFunction
    {
        public sendEEPROMData(byte sensor, Memory mem)
        {
            // The buffer fits 18 lines; if there are fewer, the trailing bytes stay zero.
            byte[] tmpArr = new byte[0x24];
            ushort i = 0;

            foreach (MemoryLine mLine in mem.MemoryContent)
            {
                // For example, a line value of 0x1A2B yields 0x1A and then 0x2B.
                tmpArr[i] = (byte)((mLine.GetLine() & 0xFF00) >> 8);
                tmpArr[i + 1] = (byte)(mLine.GetLine() & 0x00FF);
                i = (ushort)(i + 2);
            }
            DataOutAdd(tmpArr);
        }
    }
}
