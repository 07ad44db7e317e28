using HelperLibrary;


namespace ProgrammerModule
{
    /// <summary>
    /// Read the firmware version out
    /// </summary>
    public class CmdGetFirmwareVersion : DeviceFunction
    {
        #region functions

        public CmdGetFirmwareVersion() : base()
        {
            // IsSupported looks for this exact name in CmdDefines. No bytes are added to DataOut
            // here.
            mCommandName = "CMD_GET_FIRMWARE_VERSION";
        }
        #endregion functions
    }
}
