/*
 * Byte codes 0 and 1 choosing between the two PGSISI2 analog in/out ranges.
 */
namespace ProgrammerModule
{
    public enum AnalogInOutChannelRangePGSISI2 : byte
    {
        Range_5V = 0x00,
        Range_25V = 0x01
    }
}
