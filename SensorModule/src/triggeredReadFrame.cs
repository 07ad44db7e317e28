/*
 * Decodes one ten-byte frame holding six 12-bit ADC samples (an Aout and a Vref per sensor for
 * three sensors) plus a flag byte, and converts them to volts and amps. The constructor unpacks
 * the samples and decodes the flags. When configClass.crossTalk is set, it also passes all six
 * voltages to the shared CrossTalkCalculation and stores the three currents returned. The current
 * getters read that flag again to choose between the stored results and a per-sensor conversion
 * from configClass settings, so the flag should not change between construction and reading.
 */
using System;
using MemoryModule;


namespace SensorModule
{
    public class triggeredReadFrame
    {
        private ushort syncByte;
        /// <summary>
        /// Each pair holds one sensor's two 12-bit ADC counts, from 0 to 4095, unpacked by the
        /// constructor.
        /// </summary>
        private ushort sensor1Aout;
        private ushort sensor1Vref;
        private ushort sensor2Aout;
        private ushort sensor2Vref;
        private ushort sensor3Aout;
        private ushort sensor3Vref;
        /// <summary>
        /// Held from the constructor and used only there, when crossTalk is on.
        /// </summary>
        private CrossTalkCalculation mCTC;
        /// <summary>
        /// These hold the cross-talk results; they stay 0 if crossTalk was off at construction.
        /// </summary>
        private double ctcCurrent1;
        private double ctcCurrent2;
        private double ctcCurrent3;
        /// <summary>
        /// Two flags per sensor, decoded from bits 7 down to 2 of frame byte 9.
        /// </summary>
        private Boolean ocdas1;
        private Boolean ocdbs1;
        private Boolean ocdas2;
        private Boolean ocdbs2;
        private Boolean ocdas3;
        private Boolean ocdbs3;

        /// <summary>
        /// input needs at least 10 bytes: bytes 0-5 hold the low eight bits of the six samples, and
        /// the nibbles of bytes 6-8 hold their top four bits.
        /// </summary>
        public triggeredReadFrame(byte[] input, ref CrossTalkCalculation ctc)
        {
            mCTC = ctc;

            // The high nibble is shifted left by 4, landing on bits 8-11; for example,
            // input[0]=0x34 and input[6]=0xA0 give 0x34 + 0xA00 = 0xA34.
            sensor1Aout = (ushort)(input[0] + ((input[6] & 0xf0) << 4));
            // A low nibble is shifted left by 8 instead; for example, input[3]=0x10 and
            // input[7]=0x05 give 0x510.
            sensor1Vref = (ushort)(input[3] + ((input[7] & 0x0f) << 8));

            // Byte 6 is shared: its high nibble belongs to sensor 1 Aout and its low nibble to
            // sensor 2 Aout.
            sensor2Aout = (ushort)(input[1] + ((input[6] & 0x0f) << 8));
            sensor2Vref = (ushort)(input[4] + ((input[8] & 0xf0) << 4));

            // Byte 7 splits into sensor 3 Aout (high nibble) and sensor 1 Vref (low); byte 8
            // splits into sensor 2 Vref (high) and sensor 3 Vref (low).
            sensor3Aout = (ushort)(input[2] + ((input[7] & 0xf0) << 4));
            sensor3Vref = (ushort)(input[5] + ((input[8] & 0x0f) << 8));

            //decode OC stuff
            decodeOCD(input[9]);

            // This step must follow the unpacking, because the voltage getters read the fields
            // just set.
            if (configClass.crossTalk == true)
            {
                // The arguments are the three Aout voltages followed by the three Vref voltages.
                mCTC.calculateCurrents(this.getVadcSensor1V(), this.getVadcSensor2V(), this.getVadcSensor3V(), this.getVrefSensor1V(), this.getVrefSensor2V(), this.getVrefSensor3V());
                ctcCurrent1 = mCTC.getCurrentSensor1();
                ctcCurrent2 = mCTC.getCurrentSensor2();
                ctcCurrent3 = mCTC.getCurrentSensor3();
            }
        }
        /// <summary>
        /// All flags are cleared first so the result reflects only this byte; bits 1 and 0 are
        /// ignored. For example, 0xA4 sets ocdas1, ocdas2 and ocdbs3.
        /// </summary>
        private void decodeOCD(byte input)
        {
            ocdas1 = false;
            ocdas2 = false;
            ocdas3 = false;
            ocdbs1 = false;
            ocdbs2 = false;
            ocdbs3 = false;

            if (((input >> 7) & 0x1) == 0x1)
                ocdas1 = true;
            if (((input >> 6) & 0x1) == 0x1)
                ocdbs1 = true;
            if (((input >> 5) & 0x1) == 0x1)
                ocdas2 = true;
            if (((input >> 4) & 0x1) == 0x1)
                ocdbs2 = true;
            if (((input >> 3) & 0x1) == 0x1)
                ocdas3 = true;
            if (((input >> 2) & 0x1) == 0x1)
                ocdbs3 = true;
        }

        /// <summary>
        /// Selections 0 to 5 map to as1, bs1, as2, bs2, as3 and bs3; a set flag returns 1, and a
        /// clear flag or any other selection returns 0.
        /// </summary>
        public UInt16 getOCD(UInt16 selection)
        {
            Boolean returnValue = false;

            if (selection == 0)
                returnValue = ocdas1;
            else if (selection == 1)
                returnValue = ocdbs1;
            else if (selection == 2)
                returnValue = ocdas2;
            else if (selection == 3)
                returnValue = ocdbs2;
            else if (selection == 4)
                returnValue = ocdas3;
            else if (selection == 5)
                returnValue = ocdbs3;

            if (returnValue == true)
                return 1;

            return 0;
        }
        /// <summary>
        /// Counts are scaled to a 3.3 V full scale over 4095 steps; for example, 2048 counts gives
        /// about 1.65 V.
        /// </summary>
        public float getVrefSensor1V()
        {
            return (sensor1Vref * 3.3f / 4095.0f);
        }
        public float getVrefSensor2V()
        {
            return (sensor2Vref * 3.3f / 4095.0f);
        }
        public float getVrefSensor3V()
        {
            return (sensor3Vref * 3.3f / 4095.0f);
        }
        /// <summary>
        /// With crossTalk on, this returns the stored calculated current; otherwise it converts the
        /// Aout and Vref counts to volts and applies sensor 1's settings.
        /// </summary>
        public float getCurrentSensor1Amps()
        {
            if (configClass.crossTalk == true)
                return (float)ctcCurrent1;
            else
            {
                // This uses the same scaling as getVadcSensor1V and getVrefSensor1V.
                float currentVoltage = this.getAoutInV(sensor1Aout);
                float refVoltage = this.getAoutInV(sensor1Vref);
                return getCurrentInAmps(currentVoltage, refVoltage, 1);
            }
        }
        public float getCurrentSensor2Amps()
        {

            if (configClass.crossTalk == true)
                return (float)ctcCurrent2;
            else
            {
                float currentVoltage = this.getAoutInV(sensor2Aout);
                float refVoltage = this.getAoutInV(sensor2Vref);
                return getCurrentInAmps(currentVoltage, refVoltage, 2);
            }
        }
        public float getCurrentSensor3Amps()
        {
            if (configClass.crossTalk == true)
                return (float)ctcCurrent3;
            else
            {
                float currentVoltage = this.getAoutInV(sensor3Aout);
                float refVoltage = this.getAoutInV(sensor3Vref);
                return getCurrentInAmps(currentVoltage, refVoltage, 3);
            }
        }
        /// <summary>
        /// The current is (voltage minus reference) divided by sensitivity in mV/A, times 1000 to
        /// convert volts to millivolts, and halved in fully differential mode. For example, 1.75 V
        /// minus 1.65 V at 50 mV/A gives 0.1 × 1000 / 50 = 2 A, or 1 A if fully differential. A
        /// sensor number other than 1 to 3 returns 0.
        /// </summary>
        private float getCurrentInAmps(float voltage, float reference, uint sensor)
        {
            // The default of 5.0 is overwritten in every handled branch and is never used
            // otherwise.
            float sensitivity = 5.0f;
            float amp = 0.0f;
            if (sensor == 1)
            {
                sensitivity = configClass.mvPerAmpSensor1;
                // This is float arithmetic, so a sensitivity of 0 yields an infinite or NaN result
                // rather than an exception.
                amp = (voltage - reference) * (1 / (sensitivity) * 1000);
                if (configClass.outputModeEEPS1 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                    amp = amp / 2.0f;
            }
            else if (sensor == 2)
            {
                sensitivity = configClass.mvPerAmpSensor2;
                amp = (voltage - reference) * (1 / (sensitivity) * 1000);
                if (configClass.outputModeEEPS2 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                    amp = amp / 2.0f;
            }
            else if (sensor == 3)
            {
                sensitivity = configClass.mvPerAmpSensor3;
                amp = (voltage - reference) * (1 / (sensitivity) * 1000);
                if (configClass.outputModeEEPS3 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                    amp = amp / 2.0f;
            }
            return amp;
        }
        /// <summary>
        /// This uses the same 3.3 V / 4095 scaling as the public voltage getters.
        /// </summary>
        private float getAoutInV(ushort aoutlsb)
        {
            return (aoutlsb * 3.3f / 4095.0f);
        }
        /// <summary>
        /// These raw getters return the unscaled 12-bit counts.
        /// </summary>
        public ushort getCurrentSensor1()
        {

            return sensor1Aout;
        }

        public ushort getVrefSensor1()
        {
            return sensor1Vref;
        }

        public ushort getCurrentSensor2()
        {

            return sensor2Aout;
        }

        public ushort getVrefSensor2()
        {
            return sensor2Vref;
        }

        public ushort getCurrentSensor3()
        {

            return sensor3Aout;
        }

        public ushort getVrefSensor3()
        {
            return sensor3Vref;
        }
        /// <summary>
        /// These Aout voltages are also what the constructor feeds to the cross-talk calculation.
        /// </summary>
        public float getVadcSensor1V()
        {
            return (sensor1Aout * 3.3f / 4095.0f);
        }

        public float getVadcSensor2V()
        {
            return (sensor2Aout * 3.3f / 4095.0f);
        }

        public float getVadcSensor3V()
        {
            return (sensor3Aout * 3.3f / 4095.0f);
        }

    }
}
