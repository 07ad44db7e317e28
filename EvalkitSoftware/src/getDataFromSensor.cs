/*
 * Collects continuous readout frames from a current sensor and averages them. startReadout and
 * startReadoutNoReset switch streaming on and off around a timed wait. Meanwhile ProcessRxData,
 * the callback handed to the device, cuts incoming bytes into 12-byte frames starting with 0xAA
 * and appends them to frameList. The public getters average per-sensor values over those frames
 * and clear the list afterwards.
 */
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using Cursor = System.Windows.Forms.Cursor;
using FTDIDeviceModule;
using SensorModule;
using EvalkitSoftware.View.Dialogs;
using HelperLibrary;

namespace EvalkitSoftware
{
    public class getDataFromSensor
    {
        private List<byte> dataFromBuffer;
        private List<contReadFrame> frameList;
        private currentSensor mDevice;
        public getDataFromSensor(ref currentSensor device)
        {
            mDevice = device;
            dataFromBuffer = new List<byte>();
            frameList = new List<contReadFrame>();
        }

        /// <summary>
        /// Starts streaming, discards the frames from the first second, collects for time ms, then
        /// stops and waits 250 ms. For example, time 1000 gives about one second of data after a
        /// one-second settle.
        /// </summary>
        private void startReadoutNoReset(ushort time)
        {
            frameList.Clear();
            mDevice.startReadout(true, ProcessRxData);
            System.Threading.Thread.Sleep(1000);
            lock (frameList) frameList.Clear();
            System.Threading.Thread.Sleep(time);
            mDevice.startReadout(false, ProcessRxData);
            System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Zeroes the readout configuration, refreshes the EEPROM output modes and clears
        /// configClass.crossTalk before a 250 ms streaming window. Unlike startReadoutNoReset,
        /// nothing is discarded here.
        /// </summary>
        private void startReadout()
        {
            mDevice.configureReadout(0, 0, 0, 0, 0);
            checkOutputModeEEP();
            configClass.crossTalk = false;
            System.Threading.Thread.Sleep(100);
            mDevice.startReadout(true, ProcessRxData);
            System.Threading.Thread.Sleep(250);
            mDevice.startReadout(false, ProcessRxData);
            System.Threading.Thread.Sleep(250);
        }

        /// <summary>
        /// Averages Vadc minus Vref per sensor over frames gathered for time ms, and scales by 1000
        /// for unit "mV" (0.0125 V becomes 12.5 mV). It writes the selected sensor's value to tb
        /// with four decimals and returns it. A selectedSensor outside 0 to 2 returns 0 and
        /// restores the cursor. With no frames each average is 0/0, which is NaN.
        /// </summary>
        public double getValueFromSensorNoReset(Control tb, ushort selectedSensor, string unit, ushort time)
        {
            Cursor.Current = Cursors.WaitCursor;

            double asy1 = 0;
            double asy2 = 0;
            double asy3 = 0;

                // Open Connection and start reading out the channel
                // Readout cache
                frameList.Clear();
                this.startReadoutNoReset(time);

                foreach (contReadFrame cRF in frameList)
                {
                    asy1 += cRF.getVadcSensor1V() - cRF.getVrefSensor1V();
                    asy2 += cRF.getVadcSensor2V() - cRF.getVrefSensor2V();
                    asy3 += cRF.getVadcSensor3V() - cRF.getVrefSensor3V();
                }

                asy1 /= frameList.Count;
                asy2 /= frameList.Count;
                asy3 /= frameList.Count;

                frameList.Clear();
                //Data in [mV]
                if (unit == "mV") 
                { 
                    asy1 *= 1000; 
                    asy2 *= 1000; 
                    asy3 *= 1000;
                }

           // Do it for each checked sensor
           if (selectedSensor == 0) { tb.Text = asy1.ToString("0.0000"); return asy1;}
           else if (selectedSensor == 1) {tb.Text = asy2.ToString("0.0000"); return asy2; }
           else if (selectedSensor == 2) { tb.Text = asy3.ToString("0.0000"); return asy3; }

           Cursor.Current = Cursors.Default;

           return 0;
        }

        /// <summary>
        /// Returns six averages of the per-frame LSB getters over one second of frames, in the
        /// order Aout 1, Vref 1, Aout 2, Vref 2, Aout 3, Vref 3.
        /// </summary>
        public double[] getVrefFromSensor()
        {
            Cursor.Current = Cursors.WaitCursor;

            double[] data = { 0,0,0,0,0,0 }; //Aout 1 ,Vref 1, Aout 2 ,Vref 2, Aout 3, Vref 3

            double VrefLSBS1 = 0;
            double VrefLSBS2 = 0;
            double VrefLSBS3 = 0;
            double AoutLSBS1 = 0;
            double AoutLSBS2 = 0;
            double AoutLSBS3 = 0;


            // Open Connection and start reading out the channel
            // Readout cache
            frameList.Clear();
            this.startReadoutNoReset(1000);


            // Above 10000 frames, the oldest 1000 are dropped before averaging.
            if (frameList.Count > 10000){frameList.RemoveRange(0, 1000);}

            foreach (contReadFrame cRF in frameList)
            {
                VrefLSBS1 += cRF.getVrefLSBS1();
                VrefLSBS2 += cRF.getVrefLSBS2();
                VrefLSBS3 += cRF.getVrefLSBS3();
                AoutLSBS1 += cRF.getAoutLSBS1();
                AoutLSBS2 += cRF.getAoutLSBS2();
                AoutLSBS3 += cRF.getAoutLSBS3();
            }

            data[1] = VrefLSBS1 / frameList.Count;
            data[3] = VrefLSBS2 / frameList.Count;
            data[5] = VrefLSBS3 / frameList.Count;

            data[0] = AoutLSBS1 / frameList.Count;
            data[2] = AoutLSBS2 / frameList.Count;
            data[4] = AoutLSBS3 / frameList.Count;

            frameList.Clear();

            Cursor.Current = Cursors.Default;

            return data;
        }

        /// <summary>
        /// Same averaging and output as getValueFromSensorNoReset, but over startReadout's 250 ms
        /// window after reconfiguring the device. frameList is not cleared first; each getter
        /// clears it after averaging.
        /// </summary>
        public double getValueFromSensor(Control tb, ushort selectedSensor, string unit)
        {
            Cursor.Current = Cursors.WaitCursor;

            double asy1 = 0;
            double asy2 = 0;
            double asy3 = 0;

                // Open Connection and start reading out the channel
                // Readout cache
                this.startReadout();

                foreach (contReadFrame cRF in frameList)
                {
                    asy1 += cRF.getVadcSensor1V() - cRF.getVrefSensor1V();
                    asy2 += cRF.getVadcSensor2V() - cRF.getVrefSensor2V();
                    asy3 += cRF.getVadcSensor3V() - cRF.getVrefSensor3V();
                }

                asy1 /= frameList.Count;
                asy2 /= frameList.Count;
                asy3 /= frameList.Count;

                frameList.Clear();
                //Data in [mV]
                if (unit == "mV") 
                { 
                    asy1 *= 1000; 
                    asy2 *= 1000; 
                    asy3 *= 1000;
                }

            // Do it for each checked sensor
            if (selectedSensor == 0) { tb.Text = asy1.ToString("0.0000"); return asy1; }
            else if (selectedSensor == 1) { tb.Text = asy2.ToString("0.0000"); return asy2; }
            else if (selectedSensor == 2) { tb.Text = asy3.ToString("0.0000"); return asy3; }

            Cursor.Current = Cursors.Default;

            return 0;
        }

        /// <summary>
        /// Builds and disposes a simplifiedEEPROM reader with the flag true. If that throws, a
        /// warning is logged and all three configClass output modes fall back to 10.
        /// </summary>
        private void checkOutputModeEEP()
        {
            try
            {
                View.Dialogs.simplifiedEEPROM eepReader = new View.Dialogs.simplifiedEEPROM(ref mDevice, true);
                eepReader.Dispose();
            }
            catch
            {
                Singleton<Logger>.Instance.Log("Error at reading eeprom. Default values of 10", Logger.LogLevel.WARNING);
                configClass.outputModeEEPS1 = 10;
                configClass.outputModeEEPS2 = 10;
                configClass.outputModeEEPS3 = 10;
            }
        }

        /// ------------------------------
        /// ReadOutConfiguration functions
        /// ------------------------------
        public void ProcessRxData(byte[] data)
        {
            System.Threading.Thread.Sleep(1);
            // Check received data bytes
                if (data != null)
                    if (data.Length > 0)
                    {
                        // Chunks accumulate across calls, so a frame split between two chunks is
                        // still parsed.
                        dataFromBuffer.AddRange(data);
                        // Null or empty chunks leave the buffer untouched. While at least 12 bytes
                        // remain, a leading 0xAA starts a 12-byte frame, and any other leading
                        // byte is dropped one at a time to resynchronise.
                        while (dataFromBuffer.Count > 11)
                        {
                            // For example, 15 buffered bytes starting 0x00, 0xAA: the first byte
                            // is dropped, a frame is taken from the next 12, and two bytes wait
                            // for the next call.
                            if (dataFromBuffer[0] == 0xAA)
                            {
                                // Locked to match the clear in startReadoutNoReset, which runs on
                                // the caller's thread.
                                lock (frameList) frameList.Add(new contReadFrame(dataFromBuffer.GetRange(0, 12).ToArray()));
                                dataFromBuffer.RemoveRange(0, 12);
                            }
                            else dataFromBuffer.RemoveAt(0);
                        }
                    }
        }
    }
}
