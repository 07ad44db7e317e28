using System;
using System.Threading;
using System.Windows.Forms;
using SensorModule;
using EvalkitSoftware.Properties;

namespace EvalkitSoftware.View
{
    /// <summary>
    /// Reads the three sensor temperatures in a background loop started by the constructor. Shown,
    /// it displays, charts and optionally logs them; built and never shown, callers poll
    /// getNoReadouts and getLastTemperature and end the loop with stopReadout.
    /// </summary>
    public partial class tempReading : Form
    {
        private volatile bool exit;
        private currentSensor mDevice;
        private Thread continousRead;
        private fileLogging fileLogger;
        private int noReadouts;
        private float[] lastTemperature = new float[3];

        private delegate void dSetValues(float[] temperature);

        public tempReading(ref currentSensor device)
        {
            InitializeComponent();
            Icon = Resources.cs_icon;
            this.mDevice = device;
            this.exit = false;
            continousRead = new Thread(readTemp);
            continousRead.IsBackground = true;
            continousRead.Start();
        }

        public int getNoReadouts()
        {
            return noReadouts;
        }

        /// <summary>
        /// Latest temperature in degC of sensor 0 to 2.
        /// </summary>
        public float getLastTemperature(ushort sensor)
        {
            return lastTemperature[sensor];
        }

        /// <summary>
        /// Ends the loop and waits for it; the board is free for other commands afterwards.
        /// </summary>
        public void stopReadout()
        {
            exit = true;
            if (continousRead != null)
            {
                continousRead.Join();
                continousRead = null;
            }
        }

        private void readTemp()
        {
            while (!exit)
            {
                try
                {
                    UInt16[] raw = mDevice.readTemperature();
                    float[] temperature = mDevice.convertTempToC(raw);
                    lastTemperature = temperature;
                    noReadouts++;
                    // Headless the form has no handle and nothing is displayed.
                    if (IsHandleCreated)
                    {
                        BeginInvoke(new dSetValues(setValues), new object[] { temperature });
                    }
                    fileLogging logger = fileLogger;
                    if (logger != null)
                    {
                        lock (logger)
                        {
                            logger.writeTemperatureValue(temperature[0], raw[0], temperature[1], raw[1], temperature[2], raw[2]);
                        }
                    }
                }
                catch
                {
                }
                Thread.Sleep(100);
            }
        }

        private void setValues(float[] temperature)
        {
            tbSensor1.Text = temperature[0].ToString("0.00");
            tbSensor2.Text = temperature[1].ToString("0.00");
            tbSensor3.Text = temperature[2].ToString("0.00");
            changeGraphScale(temperature[0], temperature[1], temperature[2]);
            cTemperature.Series[0].Points.AddY((double)temperature[0]);
            cTemperature.Series[1].Points.AddY((double)temperature[1]);
            cTemperature.Series[2].Points.AddY((double)temperature[2]);
            if (cTemperature.Series[0].Points.Count > 100)
            {
                cTemperature.Series[0].Points.RemoveAt(0);
                cTemperature.Series[1].Points.RemoveAt(0);
                cTemperature.Series[2].Points.RemoveAt(0);
            }
        }

        /// <summary>
        /// Y axis up to 50, 100 or 150 degC, the smallest holding all three values, in steps of a
        /// fifth of that; from 0, or below 0 degC from the step under the lowest value.
        /// </summary>
        private void changeGraphScale(float t1, float t2, float t3)
        {
            float max = Math.Max(t1, Math.Max(t2, t3));
            float min = Math.Min(t1, Math.Min(t2, t3));
            double yMax = max > 100 ? 150 : (max > 50 ? 100 : 50);
            double step = yMax / 5;
            cTemperature.ChartAreas[0].AxisY.Maximum = yMax;
            cTemperature.ChartAreas[0].AxisY.Minimum = Math.Min(0, Math.Floor(min / step) * step);
            cTemperature.ChartAreas[0].AxisY.Interval = step;
        }

        private void bStartLog_Click(object sender, EventArgs e)
        {
            if (bStartLog.Text == "Start")
            {
                configClass.samplingRate = "10 samples/s";
                fileLogging logger = new fileLogging("Temperature", mDevice);
                logger.createFile();
                if (logger.fileCreated)
                {
                    fileLogger = logger;
                    bStartLog.Text = "Stop";
                }
                else
                {
                    logger.stopFileLogging();
                }
            }
            else
            {
                bStartLog.Text = "Start";
                fileLogging logger = fileLogger;
                fileLogger = null;
                // The loop may be writing a row; stopping after it is done keeps the file whole.
                lock (logger)
                {
                    logger.stopFileLogging();
                }
            }
        }

        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {
            if (keyData == Keys.Escape)
            {
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }

        private void tempReading_FormClosing(object sender, FormClosingEventArgs e)
        {
            stopReadout();
            if (fileLogger != null)
            {
                fileLogger.stopFileLogging();
                fileLogger = null;
            }
        }
    }
}
