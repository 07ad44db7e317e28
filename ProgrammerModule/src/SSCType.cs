namespace ProgrammerModule
{
    /// <summary>
    /// Hardware is 0, so default(SSCType) and an unset field mean Hardware.
    /// </summary>
    public enum SSCType
    {
        Hardware = 0x00,
        Software = 0x01
    }
}
