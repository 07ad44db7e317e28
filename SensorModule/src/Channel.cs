/*
 * Groups the enumerations for board channel selection: pin direction, eleven digital ports, four
 * analog input and four analog in/out channels, an ON/OFF value and two voltage ranges; the class
 * itself holds no state.
 */
using System;

namespace SensorModule
{
    class Channel
    {
        
        /// <summary>
        /// channel selection for direction setting
        /// </summary>
        public enum Direction
        {
            /// <summary>
            /// INPUT and OUTPUT are 0 and 1, so either value converts directly to a single bit.
            /// </summary>
            INPUT = 0,
            OUTPUT = 1
        };

        /// <summary>
        /// channel selection
        /// </summary>
        public enum DigitalPorts
        {
            DIG_P0 = 0,
            DIG_P1 = 1,
            DIG_P2 = 2,
            DIG_P3 = 3,
            DIG_CH_MTSR0 = 4,
            DIG_CH_MRST0 = 5,
            DIG_CH_SCLK0 = 6,
            DIG_CH_RXD1 = 7,
            DIG_CH_TXD1 = 8,
            DIG_CH_PWM0 = 9,
            DIG_CH_PWM1 = 10
        };

        public enum AnalogInChannels
        {
            /// <summary>
            /// Both analog channel enums start at 0, so channel 1 is value 0 and channel 4 is value
            /// 3.
            /// </summary>
            AN_IN1 = 0,
            AN_IN2 = 1,
            AN_IN3 = 2,
            AN_IN4 = 3
        };

        /// <summary>
        /// channel selection
        /// </summary>
        public enum AnalogINOUTChannels
        {
            AN_INOUT1 = 0,
            AN_INOUT2 = 1,
            AN_INOUT3 = 2,
            AN_INOUT4 = 3
        };

        /// <summary>
        /// ON or OFF
        /// </summary>
        public enum Value
        {

            OFF = 0,
            ON = 1

        };

        public enum Range
        {
            VOLT5 = 0,
            VOLT25 = 1
        };
    }
}
