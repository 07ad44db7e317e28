/*
 * Byte-sized channel indices 0 to 3 for UWLink analog inputs.
 */
namespace ProgrammerModule
{
    public enum AnalogInChannelUWLink : byte
    {
        Channel0 = 0x00,
        Channel1 = 0x01,
        Channel2 = 0x02,
        Channel3 = 0x03,
    }
}
