/*
 * Holds the tunable settings for the current-sensor programmer: bootloader command bytes, flash
 * layout, timing, baud rates, command-name strings, file names and byte order. Each setting is a
 * public field paired with a constant of the same meaning. The SetToDefaultValues override copies
 * the constants into the fields. currentSensorProgrammer reads ByteOrdering in its constructor and
 * BlBaudRate when it opens the port.
 */
using HelperLibrary;
using FTDIDeviceModule;
using static HelperLibrary.ByteConversions;


namespace ProgrammerModule
{
    public class CurrentConfig : HelperLibrary.Configuration
    {
        #region members

        /// <summary>
        /// Block length in bytes; with the defaults FlashSize / FlashBlockLen = 0x8000 / 256 = 128
        /// blocks.
        /// </summary>
        public int FlashBlockLen;
        public byte BlBootID;
        public byte BlFirstBootCode;
        public byte BlSecondBootCode;
        public byte BlThirdBootCode;
        public int ResetWaitTime;
        public byte BlCmdReset;
        public byte BlCmdGetFlashStatusWord;
        public byte BlCmdGetCrc;
        public byte BlCmdGetProgramedCrc;
        public byte BlCmdGetFlashValidity;
        public byte BlCmdGetFlashDate;
        public byte BlCmdFlashProgramInit;
        public byte BlCmdProgramFlashSector;
        public byte BlCmdLaunchFlashProgram;
        public byte BlConfirmationByte;
        public int BlOffset;
        public int BlFirstStageSize;
        public int BlSecondStageWaitTime;
        public int FlashSize;
        public int FlashInformationOffset;
        public int FlashBlockWaitingTime;
        public byte FirstValidityByte;
        public byte SecondValidityByte;
        public int ValidityLength;
        public int CRCLength;
        public int BaudRate;
        public string DeviceOffCmdString;
        public string GetErrorCmdString;
        public string StopCmdString;
        public int BlBaudRate;
        public string DefFileName;
        public string FirmwareFileName;
        public string BootloaderFileName;
        public int ContReadTimeout;
        public eByteOrdering ByteOrdering;
        



        #endregion members

        #region constants

        private const int cFlashBlockLen = 256;
        private const byte cBlBootID = 0xD5;
        private const byte cBlFirstBootCode = 0x31;
        private const byte cBlSecondBootCode = 0x32;
        private const byte cBlThirdBootCode = 0x33;
        
        private const int cResetWaitTime = 200;//in ms

        /// <summary>
        /// Public, unlike most constants here, so other code can read the reset command byte
        /// without an instance of this class.
        /// </summary>
        public const byte cBlCmdReset = 0x00;
        private const byte cBlCmdGetFlashStatusWord = 0x01;
        private const byte cBlCmdGetCrc = 0x02;
        private const byte cBlCmdGetProgramedCrc = 0x04;
        private const byte cBlCmdGetFlashValidity = 0x05;
        private const byte cBlCmdGetFlashDate = 0x06;

        /// <summary>
        /// Shares the value 0x33 with cBlThirdBootCode, and cBlConfirmationByte shares 0x44 with
        /// cBlCmdProgramFlashSector; each pair still lives in separate fields, so changing one
        /// field leaves the other as it was.
        /// </summary>
        private const byte cBlCmdFlashProgramInit = 0x33;
        private const byte cBlCmdProgramFlashSector = 0x44;
        private const byte cBlCmdLaunchFlashProgram = 0xAA;
        private const byte cBlConfirmationByte = 0x44;

        private const int cBlOffset = 4; // Start Address is after 4th byte
        private const int cBlFirstStageSize = 0x20;
        private const int cBlSecondStageWaitTime = 100;

        private const int cStatusOK = 1;
        private const int cFlashSize = 0x8000;

        /// <summary>
        /// With the defaults 0x8000 - 0x7f00 = 0x100, so the region from this offset to the end of
        /// flash is exactly one 256-byte block.
        /// </summary>
        private const int cFlashInformationOffset = 0x7f00;
        private const int cFlashBlockWaitingTime = 10;
        private const byte cFirstValidityByte = 0xa5;
        private const byte cSecondValidityByte = 0x5a;
        /// <summary>
        /// Matches the two validity bytes 0xa5 and 0x5a defined just above.
        /// </summary>
        private const int cValidityLength = 2;
        private const int cCRCLength = 2;
        private const int cStdBaudrate = 1250000;
        private const string cDeviceOffCmdString = "CMD_DEVICE_OFF";
        private const string cGetErrorCmdString = "CMD_GET_ERROR";
        private const string cStopCmdString = "CMD_SHUTDOWN";

        /// <summary>
        /// Public as well; equal to cStdBaudrate, so by default the bootloader and normal baud
        /// rates are both 1,250,000.
        /// </summary>
        public const int cBlBaudRate = 1250000;

        private const string cDefFileName = "PGSISI2Defines.h";
        private const string cFirmwareFileName = "PGSISI2Firmware.txt";
        private const string cBootloaderFileName = "PGSISI2Bootloader.txt";
        private const int cContReadTimeout = 5000;

        private const eByteOrdering cByteOrdering = eByteOrdering.LittleEndian;

        #endregion constants

        #region functions

        /// <summary>
        /// Overwrites all 36 public fields with the constants above, so any values set earlier,
        /// such as a changed baud rate, are lost; cStatusOK has no matching field and is not
        /// copied.
        /// </summary>
        public override void SetToDefaultValues()
        {
            FlashBlockLen = cFlashBlockLen;
            BlBootID = cBlBootID;
            BlFirstBootCode = cBlFirstBootCode;
            BlSecondBootCode = cBlSecondBootCode;
            BlThirdBootCode = cBlThirdBootCode;
            ResetWaitTime = cResetWaitTime;
            BlCmdReset = CurrentConfig.cBlCmdReset;
            BlCmdGetFlashStatusWord = cBlCmdGetFlashStatusWord;
            BlCmdGetCrc = cBlCmdGetCrc;
            BlCmdGetProgramedCrc = cBlCmdGetProgramedCrc;
            BlCmdGetFlashValidity = cBlCmdGetFlashValidity;
            BlCmdGetFlashDate = cBlCmdGetFlashDate;
            BlCmdFlashProgramInit = cBlCmdFlashProgramInit;
            BlCmdProgramFlashSector = cBlCmdProgramFlashSector;
            BlCmdLaunchFlashProgram = cBlCmdLaunchFlashProgram;
            BlConfirmationByte = cBlConfirmationByte;
            BlOffset = cBlOffset;
            BlFirstStageSize = cBlFirstStageSize;
            BlSecondStageWaitTime = cBlSecondStageWaitTime;
            FlashSize = cFlashSize;
            FlashInformationOffset = cFlashInformationOffset;
            FlashBlockWaitingTime = cFlashBlockWaitingTime;
            FirstValidityByte = cFirstValidityByte;
            SecondValidityByte = cSecondValidityByte;
            ValidityLength = cValidityLength;
            CRCLength = cCRCLength;
            BaudRate = cStdBaudrate;
            DeviceOffCmdString = cDeviceOffCmdString;
            GetErrorCmdString = cGetErrorCmdString;
            // BlBaudRate, not BaudRate, is the rate that currentSensorProgrammer.OpenConnection
            // applies to the port.
            BlBaudRate = cBlBaudRate;
            StopCmdString = cStopCmdString;

            FirmwareFileName = cFirmwareFileName;
            BootloaderFileName = cBootloaderFileName;
            DefFileName = cDefFileName;
            ContReadTimeout = cContReadTimeout;
            // currentSensorProgrammer copies this enum value into Programmer.ByteOrdering at
            // construction, so changing it afterwards does not affect a programmer that already
            // exists.
            ByteOrdering = cByteOrdering;
        }

        #endregion functions
    }
}
