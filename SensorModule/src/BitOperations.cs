/*
 * Splits the low 8 bits of a 16-bit number into one array entry per bit and rebuilds the number
 * from them; calculateCRC uses it as a bitwise shift register.
 */
using System;

namespace SensorModule {
    public class bitOperations {
        public UInt16[] bitNumber = new UInt16[8];

        public bitOperations(UInt16 number) {
            this.convertNumber(number);
        }

        private void convertNumber(UInt16 number) {
            for (int i = 0; i < 8; ++i) {
                // Bits 8-15 are dropped, so 0x1AB stores the bits of 0xAB and composeNumber
                // returns 0xAB.
                bitNumber[i] = (UInt16)((number >> i) & 1);
            }
        }

        public UInt16 composeNumber() {
            UInt16 number = 0;
            for (int i = 0; i < 8; ++i) {
                number |= (UInt16)(this.bitNumber[i] << i);
            }

            return number;
        }

        public bitOperations copy(UInt16 number) {
            return new bitOperations(number);
        }
    }
}
