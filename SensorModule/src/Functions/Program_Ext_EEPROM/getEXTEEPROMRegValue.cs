using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions.Program_Ext_EEPROM
{
    /// <summary>
    /// Declares no data bytes and a 16-byte reply read from the address readEXTEeprom latched; sensor select is fixed at 0.
    /// </summary>
    public class getEXTEEPROMRegValue : DeviceFunction
    {
        public getEXTEEPROMRegValue()
        {
            cmd = (byte)CommandCodes.GetRegisterValueEXT;
            sensorSelect = 0x0;
            noBytesOfData = 0x00;
            noBytesOfDataResponse = 0x10;


            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
