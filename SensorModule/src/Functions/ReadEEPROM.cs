/*
 * Builds the EEPROM read header for one sensor: no payload is sent and 0x24 (36) reply bytes are
 * expected.
 */
using ProgrammerModule;
using HelperLibrary;


namespace SensorModule.Functions
{
    class ReadEEPROM : DeviceFunction
    {
        public ReadEEPROM(byte sensor)
        {
            cmd = (byte)CommandCodes.ReadEEP;
            sensorSelect = sensor;
            noBytesOfData = 0x00;
            // The sensor classes turn this reply into big-endian 16-bit values, one per memory
            // line.
            noBytesOfDataResponse = 0x24;

            byte[] tmpArr = { startUartFrame, cmd, sensorSelect, noBytesOfData, noBytesOfDataResponse };
            DataOutAdd(tmpArr);
        }
    }
}
