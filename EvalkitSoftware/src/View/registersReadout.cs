/*
 * Polls one register on three sensors of a device and shows the raw values in text boxes and a
 * three-series spline chart. Each sample can also go to a log file. A background thread does the
 * loop: it copies the register number under a lock, reads sensors 0, 1 and 2, then posts the
 * values to the UI through BeginInvoke-based setters and passes them to the file logger if one is
 * set. The register number is shared between the UI-thread text box handler and the worker,
 * guarded by mLockObject. Closing the form sets the exit flag, joins the worker and only then
 * stops the log.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Windows.Forms;
using System.Windows.Forms.DataVisualization.Charting;
using System.IO;
using SensorModule;
using EvalkitSoftware.Properties;
using System.Threading;

namespace EvalkitSoftware.View
{
    public class registersReadout : Form
    {
        #region private variables
        /// <summary>
        /// Set only by the closing handler; the worker checks it before each pass.
        /// </summary>
        private bool exit;
        private SensorModule.currentSensor mDevice;
        private Thread continousRead;
        /// <summary>
        /// Null while no log is active; set on the UI thread by bStartLog_Click and read on the
        /// worker thread by writeToFile.
        /// </summary>
        private fileLogging fileLogger;
        private IContainer components;
        private TableLayoutPanel tableLayoutPanel2;
        private TableLayoutPanel tableLayoutPanel3;
        private TableLayoutPanel tableLayoutPanel1;
        private TextBox tbSensor3;
        private TextBox tbSensor2;
        private Label label1;
        private Label label2;
        private Label label3;
        private TextBox tbSensor1;
        private System.Windows.Forms.DataVisualization.Charting.Chart cRegisters;
        private TableLayoutPanel tableLayoutPanel4;
        private GroupBox groupBox1;
        private TableLayoutPanel tableLayoutPanel5;
        private Label label4;
        private Label label5;
        private Label label6;
        private NumericUpDown nudYMax;
        private NumericUpDown nudYMin;
        private NumericUpDown nudNoSamples;
        private GroupBox groupBox2;
        private Button bStartLog;
        private GroupBox groupBox3;
        private TextBox tbRegister;

        /// <summary>
        /// Register read from all three sensors. It is written by tbRegister_TextChanged and copied
        /// by the worker, both under mLockObject. The default 4 matches tbRegister's initial text.
        /// </summary>
        private byte registerToRead = 4;
        private object mLockObject = new object();
        #endregion

        #region delegates
        /// <summary>
        /// Signatures used with BeginInvoke so the setters below can re-enter themselves on the UI
        /// thread.
        /// </summary>
        private delegate void dSetChart(float v1, float v2, float v3);
        private delegate void dSetChartIntervals(float t1, float t2, float t3);
        private delegate void dSetTextboxText(TextBox tb, String Text);
        #endregion

        #region constructor
        /// <summary>
        /// The device object is kept and used by the worker thread and by any file logger created
        /// later.
        /// </summary>
        public registersReadout(ref currentSensor device)
        {
            InitializeComponent();
            Icon = Resources.cs_icon;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.mDevice = device;
            this.exit = false;
            configCharts();
            // The thread is started last, after the controls, the chart axes and the window handle
            // are set up, so the worker reaches the controls only through BeginInvoke.
            CreateHandle();
            startThread();
        }
        #endregion

        #region functions
        private void startThread()
        {
            continousRead = new System.Threading.Thread(readRegisters);
            // As a background thread it does not keep the process running on its own.
            continousRead.IsBackground = true;
            continousRead.Start();
        }

        /// <summary>
        /// Steps the Y maximum between 50, 100 and 150 from three values. With maximum 50 and t1 =
        /// 120, the first check sets 100 and the second sets 150. With maximum 150 and all values
        /// at 30, only the third check applies and sets 50. With maximum 150 and a value of 70, no
        /// check applies and the maximum stays 150.
        /// </summary>
        private void changeGraphScale(float t1, float t2, float t3)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new dSetChartIntervals(changeGraphScale), new object[] { t1, t2, t3 });
            }
            else
            {
                if(cRegisters.ChartAreas[0].AxisY.Maximum != 100)
                {
                    if(t1 > 50 || t2 > 50 || t3 > 50)
                    {
                        cRegisters.ChartAreas[0].AxisY.Maximum = 100;
                        cRegisters.ChartAreas[0].AxisY.Interval = 20;
                    }
                }
                if (cRegisters.ChartAreas[0].AxisY.Maximum != 150)
                {
                    if (t1 > 100 || t2 > 100 || t3 > 100)
                    {
                        cRegisters.ChartAreas[0].AxisY.Maximum = 150;
                        cRegisters.ChartAreas[0].AxisY.Interval = 30;
                    }
                }
                if(cRegisters.ChartAreas[0].AxisY.Maximum != 50)
                {
                    if(t1 < 50 && t2 < 50 && t3 < 50)
                    {
                        cRegisters.ChartAreas[0].AxisY.Maximum = 50;
                        cRegisters.ChartAreas[0].AxisY.Interval = 10;
                    }
                }

            }
        }
        /// <summary>
        /// On success there is no delay, so the pace of the loop is set by how long the device
        /// calls take.
        /// </summary>
        private void readRegisters()
        {
            byte registerToReadCopy;
            UInt16[] registerValues = new UInt16[3];
            
            while (!exit)
            {
                // An exception in a pass is logged, and the loop starts the next pass after a
                // short delay.
                try
                {
                    // One copy per pass keeps all three reads on the same register even if the
                    // user edits the text box mid-pass.
                    lock (mLockObject)
                    {
                        registerToReadCopy = registerToRead;
                    }
                    
                    // Each read is preceded by enableTestMode with the same sensor index, in the
                    // order 0, 1, 2.
                    mDevice.enableTestMode(0);
                    registerValues[0] = mDevice.readRegister(0, (UInt16)registerToReadCopy);
                    mDevice.enableTestMode(1);
                    registerValues[1] = mDevice.readRegister(1, (UInt16)registerToReadCopy);
                    mDevice.enableTestMode(2);

                    registerValues[2] = mDevice.readRegister(2, (UInt16)registerToReadCopy);

                    SetTextboxText(tbSensor1, registerValues[0].ToString());
                    SetTextboxText(tbSensor2, registerValues[1].ToString());
                    SetTextboxText(tbSensor3, registerValues[2].ToString());

                    SetChart(registerValues[0], registerValues[1], registerValues[2]);
                    writeToFile(registerValues);
                }
                catch (Exception ex)
                {
                    HelperLibrary.Singleton<HelperLibrary.Logger>.Instance.Log("Error at reading registers: " + ex.Message, HelperLibrary.Logger.LogLevel.ERROR);
                    Thread.Sleep(100);
                }
            }

        }
        /// <summary>
        /// Off the UI thread, it posts itself with BeginInvoke and returns at once without waiting
        /// for the text to be set.
        /// </summary>
        private void SetTextboxText(TextBox tb, String Text)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new dSetTextboxText(SetTextboxText), new object[] { tb, Text });
            }
            else
            {
                tb.Text = Text;
            }
        }

        /// <summary>
        /// Appends one point to each of Series[0..2], which are the three sensors in the order
        /// added by InitializeComponent, then trims to the sample limit.
        /// </summary>
        private void SetChart(float v1, float v2, float v3)
        {
            if (this.InvokeRequired)
            {
                BeginInvoke(new dSetChart(SetChart), new object[] { v1, v2, v3 });
            }
            else
            {
                cRegisters.Series[0].Points.AddY((double)v1);
                cRegisters.Series[1].Points.AddY((double)v2);
                cRegisters.Series[2].Points.AddY((double)v3);
                removeElementsFromGraph((UInt16)nudNoSamples.Value);
            }
        }
        protected override bool ProcessCmdKey(ref Message msg, Keys keyData)
        {

            if (keyData == Keys.Escape)
            {
                // The key is still passed on to the base handler after Close is requested.
                this.Close();
            }
            return base.ProcessCmdKey(ref msg, keyData);
        }
        private void registersReadout_FormClosing(object sender, FormClosingEventArgs e)
        {
            exit = true;
            // Join waits for the current pass to finish. Because the worker only posts to the UI
            // with BeginInvoke, it is not blocked on this thread. Stopping the log after the join
            // means writeToFile cannot run after stopFileLogging.
            continousRead.Join();
            continousRead = null;
            if (fileLogger != null)
            {
                fileLogger.stopFileLogging();
            }
        }
        #endregion

        /// <summary>
        /// Removes at most one oldest point per series per call. With a limit of 100, the 101st add
        /// makes the count 101 and this trims it back to 100.
        /// </summary>
        private void removeElementsFromGraph(UInt16 noSamples)
        {
            if (cRegisters.Series[0].Points.Count > noSamples)
            {
                cRegisters.Series[0].Points.RemoveAt(0);
                cRegisters.Series[1].Points.RemoveAt(0);
                cRegisters.Series[2].Points.RemoveAt(0);
            }
        }

        /// <summary>
        /// Starting axes match the control defaults. X runs 1..101 for the 100 default samples, as
        /// reconfigureChart's +1 gives. Y runs 0..5000 with interval 5000 / 10 = 500, matching
        /// nudYMax's default.
        /// </summary>
        private void configCharts()
        {
            UInt16 yMax = 5000;
            UInt16 n = 10;

            cRegisters.ChartAreas[0].AxisX.Maximum = 101;
            cRegisters.ChartAreas[0].AxisX.Minimum = 1;

            cRegisters.ChartAreas[0].AxisY.Maximum = yMax;
            cRegisters.ChartAreas[0].AxisY.Minimum = 0;
            cRegisters.ChartAreas[0].AxisY.Interval = yMax / n;

            var chartArea = cRegisters.ChartAreas[0];

            chartArea.AxisX.ScaleView.Zoomable = true;
            chartArea.AxisY.ScaleView.Zoomable = true;

            chartArea.CursorX.AutoScroll = true;
            chartArea.CursorY.AutoScroll = true;

            chartArea.CursorX.IsUserSelectionEnabled = true;
            chartArea.CursorY.IsUserSelectionEnabled = true;
        }

        private void nudYMax_ValueChanged(object sender, EventArgs e)
        {
            reconfigureChart();
        }

        /// <summary>
        /// Y Min uses the same handler logic as Y Max.
        /// </summary>
        private void numericUpDown2_ValueChanged(object sender, EventArgs e)
        {
            reconfigureChart();
        }

        private void numericUpDown3_ValueChanged(object sender, EventArgs e)
        {
            reconfigureChart();
        }
        private void reconfigureChart()
        {
            UInt16 n = 10;

            // For example, 100 samples gives an X range of 1..101.
            cRegisters.ChartAreas[0].AxisX.Maximum = (UInt16)nudNoSamples.Value + 1;
            cRegisters.ChartAreas[0].AxisX.Minimum = 1;

            // The Y axis keeps its range while Y Min is not below Y Max.
            if (nudYMin.Value < nudYMax.Value)
            {
                cRegisters.ChartAreas[0].AxisY.Maximum = (UInt16)nudYMax.Value;
                cRegisters.ChartAreas[0].AxisY.Minimum = (UInt16)nudYMin.Value;
                // The interval comes from Y Max alone, truncated by the cast. Y Max 1234 gives
                // 123; Y Min 1000 with Y Max 5000 gives 500.
                cRegisters.ChartAreas[0].AxisY.Interval = (UInt16)(nudYMax.Value / (decimal)n);
            }
        }

        private void bStartLog_Click(object sender, EventArgs e)
        {
            // The button text serves as the logging on/off state.
            if (bStartLog.Text == "Start")
            {
                configClass.samplingRate = "7.5 samples/s";
                fileLogger = new fileLogging("Registers", mDevice);
                fileLogger.createFile();
                if (fileLogger.fileCreated)
                {
                    bStartLog.Text = "Stop";
                }
                else
                {
                    // A failed file creation leaves fileLogger null, so writeToFile skips the
                    // logger.
                    fileLogger.stopFileLogging();
                    fileLogger = null;
                }
            }
            else
            {
                bStartLog.Text = "Start";
                fileLogger.stopFileLogging();
            }
        }

        /// <summary>
        /// Called on the worker thread once per pass, after the UI updates are posted.
        /// </summary>
        private void writeToFile(UInt16[] dataLSB)
        {
            if (fileLogger != null)
            {
                fileLogger.writeRegisters(dataLSB[0], dataLSB[1], dataLSB[2]);
            }
        }

        private void tbRegister_TextChanged(object sender, EventArgs e)
        {
            lock (mLockObject)
            {
                try
                {
                    // Convert.ToByte accepts decimal text from 0 to 255. Empty text, non-numeric
                    // text, or "300" throws, and the value falls back to 4.
                    registerToRead = Convert.ToByte(tbRegister.Text);
                }
                catch
                {
                    registerToRead = 4;
                    // Setting the text fires this handler again on the same thread. The lock is
                    // re-entrant, so the nested call enters it and parses "4" without error.
                    tbRegister.Text = "4";
                }
            }
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the layout: the chart on the left and the register box, sensor values, graph
        /// controls and file log button on the right. nudYMax and nudYMin range from 0 to 65535;
        /// nudNoSamples ranges from 0 to 1000 and defaults to 100.
        /// </summary>
        private void InitializeComponent()
        {
            ChartArea chartArea1 = new ChartArea();
            Legend legend1 = new Legend();
            Series series1 = new Series();
            Series series2 = new Series();
            Series series3 = new Series();
            this.tableLayoutPanel2 = new TableLayoutPanel();
            this.tableLayoutPanel3 = new TableLayoutPanel();
            this.groupBox2 = new GroupBox();
            this.bStartLog = new Button();
            this.tableLayoutPanel4 = new TableLayoutPanel();
            this.tableLayoutPanel1 = new TableLayoutPanel();
            this.tbSensor3 = new TextBox();
            this.tbSensor2 = new TextBox();
            this.label1 = new Label();
            this.label2 = new Label();
            this.label3 = new Label();
            this.tbSensor1 = new TextBox();
            this.groupBox1 = new GroupBox();
            this.tableLayoutPanel5 = new TableLayoutPanel();
            this.label4 = new Label();
            this.label5 = new Label();
            this.label6 = new Label();
            this.nudYMax = new NumericUpDown();
            this.nudYMin = new NumericUpDown();
            this.nudNoSamples = new NumericUpDown();
            this.groupBox3 = new GroupBox();
            this.tbRegister = new TextBox();
            this.cRegisters = new Chart();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            ((ISupportInitialize)(this.nudYMax)).BeginInit();
            ((ISupportInitialize)(this.nudYMin)).BeginInit();
            ((ISupportInitialize)(this.nudNoSamples)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((ISupportInitialize)(this.cRegisters)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 73.22916F));
            this.tableLayoutPanel2.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 26.77083F));
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel3, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.cRegisters, 0, 0);
            this.tableLayoutPanel2.Dock = DockStyle.Fill;
            this.tableLayoutPanel2.Location = new Point(0, 0);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 1;
            this.tableLayoutPanel2.RowStyles.Add(new RowStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new Size(960, 326);
            this.tableLayoutPanel2.TabIndex = 1;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel3.Controls.Add(this.groupBox2, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 1);
            this.tableLayoutPanel3.Controls.Add(this.groupBox3, 0, 0);
            this.tableLayoutPanel3.Dock = DockStyle.Fill;
            this.tableLayoutPanel3.Location = new Point(706, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 17.85714F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Percent, 82.14286F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 49F));
            this.tableLayoutPanel3.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new Size(251, 320);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.bStartLog);
            this.groupBox2.Dock = DockStyle.Fill;
            this.groupBox2.Location = new Point(3, 273);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new Size(245, 44);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "File Log";
            // 
            // bStartLog
            // 
            this.bStartLog.Location = new Point(3, 19);
            this.bStartLog.Name = "bStartLog";
            this.bStartLog.Size = new Size(75, 23);
            this.bStartLog.TabIndex = 0;
            this.bStartLog.Text = "Start";
            this.bStartLog.UseVisualStyleBackColor = true;
            this.bStartLog.Click += new EventHandler(this.bStartLog_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox1, 0, 1);
            this.tableLayoutPanel4.Dock = DockStyle.Fill;
            this.tableLayoutPanel4.Location = new Point(3, 51);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 2;
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 53.24074F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Percent, 46.75926F));
            this.tableLayoutPanel4.RowStyles.Add(new RowStyle(SizeType.Absolute, 20F));
            this.tableLayoutPanel4.Size = new Size(245, 216);
            this.tableLayoutPanel4.TabIndex = 2;
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tbSensor3, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbSensor2, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbSensor1, 1, 0);
            this.tableLayoutPanel1.Dock = DockStyle.Fill;
            this.tableLayoutPanel1.Location = new Point(3, 3);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 3;
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel1.Size = new Size(239, 109);
            this.tableLayoutPanel1.TabIndex = 1;
            // 
            // tbSensor3
            // 
            this.tbSensor3.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tbSensor3.Enabled = false;
            this.tbSensor3.Location = new Point(122, 80);
            this.tbSensor3.Name = "tbSensor3";
            this.tbSensor3.Size = new Size(114, 20);
            this.tbSensor3.TabIndex = 5;
            this.tbSensor3.TextAlign = HorizontalAlignment.Center;
            // 
            // tbSensor2
            // 
            this.tbSensor2.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tbSensor2.Enabled = false;
            this.tbSensor2.Location = new Point(122, 44);
            this.tbSensor2.Name = "tbSensor2";
            this.tbSensor2.Size = new Size(114, 20);
            this.tbSensor2.TabIndex = 4;
            this.tbSensor2.TextAlign = HorizontalAlignment.Center;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = DockStyle.Fill;
            this.label1.Location = new Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new Size(113, 36);
            this.label1.TabIndex = 0;
            this.label1.Text = "Sensor 1 [LSB]";
            this.label1.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = DockStyle.Fill;
            this.label2.Location = new Point(3, 36);
            this.label2.Name = "label2";
            this.label2.Size = new Size(113, 36);
            this.label2.TabIndex = 1;
            this.label2.Text = "Sensor 2 [LSB]";
            this.label2.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = DockStyle.Fill;
            this.label3.Location = new Point(3, 72);
            this.label3.Name = "label3";
            this.label3.Size = new Size(113, 37);
            this.label3.TabIndex = 2;
            this.label3.Text = "Sensor 3 [LSB]";
            this.label3.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // tbSensor1
            // 
            this.tbSensor1.Anchor = ((AnchorStyles)((AnchorStyles.Left | AnchorStyles.Right)));
            this.tbSensor1.Enabled = false;
            this.tbSensor1.Location = new Point(122, 8);
            this.tbSensor1.Name = "tbSensor1";
            this.tbSensor1.Size = new Size(114, 20);
            this.tbSensor1.TabIndex = 3;
            this.tbSensor1.TextAlign = HorizontalAlignment.Center;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel5);
            this.groupBox1.Dock = DockStyle.Fill;
            this.groupBox1.Location = new Point(3, 118);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new Size(239, 95);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Graph Control";
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 2;
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.label4, 0, 0);
            this.tableLayoutPanel5.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.nudYMax, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.nudYMin, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.nudNoSamples, 1, 2);
            this.tableLayoutPanel5.Dock = DockStyle.Fill;
            this.tableLayoutPanel5.Location = new Point(3, 16);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.RowStyles.Add(new RowStyle(SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.Size = new Size(233, 76);
            this.tableLayoutPanel5.TabIndex = 0;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = DockStyle.Fill;
            this.label4.Location = new Point(3, 0);
            this.label4.Name = "label4";
            this.label4.Size = new Size(110, 25);
            this.label4.TabIndex = 0;
            this.label4.Text = "Y Max [LSB]";
            this.label4.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = DockStyle.Fill;
            this.label5.Location = new Point(3, 25);
            this.label5.Name = "label5";
            this.label5.Size = new Size(110, 25);
            this.label5.TabIndex = 1;
            this.label5.Text = "Y Min [LSB]";
            this.label5.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = DockStyle.Fill;
            this.label6.Location = new Point(3, 50);
            this.label6.Name = "label6";
            this.label6.Size = new Size(110, 26);
            this.label6.TabIndex = 2;
            this.label6.Text = "No Samples";
            this.label6.TextAlign = ContentAlignment.MiddleCenter;
            // 
            // nudYMax
            // 
            this.nudYMax.Location = new Point(119, 3);
            this.nudYMax.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudYMax.Name = "nudYMax";
            this.nudYMax.Size = new Size(99, 20);
            this.nudYMax.TabIndex = 3;
            this.nudYMax.Value = new decimal(new int[] { 5000, 0, 0, 0 });
            this.nudYMax.ValueChanged += new EventHandler(this.nudYMax_ValueChanged);
            // 
            // nudYMin
            // 
            this.nudYMin.Location = new Point(119, 28);
            this.nudYMin.Maximum = new decimal(new int[] { 65535, 0, 0, 0 });
            this.nudYMin.Name = "nudYMin";
            this.nudYMin.Size = new Size(99, 20);
            this.nudYMin.TabIndex = 4;
            this.nudYMin.ValueChanged += new EventHandler(this.numericUpDown2_ValueChanged);
            // 
            // nudNoSamples
            // 
            this.nudNoSamples.Location = new Point(119, 53);
            this.nudNoSamples.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudNoSamples.Name = "nudNoSamples";
            this.nudNoSamples.Size = new Size(99, 20);
            this.nudNoSamples.TabIndex = 5;
            this.nudNoSamples.Value = new decimal(new int[] { 100, 0, 0, 0 });
            this.nudNoSamples.ValueChanged += new EventHandler(this.numericUpDown3_ValueChanged);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbRegister);
            this.groupBox3.Dock = DockStyle.Fill;
            this.groupBox3.Location = new Point(3, 3);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new Size(245, 42);
            this.groupBox3.TabIndex = 3;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Register [DEC]";
            // 
            // tbRegister
            // 
            this.tbRegister.Location = new Point(9, 20);
            this.tbRegister.Name = "tbRegister";
            this.tbRegister.Size = new Size(100, 20);
            this.tbRegister.TabIndex = 0;
            this.tbRegister.Text = "4";
            this.tbRegister.TextChanged += new EventHandler(this.tbRegister_TextChanged);
            // 
            // cRegisters
            // 
            chartArea1.Name = "ChartArea1";
            this.cRegisters.ChartAreas.Add(chartArea1);
            this.cRegisters.Dock = DockStyle.Fill;
            legend1.Name = "Legend1";
            this.cRegisters.Legends.Add(legend1);
            this.cRegisters.Location = new Point(3, 3);
            this.cRegisters.Name = "cRegisters";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = SeriesChartType.Spline;
            series1.Legend = "Legend1";
            series1.Name = "Sensor 1 [LSB]";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = SeriesChartType.Spline;
            series2.Legend = "Legend1";
            series2.Name = "Sensor 2 [LSB]";
            series3.ChartArea = "ChartArea1";
            series3.ChartType = SeriesChartType.Spline;
            series3.Legend = "Legend1";
            series3.Name = "Sensor 3 [LSB]";
            this.cRegisters.Series.Add(series1);
            this.cRegisters.Series.Add(series2);
            this.cRegisters.Series.Add(series3);
            this.cRegisters.Size = new Size(697, 320);
            this.cRegisters.TabIndex = 1;
            this.cRegisters.Text = "chart1";
            // 
            // registersReadout
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(960, 326);
            this.Controls.Add(this.tableLayoutPanel2);
            this.Name = "registersReadout";
            this.StartPosition = FormStartPosition.CenterParent;
            this.Text = "Registers Readout";
            this.FormClosing += new FormClosingEventHandler(this.registersReadout_FormClosing);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            ((ISupportInitialize)(this.nudYMax)).EndInit();
            ((ISupportInitialize)(this.nudYMin)).EndInit();
            ((ISupportInitialize)(this.nudNoSamples)).EndInit();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            ((ISupportInitialize)(this.cRegisters)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
