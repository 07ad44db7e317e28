namespace ProgrammerModule
{
    /// <summary>
    /// Digital Channels for PGSI&amp;I box
    /// The Values(Bit) below are used to initialize the box
    /// and to set the pins to high and low across PGSISIFirmware_01_20.txt
    /// </summary>
    public enum DigitalChannelPGSISI2 : byte
    {
        DIG_P0 = 0x00,
        DIG_P1 = 0x01,
        DIG_P2 = 0x02,
        DIG_P3 = 0x03,
        DIG_CH_MTSR0 = 0x04,
        DIG_CH_MRST0 = 0x05,
        DIG_CH_SCLK0 = 0x06,
        DIG_CH_RXD1 = 0x07,
        DIG_CH_TXD1 = 0x08,
        DIG_CH_PWM0 = 0x09,
        DIG_CH_PWM1 = 0x0a
    }
}
