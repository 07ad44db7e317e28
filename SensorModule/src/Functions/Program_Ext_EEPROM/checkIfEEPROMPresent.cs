using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions.Program_Ext_EEPROM
{
    /// <summary>
    /// Declares no data bytes and a 1-byte reply: 1 when the external EEPROM is present, 0 when not; sensor select is fixed at 0.
    /// </summary>
    public class checkIfEEPROMPresent : DeviceFunction
    {
        public checkIfEEPROMPresent()
        {
            cmd = (byte)CommandCodes.CheckEEPROM;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x01;


            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
