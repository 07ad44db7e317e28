using System;

namespace ProgrammerModule
{
    /// <summary>
    /// The values are divider codes for the board, not rates. The rate is in the trailing comment.
    /// </summary>
    public class SSCBaudRate
    {
        /// <summary>
        /// Constants for PGSISI2 board
        /// </summary>
        public enum PGSISI2:UInt16
        {
            Baud20Mbits = 0,            // (20 MBits)
            Baud10Mbits = 1,            // (10 MBits)
            Baud5Mbits = 3,             // ( 5 MBits)
            Baud2Mbits = 9,             // ( 2 MBits)
            Baud1Mbits = 19,            // ( 1 MBits)
            Baud750Kbits = 26,          // (750 KBits: 20 MBits / 27 = 740.7 KBits, the nearest)
            Baud500Kbits = 39,          // (500 KBits)
            Baud200Kbits = 99,          // (200 KBits)
            Baud100Kbits = 199,         // (100 KBits)
            Baud306Dot6bits = 65535    // (306.6 Bits!)
        };

        /// <summary>
        /// Constants for UWLink box
        /// </summary>
        public enum UWLink : UInt16
        {
            Baud12Mbits = 0,            // (12 MBits)
            Baud6Mbits = 1,             // ( 6 MBits)
            Baud1Dot3Mbits = 8,         // ( 1.333333 MBits)
            Baud1Mbits = 11,            // ( 1 MBits)
            Baud750kbits = 15,          // (750 KBits)
            Baud666Dot7kbits = 17,      // (666.6667 KBits)
            Baud600kbits = 19,          // (600 KBits)
            Baud500kbits = 23,          // (500 KBits)
            Baud266Dot7kbits = 44,      // (266.6667 KBits)
            Baud200kbits = 59,          // (200 KBits)
            Baud133Dot3kbits = 89,      // (133.333333)
            Baud100kbits = 119,         // (100 KBits)
            Baud183Dot11bits = 65535,   // (183.111)
            Baud43Dot8kbits = 273       // (43.8 KBits)
        };

    }
}
