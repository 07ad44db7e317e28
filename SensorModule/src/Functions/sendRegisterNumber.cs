/*
 * Splits a 16-bit register number into two bytes, high byte first, with no header.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class sendRegisterNumber : DeviceFunction
    {
        public sendRegisterNumber(ushort regNumber)
        {
            byte[] tmpArr = { 0x00, 0x00 };
            // For example, register 0x0123 gives 0x01 followed by 0x23.
            tmpArr[0] = (byte)((regNumber >> 8) & 0xff);
            tmpArr[1] = (byte)(regNumber & 0xff); ;
            DataOutAdd(tmpArr);
        }
    }
}
