using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions.Program_Ext_EEPROM
{
    /// <summary>
    /// Declares 2 data bytes, the address to read from, and no reply; sensor select is fixed at 0.
    /// </summary>
    public class readEXTEeprom : DeviceFunction
    {
        public readEXTEeprom()
        {
            cmd = (byte)CommandCodes.ReadExtEEPROM;
            sensorSelect = 0x0;
            noBytesOfData = 0x02;
            noBytesOfDataResponse = 0x00;


            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
