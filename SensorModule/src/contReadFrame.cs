/*
 * Decodes one continuous-readout frame from the sensor board into raw 12-bit output and reference
 * counts for three sensors plus six overcurrent flags, and converts them to volts and amps.
 * Voltages add the board calibration deltas from configClass and scale to 3.3 V full scale.
 * Currents come either from a shared CrossTalkCalculation, evaluated once while the frame is built
 * if configClass.crossTalk is set, or from each sensor's own voltage difference and sensitivity.
 * The flag is checked again in each current getter, so a frame built while it was false reports 0
 * A if it is later true.
 */
using System;

namespace SensorModule
{
    public class contReadFrame
    {
        UInt16 syncByte;
        UInt16 sensor1Aout;
        UInt16 sensor1Vref;
        UInt16 sensor2Aout;
        UInt16 sensor2Vref;
        UInt16 sensor3Aout;
        UInt16 sensor3Vref;
        CrossTalkCalculation mCTC;
        /// <summary>
        /// Corrected currents copied out of the shared CrossTalkCalculation, so later frames
        /// reusing it leave these values unchanged; they stay 0 when crosstalk correction is off.
        /// </summary>
        double ctcCurrent1 = 0;
        double ctcCurrent2 = 0;
        double ctcCurrent3 = 0;

        //overcurrent detection flags
        bool ocdas1 = false;
        bool ocdbs1 = false;
        bool ocdas2 = false;
        bool ocdbs2 = false;
        bool ocdas3 = false;
        bool ocdbs3 = false;

        /// <summary>
        /// COnstructor for reading out slave sensors with crosstalk correction
        /// </summary>
        /// <param name="input"></param>
        /// <param name="ctc"></param>
        public contReadFrame(Byte[] input, ref CrossTalkCalculation ctc)
        {
            // The same CrossTalkCalculation instance may be passed to many frames; this frame uses
            // it only while it is being built.
            mCTC = ctc;
            // The frame needs at least 11 bytes; a shorter array throws IndexOutOfRangeException.
            syncByte = input[0];


            // Each sensor uses three bytes: the low byte of Aout, the low byte of Vref, then a
            // shared byte whose high nibble is Aout bits 8-11 and low nibble Vref bits 8-11.
            // Example: bytes 0x34, 0x56, 0xAB give Aout 0xA34 and Vref 0xB56.
            sensor1Aout = (UInt16)(((input[3] & 0xF0) << 4) + input[1]);
            sensor1Vref = (UInt16)(((input[3] & 0x0F) << 8) + input[2]);

            sensor2Aout = (UInt16)(((input[6] & 0xF0) << 4) + input[4]);
            sensor2Vref = (UInt16)(((input[6] & 0x0F) << 8) + input[5]);

            sensor3Aout = (UInt16)(((input[9] & 0xF0) << 4) + input[7]);
            sensor3Vref = (UInt16)(((input[9] & 0x0F) << 8) + input[8]);

            decodeOCD(input[10]);

            if (configClass.crossTalk)
            {
                // Order matters: calculateCurrents overwrites the shared object's results, so they
                // are read immediately afterwards.
                mCTC.calculateCurrents(getVadcSensor1V(), getVadcSensor2V(), getVadcSensor3V(), getVrefSensor1V(), getVrefSensor2V(), getVrefSensor3V());

                ctcCurrent1 = mCTC.getCurrentSensor1();
                ctcCurrent2 = mCTC.getCurrentSensor2();
                ctcCurrent3 = mCTC.getCurrentSensor3();
            }

        }

        /// <summary>
        /// Konstruktor für slave sensoren ohne crosstalk korrektur
        /// </summary>
        /// <param name="input"></param>
        public contReadFrame(Byte[] input)
        {
            // No crosstalk object is kept here, so while configClass.crossTalk is true the
            // getCurrent methods return 0 for this frame.
            syncByte = input[0];


            sensor1Aout = (UInt16)(((input[3] & 0xF0) << 4) + input[1]);
            sensor1Vref = (UInt16)(((input[3] & 0x0F) << 8) + input[2]);

            sensor2Aout = (UInt16)(((input[6] & 0xF0) << 4) + input[4]);
            sensor2Vref = (UInt16)(((input[6] & 0x0F) << 8) + input[5]);

            sensor3Aout = (UInt16)(((input[9] & 0xF0) << 4) + input[7]);
            sensor3Vref = (UInt16)(((input[9] & 0x0F) << 8) + input[8]);

            decodeOCD(input[10]);
        }

        /// <summary>
        /// Raw 12-bit counts without calibration, from 0 to 4095.
        /// </summary>
        public UInt16 getAoutLSBS1()
        {
            return sensor1Aout;
        }

        public UInt16 getAoutLSBS2()
        {
            return sensor2Aout;
        }

        public UInt16 getAoutLSBS3()
        {
            return sensor3Aout;
        }

        public UInt16 getVrefLSBS1()
        {
            return sensor1Vref;
        }

        public UInt16 getVrefLSBS2()
        {
            return sensor2Vref;
        }

        public UInt16 getVrefLSBS3()
        {
            return sensor3Vref;
        }

        /// <summary>
        /// Decode Overcurrent detection value
        /// </summary>
        /// <param name="input"></param>
        private void decodeOCD(byte input)
        {
            // All flags are cleared first so each decode reflects only this byte.
            ocdas1 = false;
            ocdas2 = false;
            ocdas3 = false;
            ocdbs1 = false;
            ocdbs2 = false;
            ocdbs3 = false;

            // Bits 7 to 2 hold flags a and b for sensors 1, 2 and 3 in that order; bits 1 and 0
            // are ignored. Example: 0xC0 sets both sensor 1 flags.
            if (((input >> 7) & 1) == 1)
                ocdas1 = true;

            if (((input >> 6) & 1) == 1)
                ocdbs1 = true;

            if (((input >> 5) & 1) == 1)
                ocdas2 = true;

            if (((input >> 4) & 1) == 1)
                ocdbs2 = true;

            if (((input >> 3) & 1) == 1)
                ocdas3 = true;
            if (((input >> 2) & 1) == 1)
                ocdbs3 = true;
        }

        /// <summary>
        /// Selection 0-5 maps to the a1, b1, a2, b2, a3, b3 flags, returned as 1 or 0; any other
        /// selection returns 0.
        /// </summary>
        public UInt16 getOCD(UInt16 selection)
        {
            bool ocd=false;
            if (selection == 0)
                ocd = ocdas1;
            else if (selection == 1)
                ocd = ocdbs1;
            else if (selection == 2)
                ocd = ocdas2;
            else if (selection == 3)
                ocd = ocdbs2;
            else if (selection == 4)
                ocd = ocdas3;
            else if (selection == 5)
                ocd = ocdbs3;

            if (ocd)
                return 1;
            else
                return 0;
        }

        /// <summary>
        /// returns current output voltage reading from adc in volts
        /// </summary>
        /// <returns></returns>
        public float getVadcSensor1V()
        {
            // The calibration delta is added in counts before scaling, so count 2048 with no delta
            // gives 2048 * 3.3 / 4095, about 1.650 V.
            return (float)((this.sensor1Aout + configClass.calibAoutS1) * 3.3f / 4095);
        }

        /// <summary>
        /// returns current output voltage reading from adc in volts
        /// </summary>
        /// <returns></returns>
        public float getVadcSensor2V()
        {
            return (float)((this.sensor2Aout + configClass.calibAoutS2) * 3.3f / 4095);
        }

        /// <summary>
        /// returns current output voltage reading from adc in volts
        /// </summary>
        /// <returns></returns>
        public float getVadcSensor3V()
        {
            return (float)((this.sensor3Aout + configClass.calibAoutS3) * 3.3f / 4095);
        }


        /// <summary>
        /// returns current reference voltage reading from adc in Volts
        /// </summary>
        /// <returns></returns>
        public float getVrefSensor1V()
        {
            // Same scaling as the output voltage, using the reference calibration delta.
            return (float)((this.sensor1Vref + configClass.calibVrefS1) * 3.3f / 4095);
        }

        /// <summary>
        /// returns current reference voltage reading from adc in Volts
        /// </summary>
        /// <returns></returns>
        public float getVrefSensor2V()
        {
            return (float)((this.sensor2Vref + configClass.calibVrefS2) * 3.3f / 4095);
        }

        /// <summary>
        /// returns current reference voltage reading from adc in Volts
        /// </summary>
        /// <returns></returns>
        public float getVrefSensor3V()
        {
            return (float)((this.sensor3Vref + configClass.calibVrefS3) * 3.3f / 4095);
        }

        /// <summary>
        /// return sensor current in amps
        /// </summary>
        /// <returns></returns>
        private float getCurrentInAmps(float voltage, float reference, UInt32 sensor)
        {
            // sensitivity is overwritten for sensors 1-3; any other sensor number returns 0.
            float sensitivity=5;
            float current=0;
            if (sensor == 1)
            {
                sensitivity = configClass.mvPerAmpSensor1;
                // Volts times 1000 divided by the configured sensitivity: a 0.05 V difference at
                // sensitivity 25 gives 2.0, halved to 1.0 in fully differential mode. A
                // sensitivity of 0 makes the factor infinite.
                current = (voltage - reference) * ((float)(1 / sensitivity) * 1000f);
                if(configClass.outputModeEEPS1 == (uint)configClass.outputModeEEPEnum.fullyDifferential)
                    current = current / 2f;
            }
            else if (sensor == 2)
            {
                sensitivity = configClass.mvPerAmpSensor2;
                current = (voltage - reference) * ((float)(1 / sensitivity) * 1000f);
                if (configClass.outputModeEEPS2 == (uint)configClass.outputModeEEPEnum.fullyDifferential) 
                    current = current / 2f;
            }
            else if (sensor == 3)
            {
                sensitivity = configClass.mvPerAmpSensor3;
                current = (voltage - reference) * ((float)(1 / sensitivity) * 1000f);
                if (configClass.outputModeEEPS3 == (uint)configClass.outputModeEEPEnum.fullyDifferential) 
                    current = current / 2f;
            }
           

            return current;
        }

        /// <summary>
        /// current of sensor 1 in Amps
        /// </summary>
        /// <returns></returns>
        public float getCurrentSensor1Amps()
        {
            // With crosstalk on, returns the value computed in the constructor; otherwise computes
            // the uncorrected current from this frame's counts.
            if (configClass.crossTalk)
                return (float)ctcCurrent1;
            else
            {
                float sensorOutputVoltage = this.getVadcSensor1V();
                float referenceVoltage = this.getVrefSensor1V();
                return getCurrentInAmps(sensorOutputVoltage, referenceVoltage, 1);
            }
        }

        /// <summary>
        /// current of sensor 2 in Amps
        /// </summary>
        /// <returns></returns>
        public float getCurrentSensor2Amps()
        {
            if (configClass.crossTalk)
                return (float)ctcCurrent2;
            else
            {
                float sensorOutputVoltage = this.getVadcSensor2V();
                float referenceVoltage = this.getVrefSensor2V();
                return getCurrentInAmps(sensorOutputVoltage, referenceVoltage, 2);
            }
        }

        /// <summary>
        /// current of sensor 3 in Amps
        /// </summary>
        /// <returns></returns>
        public float getCurrentSensor3Amps()
        {
            if (configClass.crossTalk) 
                return (float)ctcCurrent3;
            else
            {
                var sensorOutputVoltage = this.getVadcSensor3V();
                var referenceVoltage = this.getVrefSensor3V();
                return getCurrentInAmps(sensorOutputVoltage, referenceVoltage, 3);
            }
        }
    }
}
