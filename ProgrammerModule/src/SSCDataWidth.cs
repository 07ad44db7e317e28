using System;

namespace ProgrammerModule
{
    /// <summary>
    /// The value is the bit count minus one. For example, 7 means 8 bits.
    /// </summary>
    public enum SSCDataWidth : UInt16
    {
        Width2Bits = 1,            //  Data transfer in 2 Bit format		
        Width3Bits = 2,            //	Data transfer in 3 Bit format
        Width4Bits = 3,            //	Data transfer in 4 Bit format
        Width5Bits = 4,            //	Data transfer in 5 Bit format
        Width6Bits = 5,            //	Data transfer in 6 Bit format
        Width7Bits = 6,            //	Data transfer in 7 Bit format
        Width8Bits = 7,            //	Data transfer in 8 Bit format		
        Width9Bits = 8,            //	Data transfer in 9 Bit format		
        Width10Bits = 9,           //  Data transfer in 10 Bit format
        /// <summary>
        /// C# has no octal literals, so 010 is decimal 10, which follows 9.
        /// </summary>
        Width11Bits = 010,         //	Data transfer in 11 Bit format
        Width12Bits = 11,          //	Data transfer in 12 Bit format
        Width13Bits = 12,          //	Data transfer in 13 Bit format
        Width14Bits = 13,          //	Data transfer in 14 Bit format
        Width15Bits = 14,          //	Data transfer in 15 Bit format
        Width16Bits = 15           //	Data transfer in 16 Bit format
    };
}
