/*
 * Holds program-wide static settings and measured values shared by the sensor classes: the
 * crosstalk matrix and offsets, per-sensor sensitivities and output modes, board calibration
 * deltas, and the programmer and logger instances.
 */
using System;

namespace SensorModule
{
    public static class configClass
    {
        public static UInt16 data;
        public static float mvPerAmpSensor1;
        public static float mvPerAmpSensor2;
        public static float mvPerAmpSensor3;
        public static Byte outputMap;
        /// <summary>
        /// Copied once by each CrossTalkCalculation constructor, so later edits need a new instance
        /// to take effect.
        /// </summary>
        public static double s11; //cross talk matrix
        public static double s12;//cross talk matrix
        public static double s13;//cross talk matrix
        public static double s21;//cross talk matrix
        public static double s22;//cross talk matrix
        public static double s23;//cross talk matrix
        public static double s31;//cross talk matrix
        public static double s32;//cross talk matrix
        public static double s33;//cross talk matrix
        /// <summary>
        /// Subtracted after voltages are scaled by 1000, so they are in thousandths of a volt; read
        /// on every calculateCurrents call.
        /// </summary>
        public static float vOffset1;
        public static float vOffset2;
        public static float vOffset3;
        public static bool crossTalk;
        public static UInt16 selectedOutputMode;
        public static bool extEEPROMPresent;
        public enum outputModeEEPEnum : UInt32
        {
            semidifBidir = 0,
            fullyDifferential = 1,
            semidifUnid = 2,
            singleEnded = 3
        };
        /// <summary>
        /// Compared with (uint) casts of outputModeEEPEnum; fullyDifferential halves the computed
        /// current.
        /// </summary>
        public static UInt32 outputModeEEPS1;
        public static UInt32 outputModeEEPS2;
        public static UInt32 outputModeEEPS3;

        public static bool enableMux;
        public static bool muxVoltage;
        public static double lastAverageS1;
        public static double lastAverageS2;
        public static double lastAverageS3;
        public static string fwVersion;
        public static string samplingRate;
        public static ProgrammerModule.Programmer mPrg;
        public static HelperLibrary.Logger mLog;
        /// <summary>
        /// ADC-count deltas added to raw readings before scaling; stored on the board as value
        /// times 1000 in a signed 16-bit word.
        /// </summary>
        public static double calibAoutS1=0;
        public static double calibAoutS2=0;
        public static double calibAoutS3=0;
        public static double calibVrefS1=0;
        public static double calibVrefS2=0;
        public static double calibVrefS3=0;


        public static double convertTextToFloat(System.Windows.Forms.Control box)
        {
            try
            {
                // Commas become dots so "1,5" parses as 1.5 in any culture; any failure resets the
                // box to "0" and returns 0.
                return Double.Parse(box.Text.Replace(',', '.'), System.Globalization.CultureInfo.InvariantCulture);
            }
            catch
            {
                box.Text = "0";
                return 0;
            }
        }
    }
}
