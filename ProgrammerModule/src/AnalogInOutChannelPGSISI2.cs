/*
 * Byte codes 0 to 3 selecting one of four PGSISI2 analog in/out channels.
 */
namespace ProgrammerModule
{
    public enum AnalogInOutChannelPGSISI2 : byte
    {
        AN_INOUT1 = 0x00,
        AN_INOUT2 = 0x01,
        AN_INOUT3 = 0x02,
        AN_INOUT4 = 0x03
    }
}
