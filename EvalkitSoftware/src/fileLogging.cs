/*
 * Writes readout data to a separator-delimited text file, either chosen by the user or passed in,
 * with the file name "0" meaning none is chosen. A header (device type, date, time, mode, sampling
 * rate, mode-specific column titles) precedes the data. The value writers write only once
 * headerWritten is set. stopFileLogging and flushBuffer clear that flag, so writeData then starts
 * a new header block, reopening the file in append mode if it was closed. Failures to open the
 * file warn once and stop logging.
 */
using System;
using System.IO;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using FTDIDeviceModule;
using SensorModule;

namespace EvalkitSoftware
{
    public class fileLogging
    {
        /// <summary>
        /// Set by showSaveDialog to whether a path was chosen; cleared when the stream cannot be
        /// opened.
        /// </summary>
        public bool fileCreated;
        private string fileName;
        private StreamWriter mTempStream;
        private string mReadoutMode;
        /// <summary>
        /// Appended after every field, including the last one on a line.
        /// </summary>
        private string mSeparator = Properties.Settings.Default.Seperator;
        private currentSensor mDevice;
        private bool headerWritten;
        /// <summary>
        /// Keeps the open-failure warning from repeating; reset after a successful open.
        /// </summary>
        public bool fileInUseErrorShown;

        public fileLogging(string readOutMode, currentSensor device)
        {
            fileName = "0";
            mReadoutMode = readOutMode;
            mDevice = device;
        }

        public fileLogging()
        {
        }

        /// <summary>
        /// Asks for a path, opens it for appending and writes the header at once. Returns false
        /// when the dialog is cancelled or fails (name "0") or when the file cannot be opened.
        /// </summary>
        public bool createFile()
        {
            // Try create StreamWriter
            fileName = showSaveDialog();

            // Check if i canceled
            if (fileName != "0")
            {
                if (createTempStream())
                {
                    writeHeader();
                    return true;
                }
                else
                {
                    fileCreated = false;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Opens the given path without writing a header; the first writeData call adds it. Passing
        /// "0" opens nothing and returns false.
        /// </summary>
        public bool createFile(string fileName)
        {
            // Check if i canceled
            if (fileName != "0")
            {
                this.fileName = fileName;
                if (createTempStream())
                {
                    return true;
                }
                else
                {
                    fileCreated = false;
                    return false;
                }
            }
            return false;
        }

        /// <summary>
        /// Unlike the value writers, writeLine and writeText don't check headerWritten.
        /// </summary>
        public void writeLine(string text)
        {
            mTempStream.WriteLine(text + mSeparator);
        }

        public void writeText(string text)
        {
            mTempStream.Write(text + mSeparator);
        }

        /// <summary>
        /// Opens in append mode, so an existing file keeps its content and a new header block
        /// follows it. On failure the warning is shown once, logging is stopped and false is
        /// returned; later failures stay silent until an open succeeds.
        /// </summary>
        private bool createTempStream()
        {
            try{ mTempStream = new StreamWriter(fileName, true); fileInUseErrorShown = false; return true; }
            catch{ if(!fileInUseErrorShown){ MessageBox.Show("Cannot create file. Make sure it is not used by another program.\nReadout will continue but data will not be saved to file!", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Hand); fileInUseErrorShown = true; stopFileLogging(); }  return false; }
        }

        /// <summary>
        /// The text depends on mReadoutMode: "Registers", "Temperature" and "Normal readout" each
        /// add a column-title line, and any other mode gets only the preamble and a blank line.
        /// </summary>
        private void writeHeader()
        {
            mTempStream.WriteLine("Evalkit Software for " + mDevice.mSensorType.ToString() + mSeparator);
            mTempStream.WriteLine("Date: " + DateTime.Now.ToLongDateString() + mSeparator);
            mTempStream.WriteLine("Time:" + DateTime.Now.ToLongTimeString() + mSeparator);
            mTempStream.WriteLine("Measurement Mode: " + mReadoutMode + mSeparator);
            mTempStream.WriteLine("Sampling rate: " + configClass.samplingRate + mSeparator);
            mTempStream.Write(Environment.NewLine);
            if (mReadoutMode == "Registers")
            {
                mTempStream.Write("Sensor 1[LSB]" + mSeparator);
                mTempStream.Write("Sensor 2[LSB]" + mSeparator);
                mTempStream.Write("Sensor 3[LSB]" + mSeparator);
                mTempStream.Write(Environment.NewLine);
            }
            else if (mReadoutMode == "Temperature")
            {
                mTempStream.Write("Temperature Sensor 1 [C]" + mSeparator);
                mTempStream.Write("Temperature Sensor 1 [LSB]" + mSeparator);
                mTempStream.Write("Temperature Sensor 2 [C]" + mSeparator);
                mTempStream.Write("Temperature Sensor 2 [LSB]" + mSeparator);
                mTempStream.Write("Temperature Sensor 3 [C]" + mSeparator);
                mTempStream.Write("Temperature Sensor 3 [LSB]" + mSeparator);
                mTempStream.Write(Environment.NewLine);
            }
            else if (mReadoutMode == "Normal readout")
            {
                mTempStream.Write("AOUT Sensor 1 [V]" + mSeparator);
                mTempStream.Write("VREF Sensor 1 [V]" + mSeparator);
                mTempStream.Write("Current Sensor 1 [A]" + mSeparator);
                mTempStream.Write("Current Sensor 1 OCD_A" + mSeparator);
                mTempStream.Write("Current Sensor 1 OCD_B" + mSeparator);
                mTempStream.Write("AOUT Sensor 2 [V]" + mSeparator);
                mTempStream.Write("VREF Sensor 2 [V]" + mSeparator);
                mTempStream.Write("Current Sensor 2 [A]" + mSeparator);
                mTempStream.Write("Current Sensor 2 OCD_A" + mSeparator);
                mTempStream.Write("Current Sensor 2 OCD_B" + mSeparator);
                mTempStream.Write("AOUT Sensor 3 [V]" + mSeparator);
                mTempStream.Write("VREF Sensor 3 [V]" + mSeparator);
                mTempStream.Write("Current Sensor 3 [A]" + mSeparator);
                mTempStream.Write("Current Sensor 3 OCD_A" + mSeparator);
                mTempStream.Write("Current Sensor 3 OCD_B" + mSeparator);
                mTempStream.Write(Environment.NewLine);
            }
            headerWritten = true;
        }

        /// <summary>
        /// Ends the current block with a newline, then flushes and closes; does nothing without a
        /// stream. fileName is kept, so a later writeData reopens the same file.
        /// </summary>
        public void stopFileLogging()
        {
            if (mTempStream != null){
            headerWritten = false;
            mTempStream.Write(Environment.NewLine);
            mTempStream.Flush();
            mTempStream.Close();
            mTempStream = null;}
        }

        /// <summary>
        /// Keeps the stream open but clears headerWritten, so the next writeData writes a fresh
        /// header below the flushed data.
        /// </summary>
        public void flushBuffer()
        {
            if (mTempStream != null)
            {
            headerWritten = false;
            mTempStream.Write(Environment.NewLine);
            mTempStream.Flush();
            }
        }

        /// <summary>
        /// Writes one row per call, each temperature with two decimals followed by its raw value;
        /// skipped until a header exists.
        /// </summary>
        public void writeTemperatureValue(float v1, ushort v1lsb, float v2, ushort v2lsb, float v3, ushort v3lsb)
        {
            if (mTempStream != null && headerWritten)
            {
                mTempStream.Write(v1.ToString("0.00") + mSeparator);
                mTempStream.Write(v1lsb.ToString() + mSeparator);
                mTempStream.Write(v2.ToString("0.00") + mSeparator);
                mTempStream.Write(v2lsb.ToString() + mSeparator);
                mTempStream.Write(v3.ToString("0.00") + mSeparator);
                mTempStream.Write(v3lsb.ToString() + mSeparator);
                mTempStream.Write(Environment.NewLine);
            }
        }

        /// <summary>
        /// The "0.00" format turns a raw value of 512 into 512.00.
        /// </summary>
        public void writeRegisters(ushort d1, ushort d2, ushort d3)
        {
            if (mTempStream != null && headerWritten)
            {
                mTempStream.Write(d1.ToString("0.00") + mSeparator);
                mTempStream.Write(d2.ToString("0.00") + mSeparator);
                mTempStream.Write(d3.ToString("0.00") + mSeparator);
                mTempStream.Write(Environment.NewLine);
            }
        }
        /// <summary>
        /// Reopens the stored file if it was closed, writes the header if it is missing, then
        /// writes the field. A lone Environment.NewLine ends the row without a separator.
        /// </summary>
        public void writeData(string data)
        {
            if (fileName != "0" && mTempStream == null)
            {
                if (!createTempStream())
                {
                    return;
                }
            }

            if (mTempStream != null && !headerWritten)
            {
                writeHeader();
            }

            if (mTempStream != null && headerWritten)
            {
                if (data == Environment.NewLine)
                {
                    mTempStream.Write(data);
                }
                else { mTempStream.Write(data + mSeparator); }
            }
        }

        /// <summary>
        /// Returns the chosen path, or "0" when the dialog is cancelled or throws, and sets
        /// fileCreated to match. OverwritePrompt asks before an existing file is picked, although
        /// the file is then opened for appending.
        /// </summary>
        private string showSaveDialog()
        {
            try
            {
                // Show save dialog

                SaveFileDialog d = new SaveFileDialog();
                d.InitialDirectory = Environment.GetFolderPath(Environment.SpecialFolder.Desktop); //default folder is Desktop
                d.Filter = "Text files(CSV(*.csv)|*.csv|All files (*.*)|*.*";
                d.Title = "Where do you want to save the file?";
                d.RestoreDirectory = true;
                d.DefaultExt = "csv";
                d.OverwritePrompt = true;
                if (d.ShowDialog() == DialogResult.OK)
                {
                    fileCreated = true;
                    return d.FileName;
                }
                else
                {
                    fileCreated = false;
                    return "0";
                }
            }
            catch (Exception)
            {
                fileCreated = false;
                MessageBox.Show("File could not be saved. Make sure you have write rights at that location", "Warning", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return "0";
            }
        }

    }
}
