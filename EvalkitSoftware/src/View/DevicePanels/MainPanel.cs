/*
 * Shows live readings from three current sensors in three charts, and drives two capture modes
 * from a single Start button. The device delivers raw bytes to ProcessRxData (continuous mode) or
 * ProcessRxDataTriggered (triggered mode). These cut the bytes into frames and append them, under
 * mLock, to frameList or frameListTriggered. A background thread started by
 * StartRefreshThreadMainPanel runs tRefreshValues, which drains those frames, averages them, posts
 * them to the charts through BeginInvoke-based helpers and writes them to the log file when one is
 * open. The mode combo box swaps the settings panel in the right column and sets readoutMode,
 * which bStart_Click reads to decide how to start a readout.
 */
#region Using

using System;
using System.Collections.Generic;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;


using SensorModule;
using HelperLibrary;
using EvalkitSoftware.View.SettingsPanels;
#endregion

namespace EvalkitSoftware.View.DevicePanels
{
    /// <summary>
    /// Klasse in der das MainPanel des Ev-gui implementiert wird.
    /// </summary>
    internal partial class MainPanel : UserControl, IMainPanel
    {
        #region Member

        /// <summary>
        /// Board this panel talks to; it is passed by ref to the dialogs and settings panels
        /// created here.
        /// </summary>
        private currentSensor mDevice;
        /// <summary>
        /// Menu of the hosting window. It is disabled while a readout runs and enabled again when
        /// the readout stops or a triggered capture finishes.
        /// </summary>
        private MenuStrip mMenuStrip;
        /// <summary>
        /// Signalled by TerminateRefreshThreadMainPanel to end tRefreshValues. The loops poll it
        /// with a zero timeout, so a stop takes effect at the next pass of the loop.
        /// </summary>
        private AutoResetEvent mMainPanelRefreshThreadStop = new AutoResetEvent(false);
        private DateTime mTimeNow = DateTime.Now;
        private string mFileSeparator = " ; ";
        /// <summary>
        /// The only refresh thread; null when none was started or after it was joined.
        /// </summary>
        private Thread mRefreshThreadMainPanel;
        private List<GraphControl> mListGraphControls;

        /// <summary>
        /// Raw bytes received but not yet cut into frames, shared by both receive callbacks. A
        /// trailing partial frame waits here for the next chunk.
        /// </summary>
        private List<byte> dataFromBuffer;
        /// <summary>
        /// Continuous frames, appended by ProcessRxData and drained by the refresh loop, in both
        /// cases under mLock.
        /// </summary>
        private List<contReadFrame> frameList;
        /// <summary>
        /// Triggered frames, collected until a capture is complete, then read and emptied by
        /// tRefreshValues under mLock.
        /// </summary>
        private List<triggeredReadFrame> frameListTriggered;

        /// <summary>
        /// Holds an OperationMode value, set by the config method of each mode; tRefreshValues and
        /// bStart_Click branch on it.
        /// </summary>
        private byte readoutMode;

        /// <summary>
        /// Held by the receive callbacks while they append frames, and by the refresh loops while
        /// they read or take the frame lists.
        /// </summary>
        private object mLock = new object();
        #endregion

        /// <summary>
        /// Settings panel for triggered mode. It exists only after that mode was chosen, and the
        /// triggered start reads threshold, sensor, edge and capture time from it.
        /// </summary>
        private osciloscopePanel oscPanel;
        /// <summary>
        /// Panel that receives the current averages and the latest frame while continuous readout
        /// runs.
        /// </summary>
        private continousPanel contPanel;
        private calibrationPanel calibPanel;
        private doubleWordCalibration calibPanelDW;
        private basicSettings baseSettings;
        #region Lists

        //continuos values
        List<float> s1Values;
        List<ushort> s1ValuesOCDA;
        List<ushort> s1ValuesOCDB;
        List<float> s2Values;
        List<ushort> s2ValuesOCDA;
        List<ushort> s2ValuesOCDB;
        List<float> s3Values;
        List<ushort> s3ValuesOCDA;
        List<ushort> s3ValuesOCDB;

        /// <summary>
        /// Second set of the nine chart lists. setChart fills one set while the charts stay bound
        /// to the other, and swaps sets when the filled one reaches 1000 entries.
        /// </summary>
        List<float> s1ValuesB;
        List<ushort> s1ValuesOCDAB;
        List<ushort> s1ValuesOCDBB;
        List<float> s2ValuesB;
        List<ushort> s2ValuesOCDAB;
        List<ushort> s2ValuesOCDBB;
        List<float> s3ValuesB;
        List<ushort> s3ValuesOCDAB;
        List<ushort> s3ValuesOCDBB;


        #endregion

        /// <summary>
        /// Created anew each time the refresh thread starts, and handed by ref to every frame
        /// constructor in the receive callbacks.
        /// </summary>
        CrossTalkCalculation ctc;
        /// <summary>
        /// Null whenever logging is off; cbLogData_CheckedChanged creates it, stops it and clears
        /// it.
        /// </summary>
        private fileLogging fileLogger;

        #region States and stuff

        /// <summary>
        /// Enum die angibt in welchem Modus sich die Fast Streaming Readout Routine befindet.
        /// Mode Counter -> Messwert zählen.
        /// Mode FirstCmdLsb -> Erstes Command Byte LSB erwartet.
        /// Mode FirstCmdMsb -> Erstes Command Byte MSB erwartet.
        /// Mode SecondCmdLsb -> Zweites Command Byte LSB erwartet.
        /// Mode SecondCmdMsb -> Zweites Command Byte MSB erwartet.
        /// </summary>
        private enum FastReadStates : int
        {
            Counter,
            FirstCmdLsb,
            FirstCmdMsb,
            SecondCmdLsb,
            SecondCmdMsb
        }

        /// <summary>
        /// Enum zur Abfrage der Trigger- und Continueves-Mode.
        /// Mode Triggered -> um Trigger Mode abzufragen.
        /// Mode Continuous -> um Continuous Mode abzufragen.
        /// </summary>
        private enum OperationMode : byte
        {
            /// <summary>
            /// This byte value is stored in readoutMode and is also passed as the mode argument of
            /// configureReadout.
            /// </summary>
            Triggered = 0x01,
            Continous = 0x00
        }
            #endregion

        private const string foundMin = "Found Min";
        private const string foundMax = "Found Max";

        private const string cEnableTestMode = "Enable Testmode";
        private const string cDisableTestMode = "Disable Testmode";

        /// <summary>
        /// Chooses which list set setChart fills: true for the first set, false for the B set. It
        /// starts false, so the first 1000 frames go into the B lists.
        /// </summary>
        bool buffer;

        #region constructor
        /// <summary>
        /// Prepares charts, lists and the mode list. It then asks the board for its calibration
        /// data and, if there is none, offers the toolbox calibration dialog.
        /// </summary>
        public MainPanel(currentSensor device, ref MenuStrip ms)
        {
            InitializeComponent();
            this.mDevice = device;
            this.mMenuStrip = ms;
            this.mListGraphControls = new List<GraphControl>();
            dataFromBuffer = new List<byte>();

            frameList = new List<contReadFrame>();
            frameListTriggered = new List<triggeredReadFrame>();
            configCharts();
            // Selecting index 0 fires cbModeSelection_SelectedIndexChanged at once. That installs
            // the continuous panel and sets readoutMode before the constructor returns. The lists
            // are created afterwards, but they are only used once a readout runs.
            cbModeSelection.SelectedIndex = 0;
            initLists();
            initModeSelection();
            Thread.Sleep(500);
            // When readBoardCalibrationData returns false the user is prompted; choosing Cancel
            // lets the panel open without calibration.
            if (!mDevice.readBoardCalibrationData())
            {
                if (MessageBox.Show("Toolbox not calibrated. Readout and sensor calibration error may appear.\nPress OK to start calibration procedure or Cancel to continue without calibration",
                    "Info", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) == DialogResult.OK)
                {
                    Dialogs.toolboxCalibration calibrationDialog = new Dialogs.toolboxCalibration(ref mDevice);
                    calibrationDialog.ShowDialog();
                }
            }
        }
        #endregion

        private void initModeSelection()
        {
            // This is an exact type match, so a subclass of TLE4971 takes the else branch. For
            // TLE4971 the two calibration entries are removed if present. Other devices get the
            // basic configuration and double code word entries appended after the continuous
            // entry.
            if(mDevice.GetType().Equals(typeof(TLE4971)))
            {
                if(cbModeSelection.Items.Contains("Single Code Word Calibration"))
                {
                    cbModeSelection.Items.Remove("Single Code Word Calibration");
                }
                if (cbModeSelection.Items.Contains("Double Code Word Calibration"))
                {
                    cbModeSelection.Items.Remove("Double Code Word Calibration");
                }
            }
            else
            {
                cbModeSelection.Items.Add("Basic configuration");
                cbModeSelection.Items.Add("Double Code Word Calibration");
            }
        }

        private void initLists()
        {
            // Creates all eighteen chart lists empty; setChart relies on every one of them being
            // non-null.
            s1Values = new List<float>();
            s1ValuesOCDA = new List<ushort>();
            s1ValuesOCDB = new List<ushort>();
            s2Values = new List<float>();
            s2ValuesOCDA = new List<ushort>();
            s2ValuesOCDB = new List<ushort>();
            s3Values = new List<float>();
            s3ValuesOCDA = new List<ushort>();
            s3ValuesOCDB = new List<ushort>();

            s1ValuesB = new List<float>();
            s1ValuesOCDAB = new List<ushort>();
            s1ValuesOCDBB = new List<ushort>();
            s2ValuesB = new List<float>();
            s2ValuesOCDAB = new List<ushort>();
            s2ValuesOCDBB = new List<ushort>();
            s3ValuesB = new List<float>();
            s3ValuesOCDAB = new List<ushort>();
            s3ValuesOCDBB = new List<ushort>();
        }

        private void configCharts()
        {
            // Gives each chart a Y range of -50 to 50 with a tick every 10 (50 / 5 by integer
            // division). This matches what the scale handlers compute for the default scale value
            // 5 (5 × 10 and 5 × 2). It also enables zooming and cursor selection on both axes.
            ushort maxValue = 50;
            ushort intervalDivider = 5;
            cSensor1.ChartAreas[0].AxisY.Maximum = maxValue;
            cSensor1.ChartAreas[0].AxisY.Minimum = -maxValue;
            cSensor1.ChartAreas[0].AxisY.Interval = maxValue / intervalDivider;
            ChartArea CA = cSensor1.ChartAreas[0];  // quick reference
            CA.AxisX.ScaleView.Zoomable = true;
            CA.AxisY.ScaleView.Zoomable = true;
            CA.CursorX.AutoScroll = true;
            CA.CursorY.AutoScroll = true;

            CA.CursorX.IsUserSelectionEnabled = true;
            CA.CursorY.IsUserSelectionEnabled = true;

            cSensor2.ChartAreas[0].AxisY.Maximum = maxValue;
            cSensor2.ChartAreas[0].AxisY.Minimum = -maxValue;
            cSensor2.ChartAreas[0].AxisY.Interval = maxValue / intervalDivider;

            ChartArea CA2 = cSensor2.ChartAreas[0];  // quick reference
            CA2.AxisX.ScaleView.Zoomable = true;
            CA2.AxisY.ScaleView.Zoomable = true;
            CA2.CursorX.AutoScroll = true;
            CA2.CursorY.AutoScroll = true;

            CA2.CursorX.IsUserSelectionEnabled = true;
            CA2.CursorY.IsUserSelectionEnabled = true;

            cSensor3.ChartAreas[0].AxisY.Maximum = maxValue;
            cSensor3.ChartAreas[0].AxisY.Minimum = -maxValue;
            cSensor3.ChartAreas[0].AxisY.Interval = maxValue / intervalDivider;
            ChartArea CA3 = cSensor3.ChartAreas[0];  // quick reference
            CA3.AxisX.ScaleView.Zoomable = true;
            CA3.AxisY.ScaleView.Zoomable = true;
            CA3.CursorX.AutoScroll = true;
            CA3.CursorY.AutoScroll = true;

            CA3.CursorX.IsUserSelectionEnabled = true;
            CA3.CursorY.IsUserSelectionEnabled = true;
        }

        private delegate void dSetTextboxColor(TextBox tb, Color BackGround);
        /// <summary>
        /// When called off the UI thread it reposts itself with BeginInvoke and returns without
        /// waiting, so the color is set later on the UI thread. The other Set helpers and
        /// enableBoxes follow the same pattern.
        /// </summary>
        private void SetTextboxColor(TextBox tb, Color BackGround)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dSetTextboxColor(SetTextboxColor), new object[] { tb, BackGround });
                return;
            }
            tb.BackColor = BackGround;
        }

        /// <summary>
        /// Writes one line of fifteen fields per frame, five per sensor: ADC voltage and reference
        /// voltage with three decimals, current with two, then two OCD values. Sensor n uses OCD
        /// indexes 2n-2 and 2n-1, so sensor 2 uses 2 and 3. Nothing is written while logging is
        /// off.
        /// </summary>
        private void writeToFile(triggeredReadFrame crf)
        {
            if (fileLogger != null)
            {
                fileLogger.writeData(crf.getVadcSensor1V().ToString("0.000"));
                fileLogger.writeData(crf.getVrefSensor1V().ToString("0.000"));
                fileLogger.writeData(crf.getCurrentSensor1Amps().ToString("0.00"));
                fileLogger.writeData(crf.getOCD(0).ToString());
                fileLogger.writeData(crf.getOCD(1).ToString());

                fileLogger.writeData(crf.getVadcSensor2V().ToString("0.000"));
                fileLogger.writeData(crf.getVrefSensor2V().ToString("0.000"));
                fileLogger.writeData(crf.getCurrentSensor2Amps().ToString("0.00"));
                fileLogger.writeData(crf.getOCD(2).ToString());
                fileLogger.writeData(crf.getOCD(3).ToString());

                fileLogger.writeData(crf.getVadcSensor3V().ToString("0.000"));
                fileLogger.writeData(crf.getVrefSensor3V().ToString("0.000"));
                fileLogger.writeData(crf.getCurrentSensor3Amps().ToString("0.00"));
                fileLogger.writeData(crf.getOCD(4).ToString());
                fileLogger.writeData(crf.getOCD(5).ToString());

                fileLogger.writeData(Environment.NewLine);
            }

        }
            
        /// <summary>
        /// Uses the same line layout as the triggered overload. Once the logger reports that it
        /// showed a file-in-use error, writing stops and cbLogData is unchecked; its handler then
        /// stops and clears the logger.
        /// </summary>
        private void writeToFile(contReadFrame crf)
        {
            if (fileLogger != null)
            {
                if (fileLogger != null && !fileLogger.fileInUseErrorShown)
                {
                    fileLogger.writeData(crf.getVadcSensor1V().ToString("0.000"));
                    fileLogger.writeData(crf.getVrefSensor1V().ToString("0.000"));
                    fileLogger.writeData(crf.getCurrentSensor1Amps().ToString("0.00"));
                    fileLogger.writeData(crf.getOCD(0).ToString());
                    fileLogger.writeData(crf.getOCD(1).ToString());

                    fileLogger.writeData(crf.getVadcSensor2V().ToString("0.000"));
                    fileLogger.writeData(crf.getVrefSensor2V().ToString("0.000"));
                    fileLogger.writeData(crf.getCurrentSensor2Amps().ToString("0.00"));
                    fileLogger.writeData(crf.getOCD(2).ToString());
                    fileLogger.writeData(crf.getOCD(3).ToString());

                    fileLogger.writeData(crf.getVadcSensor3V().ToString("0.000"));
                    fileLogger.writeData(crf.getVrefSensor3V().ToString("0.000"));
                    fileLogger.writeData(crf.getCurrentSensor3Amps().ToString("0.00"));
                    fileLogger.writeData(crf.getOCD(4).ToString());
                    fileLogger.writeData(crf.getOCD(5).ToString());

                    fileLogger.writeData(Environment.NewLine);
                }
                else if(fileLogger.fileInUseErrorShown)
                {
                    cbLogData.Checked = false;
                }

            }
                
        }

        private delegate void dChartControlRefresh(contReadFrame value);
        /// <summary>
        /// Runs on the UI thread; the refresh thread posts each frame here. Each list set gathers
        /// 1000 frames, then the three charts are bound to it in one step and the other set is
        /// cleared for the next 1000. Example: with buffer false, frames 1 to 1000 go into the B
        /// lists. Frame 1000 brings the count to 1000 (&gt; 999), the charts show those 1000 points
        /// and buffer turns true.
        /// </summary>
        private void setChart(contReadFrame val)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dChartControlRefresh(this.setChart), new object[] { val });
                return;
            }
            if (buffer)
            {
                s1Values.Add(val.getCurrentSensor1Amps());
                s1ValuesOCDA.Add(val.getOCD(0));
                s1ValuesOCDB.Add(val.getOCD(1));

                s2Values.Add(val.getCurrentSensor2Amps());
                s2ValuesOCDA.Add(val.getOCD(2));
                s2ValuesOCDB.Add(val.getOCD(3));

                s3Values.Add(val.getCurrentSensor3Amps());
                s3ValuesOCDA.Add(val.getOCD(4));
                s3ValuesOCDB.Add(val.getOCD(5));

                if (s1Values.Count > 999)
                {
                    // Binding replaces the series' points with the list's values, so each chart
                    // shows exactly the 1000 values of the set just filled.
                    cSensor1.Series[0].Points.DataBindY(s1Values);
                    cSensor1.Series[1].Points.DataBindY(s1ValuesOCDA);
                    cSensor1.Series[2].Points.DataBindY(s1ValuesOCDB);

                    cSensor2.Series[0].Points.DataBindY(s2Values);
                    cSensor2.Series[1].Points.DataBindY(s2ValuesOCDA);
                    cSensor2.Series[2].Points.DataBindY(s2ValuesOCDB);

                    cSensor3.Series[0].Points.DataBindY(s3Values);
                    cSensor3.Series[1].Points.DataBindY(s3ValuesOCDA);
                    cSensor3.Series[2].Points.DataBindY(s3ValuesOCDB);

                    buffer = false;
                    // The other set is emptied here, before it becomes the one being filled, so
                    // its next binding again holds exactly 1000 values.
                    s1ValuesB.Clear();
                    s1ValuesOCDAB.Clear();
                    s1ValuesOCDBB.Clear();
                    s2ValuesB.Clear();
                    s2ValuesOCDAB.Clear();
                    s2ValuesOCDBB.Clear();
                    s3ValuesB.Clear();
                    s3ValuesOCDAB.Clear();
                    s3ValuesOCDBB.Clear();
                }
            }
            else
            {
                s1ValuesB.Add(val.getCurrentSensor1Amps());
                s1ValuesOCDAB.Add(val.getOCD(0));
                s1ValuesOCDBB.Add(val.getOCD(1));

                s2ValuesB.Add(val.getCurrentSensor2Amps());
                s2ValuesOCDAB.Add(val.getOCD(2));
                s2ValuesOCDBB.Add(val.getOCD(3));

                s3ValuesB.Add(val.getCurrentSensor3Amps());
                s3ValuesOCDAB.Add(val.getOCD(4));
                s3ValuesOCDBB.Add(val.getOCD(5));

                if (s1ValuesB.Count > 999)
                {
                    cSensor1.Series[0].Points.DataBindY(s1ValuesB);
                    cSensor1.Series[1].Points.DataBindY(s1ValuesOCDAB);
                    cSensor1.Series[2].Points.DataBindY(s1ValuesOCDBB);

                    cSensor2.Series[0].Points.DataBindY(s2ValuesB);
                    cSensor2.Series[1].Points.DataBindY(s2ValuesOCDAB);
                    cSensor2.Series[2].Points.DataBindY(s2ValuesOCDBB);

                    cSensor3.Series[0].Points.DataBindY(s3ValuesB);
                    cSensor3.Series[1].Points.DataBindY(s3ValuesOCDAB);
                    cSensor3.Series[2].Points.DataBindY(s3ValuesOCDBB);

                    buffer = true;
                    s1Values.Clear();
                    s1ValuesOCDA.Clear();
                    s1ValuesOCDB.Clear();
                    s2Values.Clear();
                    s2ValuesOCDA.Clear();
                    s2ValuesOCDB.Clear();
                    s3Values.Clear();
                    s3ValuesOCDA.Clear();
                    s3ValuesOCDB.Clear();
                }
            }
            // Trims one leading point per series when a chart holds more than 1000. Right after a
            // binding the count is exactly 1000, so nothing is removed then.
            removeElementsFromGraph(1000);
        }

        private delegate void dChartControlRefreshList(Chart chart, List<contReadFrame> lst);
        
        private delegate void dChartControlRefreshTriggered(triggeredReadFrame value);
        /// <summary>
        /// Appends one point per series for each frame, unlike setChart, which binds whole sets.
        /// Each chart is held to at most 10000 points: the 10001st point makes the count 10001, so
        /// the first point is removed.
        /// </summary>
        private void setChartTriggered(triggeredReadFrame val)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dChartControlRefreshTriggered(this.setChartTriggered), new object[] { val });
                return;
            }

            cSensor1.Series[0].Points.AddY(val.getCurrentSensor1Amps());
            cSensor1.Series[1].Points.AddY(val.getOCD(0));
            cSensor1.Series[2].Points.AddY(val.getOCD(1));

            cSensor2.Series[0].Points.AddY(val.getCurrentSensor2Amps());
            cSensor2.Series[1].Points.AddY(val.getOCD(2));
            cSensor2.Series[2].Points.AddY(val.getOCD(3));

            cSensor3.Series[0].Points.AddY(val.getCurrentSensor3Amps());
            cSensor3.Series[1].Points.AddY(val.getOCD(4));
            cSensor3.Series[2].Points.AddY(val.getOCD(5));

            removeElementsFromGraph(10000);
        }

        private delegate void dChartStopUpdate(Chart chart, bool startStop);
        /// <summary>
        /// With enable false the chart repaints at once through Update; with enable true it is only
        /// marked for repaint through Invalidate.
        /// </summary>
        private void suspendUpdates(Chart ch, bool enable)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dChartStopUpdate(this.suspendUpdates), new object[] { ch, enable});
                return;
            }
            if (!enable)
            {
                ch.Update();
            }
            else
            {
                ch.Invalidate();
            }
        }

        private delegate void dSetTextboxText(TextBox tb, String Text);
        private void SetTextboxText(TextBox tb, String Text)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dSetTextboxText(SetTextboxText), new object[] { tb, Text });
                return;
            }
            tb.Text = Text;
        }

        private delegate void dSetButtonText(Button btn, String Text);
        private void SetButtonText(Button btn, String Text)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dSetButtonText(SetButtonText), new object[] { btn, Text });
                return;
            }
            btn.Text = Text;
        }

        /// <summary>
        /// Sums 2^i for i from 0 to Bits-1, which equals 2^Bits - 1, the largest unsigned value
        /// with that many bits. Example: Bits 3 gives 1 + 2 + 4 = 7; Bits 0 gives 0.
        /// </summary>
        private double GetMaximum(uint Bits)
        {
            double Max = 0.0;
            for (int i = 0; i < Bits; i++)
            {
                Max += Math.Pow(2, i);
            }
            return Max;
        }

        #region IMainPanel Members

        public void ResetGuiDeviceSettings()
        {
            
        }

        public void ConfigForDevices()
        {
            
        }

        #endregion

        /// <summary>
        /// Computes the mean current per sensor over every frame of the capture and hands the three
        /// means to oscPanel. It is only called once more than 9999 frames are in the list, so the
        /// division is never by zero. The caller holds mLock.
        /// </summary>
        private void averageValuesTriggered()
        {
            float meanS1 = 0f;
            float meanS2 = 0f;
            float meanS3 = 0f;
            foreach (triggeredReadFrame crf in frameListTriggered)
            {
                meanS1 += crf.getCurrentSensor1Amps();
                meanS2 += crf.getCurrentSensor2Amps();
                meanS3 += crf.getCurrentSensor3Amps();
            }
            meanS1 /= frameListTriggered.Count;
            meanS2 /= frameListTriggered.Count;
            meanS3 /= frameListTriggered.Count;
            oscPanel.updateAverages(meanS1, meanS2, meanS3);
        }

        

        #region threading

        /// <summary>
        /// Runs on the refresh thread until Stop is signalled. In triggered mode it waits for a
        /// capture of at least 10000 frames, then averages, charts and logs them, stops the
        /// readout, restores the controls and ends the thread itself. In continuous mode it
        /// repeatedly drains frameList and, once more than 1000 frames have gathered, shows the
        /// newest 1000 and logs all of them.
        /// </summary>
        public void tRefreshValues(ref AutoResetEvent Stop)
        {
            ctc = new CrossTalkCalculation();
            if (readoutMode == (byte)OperationMode.Triggered)
            {
                // The capture settings stay locked until the capture finishes here or is aborted
                // in bStart_Click.
                oscPanel.EnableBoxes(false);
                Thread.Sleep(100);
                // WaitOne with a zero timeout only polls, so this loop checks for a stop every 100
                // ms.
                while (!Stop.WaitOne(0, true))
                {

                    Thread.Sleep(100);
                    // Fires once the capture holds at least 10000 frames. One parsing pass of
                    // ProcessRxDataTriggered over more than 100000 bytes produces about that many.
                    if (frameListTriggered.Count > 9999)
                    {
                        // The average must be taken before the loop below, which empties
                        // frameListTriggered. mLock keeps the receive callback from adding frames
                        // meanwhile.
                        lock (mLock)
                        {
                            averageValuesTriggered();
                            while (frameListTriggered.Count > 0)
                            {
                                // Each call only posts the frame to the UI thread, so the charts
                                // redraw later. The posted call keeps its own reference to the
                                // frame, so removing the frame from the list right after does not
                                // affect the chart.
                                setChartTriggered(frameListTriggered[0]);
                                writeToFile(frameListTriggered[0]);
                                frameListTriggered.RemoveAt(0);
                            }
                        }
                        // Ends the capture: the settings are re-enabled, the log file is closed,
                        // the button goes back to Trigger and the readout is stopped. The thread
                        // then returns without waiting for Stop, which is why
                        // TerminateRefreshThreadMainPanel resets the event after joining.
                        oscPanel.EnableBoxes(true);
                        if (fileLogger != null)
                        {
                            fileLogger.stopFileLogging();
                        }
                        enableBoxes(cbLogData, true);
                        SetButtonText(bStart, "Trigger");
                        mDevice.startReadout(false, this.ProcessRxDataTriggered);
                        enableBoxes(mMenuStrip, true);

                        return;
                    }
                }
                return;
                
            }
            else if(readoutMode == (byte)OperationMode.Continous)
            {

                // tempOverall gathers every frame drained since the last display, temp holds the
                // newest maxSamples of them, and insertValue marks that a display is due.
                bool insertValue = false;
                List<contReadFrame> temp = new List<contReadFrame>();
                List<contReadFrame> tempOverall = new List<contReadFrame>();
                ushort maxSamples = 1000;
                while (!Stop.WaitOne(0, true))
                {
                    try
                    {
                        lock (mLock)
                        {
                            // Moves every waiting frame out of frameList under mLock, so
                            // ProcessRxData can keep appending without touching the frames being
                            // processed.
                            tempOverall.AddRange(frameList);
                            frameList.Clear();
                            if (tempOverall.Count > maxSamples)
                            {
                                // Example: with 1250 frames gathered, GetRange(250, 1000) takes
                                // frames 250 to 1249, the newest 1000.
                                temp = tempOverall.GetRange(tempOverall.Count - maxSamples, maxSamples);
                                insertValue = true;
                            }


                        }
                    }
                    catch (Exception)
                    {
                        // Any exception during the drain is swallowed and the loop retries after 1
                        // ms.
                        Thread.Sleep(1);
                    }
                    

                    if (insertValue)
                    {
                        // createAverage needs at least 1000 frames, and temp holds exactly
                        // maxSamples = 1000 here.
                        float[] average = createAverage(temp);
                        contPanel.updateCurrent(average);
                        while (temp.Count > 0)
                        {                          
                            // Posts each frame to setChart. Every pass adds exactly 1000 frames,
                            // so setChart rebinds the charts once per pass.
                            setChart(temp[0]);
                            temp.RemoveAt(0);
                        }
                        // Uses frames that arrived after the drain above; see setVrefTextBox.
                        setVrefTextBox();
                        
                        // Every drained frame is logged, not only the 1000 shown, so the file has
                        // no gaps between display passes.
                        foreach (contReadFrame crf in tempOverall)
                        {
                            writeToFile(crf);
                        }
                        tempOverall.Clear();

                        insertValue = false;

                        Thread.Sleep(30);
                    }
                }
                ResetGuiDeviceSettings();
            }
        }

        private delegate void dGraphControlRefresh(GraphControl gc);
        private delegate void dGraphcontrol(GraphControl gc, float value);
        private delegate void dGraphControlx2(GraphControl gc1, float value1, GraphControl gc2, float value2);
        private delegate void dListView(ListView lv, ListViewItem lvi);
        private delegate void dEnableBoxes(Control ctrl, bool enabled);

        /// <summary>
        /// Public, and used by the refresh thread to re-enable cbLogData and the menu; it marshals
        /// to the UI thread like the Set helpers.
        /// </summary>
        public void enableBoxes(Control ctrl, bool enable)
        {
            if (InvokeRequired)
            {
                this.BeginInvoke(new dEnableBoxes(enableBoxes), new object[] { ctrl, enable});
                return;
            }
            ctrl.Enabled = enable;
        }

        #endregion

        /// <summary>
        /// Reads from the end of the list. Current averages cover the newest 100 frames and are
        /// returned in sensor order 1, 2, 3. The mean of ADC minus reference voltage over the
        /// newest 1000 frames goes to configClass.lastAverageS1 to S3. The list must hold at least
        /// 1000 frames: with exactly 1000, i = 0 reads crf[999] and i = 999 reads crf[0].
        /// </summary>
        private float[] createAverage(List<contReadFrame> crf)
        {
            float avgS1 = 0.0f;
            float avgS2 = 0.0f;
            float avgS3 = 0.0f;
            double avgOCD_S1 = 0.0f;
            double avgOCD_S2 = 0.0f;
            double avgOCD_S3 = 0.0f;
            for (ushort i = 0; i < 100; i++)
            {
                avgS1 += crf[crf.Count - i - 1].getCurrentSensor1Amps();
                avgS2 += crf[crf.Count - i - 1].getCurrentSensor2Amps();
                avgS3 += crf[crf.Count - i - 1].getCurrentSensor3Amps();
            }
            for (ushort i = 0; i < 1000; i++)
            {
                avgOCD_S1 += (crf[crf.Count - i - 1].getVadcSensor1V() - crf[crf.Count - i - 1].getVrefSensor1V());
                avgOCD_S2 += (crf[crf.Count - i - 1].getVadcSensor2V() - crf[crf.Count - i - 1].getVrefSensor2V());
                avgOCD_S3 += (crf[crf.Count - i - 1].getVadcSensor3V() - crf[crf.Count - i - 1].getVrefSensor3V());
            }
            avgS1 /= 100.0f;
            avgS2 /= 100.0f;
            avgS3 /= 100.0f;
            configClass.lastAverageS1 = avgOCD_S1 / 1000;
            configClass.lastAverageS2 = avgOCD_S2 / 1000;
            configClass.lastAverageS3 = avgOCD_S3 / 1000;
            return new float[] { avgS1, avgS2, avgS3 };
        }

        /// <summary>
        /// Shows the newest frame that arrived after the last drain, but only when more than 5 are
        /// waiting; otherwise the text boxes keep their previous values.
        /// </summary>
        private void setVrefTextBox()
        {
            lock (mLock)
            {
                if(frameList.Count > 5)
                {
                    contPanel.updateTB(frameList[frameList.Count -1]);
                }
            }
        }

        /// <summary>
        /// Removes at most the first point of each series per call, judging each chart by its first
        /// series. The three series of a chart stay the same length because they are always added
        /// to and trimmed together.
        /// </summary>
        private void removeElementsFromGraph(ushort noSamples)
        {
            if (cSensor1.Series[0].Points.Count > noSamples)
            {
                cSensor1.Series[0].Points.RemoveAt(0);
                cSensor1.Series[1].Points.RemoveAt(0);
                cSensor1.Series[2].Points.RemoveAt(0);
            }
            if (cSensor2.Series[0].Points.Count > noSamples)
            {
                cSensor2.Series[0].Points.RemoveAt(0);
                cSensor2.Series[1].Points.RemoveAt(0);
                cSensor2.Series[2].Points.RemoveAt(0);
            }
            if (cSensor3.Series[0].Points.Count > noSamples)
            {
                cSensor3.Series[0].Points.RemoveAt(0);
                cSensor3.Series[1].Points.RemoveAt(0);
                cSensor3.Series[2].Points.RemoveAt(0);
            }
        }

        /// <summary>
        /// Empties every series of all three charts one point at a time; used before a new
        /// triggered capture and on every mode change.
        /// </summary>
        private void removeAllElementsFromGraph()
        {
            while (cSensor1.Series[0].Points.Count > 0)
            {
                cSensor1.Series[0].Points.RemoveAt(0);
                cSensor1.Series[1].Points.RemoveAt(0);
                cSensor1.Series[2].Points.RemoveAt(0);
            }
            while (cSensor2.Series[0].Points.Count > 0)
            {
                cSensor2.Series[0].Points.RemoveAt(0);
                cSensor2.Series[1].Points.RemoveAt(0);
                cSensor2.Series[2].Points.RemoveAt(0);
            }
            while (cSensor3.Series[0].Points.Count > 0)
            {
                cSensor3.Series[0].Points.RemoveAt(0);
                cSensor3.Series[1].Points.RemoveAt(0);
                cSensor3.Series[2].Points.RemoveAt(0);
            }
        }

        #region HandleReceivedData

        /// <summary>
        /// A continuous frame is 12 bytes: 0xaa, ten payload bytes, then a checksum over the
        /// payload. On a bad header or checksum one byte is dropped and the search resumes, so the
        /// stream falls back into step after lost bytes. A partial frame left at the end stays in
        /// dataFromBuffer for the next chunk, however short the chunks are.
        /// </summary>
        public void ProcessRxData(byte[] data)
        {
            Thread.Sleep(1);
            if (data != null && data.Length > 0)
            {
                dataFromBuffer.AddRange(data);
                // Twelve bytes are needed before both the header at index 0 and the checksum at
                // index 11 can be tested.
                while (dataFromBuffer.Count > 11)
                {
                    // The checksum is compared with the twelfth byte as a number. Example: payload
                    // bytes 1, 2, ..., 10 sum to 55, so a valid frame with that payload ends in 55
                    // (0x37).
                    if (dataFromBuffer[0] == 0xaa && dataFromBuffer[11] == checkSum(dataFromBuffer))
                    {
                        lock (mLock)
                        {
                            // The frame gets a copy of the 12 bytes. The lock keeps the refresh
                            // loop from draining frameList while the frame is appended.
                            frameList.Add(new contReadFrame(dataFromBuffer.GetRange(0, 12).ToArray(), ref ctc));
                            dataFromBuffer.RemoveRange(0, 12);
                        }

                    }
                    else
                    {
                        dataFromBuffer.RemoveAt(0);
                    }
                }

            }
        }

        /// <summary>
        /// Adds bytes 1 to 10 into a byte, so the sum wraps modulo 256. Example: ten bytes of 0x80
        /// sum to 0x500, which wraps to 0x00. The header at index 0 and the checksum at index 11
        /// are not included.
        /// </summary>
        private ushort checkSum(List<byte> data)
        {
            byte value = 0;
            for(int i = 1; i < 11; i++)
            {
                value += data[i];
            }
            return ((ushort)(value & 0xFF));
        }

        /// <summary>
        /// Collects bytes without parsing until more than 100000 have arrived, then cuts the whole
        /// buffer at once into 10-byte frames that follow an 0xab header. Example: 100005 bytes
        /// with 0xab at index 3 lose 3 bytes and then the header, leaving 100001 bytes. That gives
        /// 10000 frames and one leftover byte, which is discarded.
        /// </summary>
        public void ProcessRxDataTriggered(byte[] data)
        {
            Thread.Sleep(1);
            int packetLength = 9;
            dataFromBuffer.AddRange(data);
            if (dataFromBuffer.Count > 100000)
            {
                // IndexOf returns -1 when there is no 0xab, and cast to ushort that is 65535.
                // Nothing is then removed, the front-byte check fails and the buffer keeps growing
                // until a later call.
                ushort position = (ushort)dataFromBuffer.IndexOf(0xab);
                // Only a header within the first 10 bytes is used. If it lies further in, the
                // front byte is not 0xab and this call parses nothing.
                if (position < 10)
                {
                    dataFromBuffer.RemoveRange(0, position);
                }
                if (dataFromBuffer[0] == 0xab)
                {
                    dataFromBuffer.RemoveAt(0);
                    // A count above 9 means at least 10 bytes remain, one full frame.
                    while (dataFromBuffer.Count > packetLength)
                    {                       
                        lock (mLock)
                        {
                            frameListTriggered.Add(new triggeredReadFrame(dataFromBuffer.GetRange(0, 10).ToArray(), ref ctc));
                            dataFromBuffer.RemoveRange(0, 10);
                        }
                    }
                    // Bytes after the last full frame are dropped, so each capture starts from an
                    // empty buffer.
                    dataFromBuffer.Clear();
                }
            }
        }

        #endregion



        #region GUI Specific Events


        /// <summary>
        /// Creates the simplified EEPROM dialog with true and disposes of it without showing it. If
        /// that throws, an EEPROM read error is logged and output mode 10 is stored for all three
        /// sensors in configClass.
        /// </summary>
        private void checkOutputModeEEP()
        {
            try
            {
                Dialogs.simplifiedEEPROM sep = new Dialogs.simplifiedEEPROM(ref mDevice, true);
                sep.Dispose();
            }
            catch
            {
                Singleton<Logger>.Instance.Log("Error at reading eeprom. Default values of 10",
                            HelperLibrary.Logger.LogLevel.ERROR);
                configClass.outputModeEEPS1 = 10;
                configClass.outputModeEEPS2 = 10;
                configClass.outputModeEEPS3 = 10;
            }
        }

        /// <summary>
        /// The button text holds the state: Start and Stop in continuous mode, Trigger and Waiting
        /// in triggered mode. Any running refresh thread is stopped and joined first, so at most
        /// one runs. Start or Trigger configures and starts the device readout and a new refresh
        /// thread; Stop or Waiting stops the readout and restores the controls.
        /// </summary>
        private void bStart_Click(object sender, EventArgs e)
        {
            if (bStart.Text == "Start" || bStart.Text == "Trigger")
            {
                // The EEPROM check runs only when a readout is about to start, not when one stops.
                checkOutputModeEEP();
            }
            TerminateRefreshThreadMainPanel();
            if (this.readoutMode == (byte)OperationMode.Continous)
            {
                if(bStart.Text == "Start")
                {
                    updateSamplingRate();
                    cbLogData.Enabled = false;
                    mMenuStrip.Enabled = false;
                    cbModeSelection.Enabled = false;
                    // Continuous mode passes zero for all four trigger parameters.
                    this.mDevice.configureReadout(readoutMode, 0, 0, 0, 0);
                    
                    // From here on, received data arrives in ProcessRxData, and the refresh thread
                    // started next drains what it collects.
                    this.mDevice.startReadout(true, this.ProcessRxData);
                    StartRefreshThreadMainPanel();
                    bStart.Text = "Stop";
                    return;
                }
                try
                {
                    cbLogData.Enabled = true;
                    mMenuStrip.Enabled = true;
                    cbModeSelection.Enabled = true;
                    bStart.Text = "Start";

                    // Stopping names the same callback that was used to start the readout.
                    this.mDevice.startReadout(false, this.ProcessRxData);
                    TerminateRefreshThreadMainPanel();
                    if(fileLogger != null)
                    {
                        fileLogger.stopFileLogging();
                    }
                    
                    

                }
                catch
                {
                    Singleton<Logger>.Instance.Log("Error when pressing stop",
                           HelperLibrary.Logger.LogLevel.INFORMATION);
                }
            }
            else if (this.readoutMode == (byte)OperationMode.Triggered)
            {
                if (bStart.Text == "Trigger")
                {
                    cbLogData.Enabled = false;
                    mMenuStrip.Enabled = false;
                    // Threshold, sensor, edge and capture time come from oscPanel, which exists
                    // because choosing triggered mode creates it.
                    mDevice.configureReadout(readoutMode, oscPanel.getThreshold(), oscPanel.getSelectedSensor(), oscPanel.getEdgeSelected(), oscPanel.getCaptureTime());
                    mDevice.startReadout(true, ProcessRxDataTriggered);
                    StartRefreshThreadMainPanel();
                    // The button shows Waiting until tRefreshValues finishes the capture and sets
                    // it back to Trigger.
                    bStart.Text = "Waiting";
                    // Old points are cleared so that the new capture's points, up to 10000, start
                    // from an empty chart.
                    removeAllElementsFromGraph();
                }
                else if(bStart.Text == "Waiting")
                {
                    cbLogData.Enabled = true;
                    mMenuStrip.Enabled = true;
                    bStart.Text = "Trigger";
                    mDevice.startReadout(false, ProcessRxDataTriggered);
                    TerminateRefreshThreadMainPanel();
                    // The aborted capture's bytes and frames must not reach the next one.
                    dataFromBuffer.Clear();
                    frameListTriggered.Clear();
                    oscPanel.EnableBoxes(true);
                }
            }
        }

        /// <summary>
        /// The lambda passes the stop event by ref into tRefreshValues. A new Thread is a
        /// foreground thread by default, so it is ended through TerminateRefreshThreadMainPanel.
        /// </summary>
        private void StartRefreshThreadMainPanel()
        {
            ThreadStart TSMainPanel = new ThreadStart(() => { this.tRefreshValues(ref mMainPanelRefreshThreadStop); });
            this.mRefreshThreadMainPanel = new Thread(TSMainPanel);
            this.mRefreshThreadMainPanel.Start();
        }

        /// <summary>
        /// Signals the loop, waits for the thread to end, then resets the event. The reset matters
        /// when a triggered capture ended the thread on its own and the signal was never consumed;
        /// otherwise the next thread would find Stop set and exit at once.
        /// </summary>
        public void TerminateRefreshThreadMainPanel()
        {
            if (this.mRefreshThreadMainPanel != null)
            {
                this.mMainPanelRefreshThreadStop.Set();
                mRefreshThreadMainPanel.Join();
                mMainPanelRefreshThreadStop.Reset();
                mRefreshThreadMainPanel = null;

                Singleton<Logger>.Instance.Log("Terminating RefreshThread of MainPanel",
                           HelperLibrary.Logger.LogLevel.INFORMATION);

            }
        }

        /// <summary>
        /// Any change of the first scale value, by arrows or by code, reapplies the axes through
        /// nudScaleGr1_Leave.
        /// </summary>
        private void numericUpDown1_ValueChanged(object sender, EventArgs e)
        {
            nudScaleGr1_Leave(sender, e);
        }

        /// <summary>
        /// The Y axis spans minus to plus ten times the value, with a tick every two times the
        /// value; value 5 gives -50 to 50 in steps of 10. The cast to ushort drops any fraction.
        /// With cbApplytoAll checked the same range goes to charts 2 and 3, and their boxes are set
        /// to match, which fires their own handlers with the same value.
        /// </summary>
        private void nudScaleGr1_Leave(object sender, EventArgs e)
        {
            try
            {
                cSensor1.ChartAreas[0].AxisY.Maximum = (ushort)nudScaleGr1.Value * 10;
                cSensor1.ChartAreas[0].AxisY.Minimum = -(ushort)nudScaleGr1.Value * 10;
                cSensor1.ChartAreas[0].AxisY.Interval = (ushort)nudScaleGr1.Value * 2;
                if (cbApplytoAll.Checked)
                {
                    cSensor2.ChartAreas[0].AxisY.Maximum = (ushort)nudScaleGr1.Value * 10;
                    cSensor2.ChartAreas[0].AxisY.Minimum = -(ushort)nudScaleGr1.Value * 10;
                    cSensor2.ChartAreas[0].AxisY.Interval = (ushort)nudScaleGr1.Value * 2;

                    cSensor3.ChartAreas[0].AxisY.Maximum = (ushort)nudScaleGr1.Value * 10;
                    cSensor3.ChartAreas[0].AxisY.Minimum = -(ushort)nudScaleGr1.Value * 10;
                    cSensor3.ChartAreas[0].AxisY.Interval = (ushort)nudScaleGr1.Value * 2;

                    nudScaleGr2.Value = nudScaleGr1.Value;
                    nudScaleGr3.Value = nudScaleGr1.Value;
                }
            }
            catch
            {
                // On any exception the value is reset to 1. That fires ValueChanged again and
                // applies a range of -10 to 10.
                nudScaleGr1.Value = 1;
            }
        }

        /// <summary>
        /// Enter ('\r') applies the value without leaving the box.
        /// </summary>
        private void nudScaleGr1_KeyPress(object sender, KeyPressEventArgs e)
        {
            if(e.KeyChar == '\r')
            {
                nudScaleGr1_Leave(sender, e);
            }
        }

        /// <summary>
        /// Applies the first chart's scale as soon as the box changes. While it is checked the
        /// other two scale boxes are disabled, because the first one drives all three charts.
        /// </summary>
        private void cbApplytoAll_CheckedChanged(object sender, EventArgs e)
        {
            nudScaleGr1_Leave(sender, e);
            if (cbApplytoAll.Checked)
            {
                nudScaleGr2.Enabled = false;
                nudScaleGr3.Enabled = false;
            }
            else
            {
                nudScaleGr2.Enabled = true;
                nudScaleGr3.Enabled = true;
            }
        }

        /// <summary>
        /// Same formula as nudScaleGr1_Leave, applied to chart 2 only.
        /// </summary>
        private void nudScaleGr2_Leave(object sender, EventArgs e)
        {
            cSensor2.ChartAreas[0].AxisY.Maximum = (ushort)nudScaleGr2.Value * 10;
            cSensor2.ChartAreas[0].AxisY.Minimum = -(ushort)nudScaleGr2.Value * 10;
            cSensor2.ChartAreas[0].AxisY.Interval = (ushort)nudScaleGr2.Value * 2;
        }

        private void nudScaleGr2_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                nudScaleGr2_Leave(sender, e);
            }
        }

        /// <summary>
        /// Same formula as nudScaleGr1_Leave, applied to chart 3 only.
        /// </summary>
        private void nudScaleGr3_Leave(object sender, EventArgs e)
        {
            cSensor3.ChartAreas[0].AxisY.Maximum = (ushort)nudScaleGr3.Value * 10;
            cSensor3.ChartAreas[0].AxisY.Minimum = -(ushort)nudScaleGr3.Value * 10;
            cSensor3.ChartAreas[0].AxisY.Interval = (ushort)nudScaleGr3.Value * 2;
        }

        private void nudScaleGr3_KeyPress(object sender, KeyPressEventArgs e)
        {
            if (e.KeyChar == '\r')
            {
                nudScaleGr3_Leave(sender, e);
            }
        }

        /// <summary>
        /// Clears all chart points, then installs the settings panel for the chosen mode. Readout
        /// modes enable Start and show the logging box; basic configuration and the calibration
        /// modes disable Start and hide it. Items are matched by exact text, so any other text only
        /// clears the charts.
        /// </summary>
        private void cbModeSelection_SelectedIndexChanged(object sender, EventArgs e)
        {
            removeAllElementsFromGraph();
            if ((string)cbModeSelection.SelectedItem == "Continous Readout")
            {
                configuGuiForContinous();
                // Continuous mode stores a fixed sampling rate in configClass for the other parts
                // of the program.
                configClass.samplingRate = "10k samples/s";
                bStart.Enabled = true;
                groupBox5.Visible = true;
            }
            else if ((string)cbModeSelection.SelectedItem == "Triggered")
            {
                configGuiForOsc();
                bStart.Enabled = true;
                groupBox5.Visible = true;
            }
            else if((string)cbModeSelection.SelectedItem == "Basic configuration")
            {
                groupBox5.Visible = false;
                bStart.Enabled = false;
                configGuiForBasicSettings();
            }
            else if((string)cbModeSelection.SelectedItem == "Single Code Word Calibration")
            {
                groupBox5.Visible = false;
                bStart.Enabled = false;
                configGuiForCalibration();
            }
            else if((string)cbModeSelection.SelectedItem == "Double Code Word Calibration")
            {
                groupBox5.Visible = false;
                bStart.Enabled = false;
                configGuiForCalibrationDoubleWord();
            }
        }

        /// <summary>
        /// Stores the sampling rate before a start and before a log file is created; in triggered
        /// mode oscPanel supplies it.
        /// </summary>
        public void updateSamplingRate()
        {
            if((string)cbModeSelection.SelectedItem == "Continous Readout")
            {
                configClass.samplingRate = "10k samples/s";
            }
            else if((string)cbModeSelection.SelectedItem == "Triggered")
            {
                oscPanel.updateSamplingRate();
            }
        }

        /// <summary>
        /// Removes any settings panel from tlpInsertPanel. If only groupBox4 remains (Count 1), a
        /// new basicSettings panel is added in row 1. It also sets continuous readoutMode and the
        /// Start text, although Start is disabled in this mode.
        /// </summary>
        private void configGuiForBasicSettings()
        {
            if (checkIfUserControlExists(tlpInsertPanel.Controls))
            {
                removePanel(tlpInsertPanel.Controls);
            }
            if (tlpInsertPanel.Controls.Count == 1)
            {
                baseSettings = new basicSettings(ref mDevice);
                baseSettings.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                tlpInsertPanel.Controls.Add(baseSettings, 0, 1);
                tlpInsertPanel.PerformLayout();
            }
            readoutMode = (byte)OperationMode.Continous;
            bStart.Text = "Start";
        }

        /// <summary>
        /// Same pattern as configGuiForBasicSettings, with a new double code word calibration
        /// panel.
        /// </summary>
        private void configGuiForCalibrationDoubleWord()
        {
            if (checkIfUserControlExists(tlpInsertPanel.Controls))
            {
                removePanel(tlpInsertPanel.Controls);
            }
            if (tlpInsertPanel.Controls.Count == 1)
            {
                calibPanelDW = new doubleWordCalibration(ref mDevice);
                calibPanelDW.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                tlpInsertPanel.Controls.Add(calibPanelDW, 0, 1);
                tlpInsertPanel.PerformLayout();
            }
            readoutMode = (byte)OperationMode.Continous;
            bStart.Text = "Start";
        }

        /// <summary>
        /// Same pattern as configGuiForBasicSettings, with a new calibrationPanel.
        /// </summary>
        private void configGuiForCalibration()
        {
            if (checkIfUserControlExists(tlpInsertPanel.Controls))
            {
                removePanel(tlpInsertPanel.Controls);
            }
            if(tlpInsertPanel.Controls.Count == 1)
            {
                calibPanel = new calibrationPanel(ref mDevice);
                calibPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                tlpInsertPanel.Controls.Add(calibPanel, 0, 1);
                tlpInsertPanel.PerformLayout();
            }
            readoutMode = (byte)OperationMode.Continous;
            bStart.Text = "Start";
        }

        /// <summary>
        /// Same pattern as configGuiForBasicSettings, with a new continousPanel; it also resets the
        /// X axes for continuous display.
        /// </summary>
        private void configuGuiForContinous()
        {
            if (checkIfUserControlExists(tlpInsertPanel.Controls))
            {
                removePanel(tlpInsertPanel.Controls);
            }
            if (tlpInsertPanel.Controls.Count == 1)
            {
                contPanel = new continousPanel();
                contPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                tlpInsertPanel.Controls.Add(contPanel, 0, 1);
                tlpInsertPanel.PerformLayout();
                configChartForCont();
            }
            readoutMode = (byte)OperationMode.Continous;
            bStart.Text = "Start";
        }

        /// <summary>
        /// Same pattern, with an osciloscopePanel that receives the three charts by ref; it sets
        /// triggered readoutMode and the Trigger text.
        /// </summary>
        private void configGuiForOsc()
        {
            if (checkIfUserControlExists(tlpInsertPanel.Controls))
            {
                removePanel(tlpInsertPanel.Controls);
            }
            if (tlpInsertPanel.Controls.Count == 1)
            {
                oscPanel = new osciloscopePanel(ref cSensor1, ref cSensor2, ref cSensor3);
                oscPanel.Anchor = AnchorStyles.Top | AnchorStyles.Bottom | AnchorStyles.Left | AnchorStyles.Right;
                tlpInsertPanel.Controls.Add(oscPanel, 0, 1);
                tlpInsertPanel.PerformLayout();
            }
            readoutMode = (byte)OperationMode.Triggered;
            bStart.Text = "Trigger";
        }

        /// <summary>
        /// Removes custom X labels and fixes the X axis to 0 to 1000 with a tick every 200,
        /// matching the 1000 points that setChart binds.
        /// </summary>
        private void configChartForCont()
        {
            while(cSensor1.ChartAreas[0].AxisX.CustomLabels.Count > 0)
            {
                cSensor1.ChartAreas[0].AxisX.CustomLabels.RemoveAt(0);
            }
            while(cSensor2.ChartAreas[0].AxisX.CustomLabels.Count > 0)
            {
                cSensor2.ChartAreas[0].AxisX.CustomLabels.RemoveAt(0);
            }
            while(cSensor3.ChartAreas[0].AxisX.CustomLabels.Count > 0)
            {
                cSensor3.ChartAreas[0].AxisX.CustomLabels.RemoveAt(0);
            }
            cSensor1.ChartAreas[0].AxisX.Maximum = 1000;
            cSensor1.ChartAreas[0].AxisX.Minimum = 0;
            cSensor1.ChartAreas[0].AxisX.Interval = 200;

            cSensor2.ChartAreas[0].AxisX.Maximum = 1000;
            cSensor2.ChartAreas[0].AxisX.Minimum = 0;
            cSensor2.ChartAreas[0].AxisX.Interval = 200;

            cSensor3.ChartAreas[0].AxisX.Maximum = 1000;
            cSensor3.ChartAreas[0].AxisX.Minimum = 0;
            cSensor3.ChartAreas[0].AxisX.Interval = 200;
        }

        /// <summary>
        /// Recurses into each child's controls first, then removes every direct UserControl child
        /// from the given collection.
        /// </summary>
        private void removePanel(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                removePanel(c.Controls);
                if (c is UserControl)
                {
                    controls.Remove(c);
                }
            }
        }

        /// <summary>
        /// Returns true when any direct child is a UserControl. Before testing each child it runs
        /// removePanel on that child's own controls, so nested UserControls are removed along the
        /// way.
        /// </summary>
        bool checkIfUserControlExists(Control.ControlCollection controls)
        {
            foreach (Control c in controls)
            {
                removePanel(c.Controls);
                if (c is UserControl)
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Value changes reapply chart 2's range at once, as they do for the first chart.
        /// </summary>
        private void nudScaleGr2_ValueChanged(object sender, EventArgs e)
        {
            nudScaleGr2_Leave(sender, e);
        }

        private void nudScaleGr3_ValueChanged(object sender, EventArgs e)
        {
            nudScaleGr3_Leave(sender, e);
        }
        #endregion
        
        /// <summary>
        /// Checking the box opens a new log file. If the file cannot be created the box is
        /// unchecked, which re-enters this handler, stops the logger and sets it to null; back in
        /// the outer call both null checks then find no logger. Unchecking stops and clears any
        /// logger.
        /// </summary>
        private void cbLogData_CheckedChanged(object sender, EventArgs e)
        {
            if(cbLogData.Checked)
            {
                updateSamplingRate();
                fileLogger = new fileLogging("Normal readout", mDevice);
                fileLogger.createFile();
                if (!fileLogger.fileCreated)
                {
                    cbLogData.Checked = false;
                    if (fileLogger != null)
                    {
                        fileLogger.stopFileLogging();
                        fileLogger = null;
                    }

                }
            }
            if (!cbLogData.Checked)
            {
                // Setting Checked to the value it already has raises no CheckedChanged, so this
                // line does not re-enter the handler.
                cbLogData.Checked = false;
                if (fileLogger != null)
                {
                    fileLogger.stopFileLogging();
                    fileLogger = null;
                }
            }
        }

    }
}
