namespace EvalkitSoftware.View.DevicePanels
{
    partial class MainPanel
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Component Designer generated code

        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea1 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend1 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series1 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series2 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series3 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title1 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea2 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend2 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series4 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series5 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series6 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title2 = new System.Windows.Forms.DataVisualization.Charting.Title();
            System.Windows.Forms.DataVisualization.Charting.ChartArea chartArea3 = new System.Windows.Forms.DataVisualization.Charting.ChartArea();
            System.Windows.Forms.DataVisualization.Charting.Legend legend3 = new System.Windows.Forms.DataVisualization.Charting.Legend();
            System.Windows.Forms.DataVisualization.Charting.Series series7 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series8 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Series series9 = new System.Windows.Forms.DataVisualization.Charting.Series();
            System.Windows.Forms.DataVisualization.Charting.Title title3 = new System.Windows.Forms.DataVisualization.Charting.Title();
            this.toolTipMainPanel = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.bStart = new System.Windows.Forms.Button();
            this.groupBox5 = new System.Windows.Forms.GroupBox();
            this.cbLogData = new System.Windows.Forms.CheckBox();
            this.tlpInsertPanel = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox4 = new System.Windows.Forms.GroupBox();
            this.cbModeSelection = new System.Windows.Forms.ComboBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.cSensor1 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cSensor2 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.cSensor3 = new System.Windows.Forms.DataVisualization.Charting.Chart();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbApplytoAll = new System.Windows.Forms.CheckBox();
            this.nudScaleGr1 = new System.Windows.Forms.NumericUpDown();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.nudScaleGr2 = new System.Windows.Forms.NumericUpDown();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.nudScaleGr3 = new System.Windows.Forms.NumericUpDown();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.groupBox5.SuspendLayout();
            this.tlpInsertPanel.SuspendLayout();
            this.groupBox4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.cSensor1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSensor2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSensor3)).BeginInit();
            this.tableLayoutPanel7.SuspendLayout();
            this.groupBox1.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr1)).BeginInit();
            this.groupBox2.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr2)).BeginInit();
            this.groupBox3.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr3)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 3;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 82.88288F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 17.11712F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 284F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel7, 1, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(931, 624);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel5, 0, 0);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(649, 3);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 1;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(279, 618);
            this.tableLayoutPanel3.TabIndex = 2;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.tableLayoutPanel6, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tlpInsertPanel, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 91.01307F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 8.986928F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(273, 612);
            this.tableLayoutPanel5.TabIndex = 3;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 49.79757F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50.20243F));
            this.tableLayoutPanel6.Controls.Add(this.bStart, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.groupBox5, 1, 0);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 559);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 1;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(267, 50);
            this.tableLayoutPanel6.TabIndex = 10;
            // 
            // bStart
            // 
            this.bStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bStart.Location = new System.Drawing.Point(3, 3);
            this.bStart.Name = "bStart";
            this.bStart.Size = new System.Drawing.Size(126, 44);
            this.bStart.TabIndex = 10;
            this.bStart.Text = "Start";
            this.bStart.UseVisualStyleBackColor = true;
            this.bStart.Click += new System.EventHandler(this.bStart_Click);
            // 
            // groupBox5
            // 
            this.groupBox5.Controls.Add(this.cbLogData);
            this.groupBox5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox5.Location = new System.Drawing.Point(135, 3);
            this.groupBox5.Name = "groupBox5";
            this.groupBox5.Size = new System.Drawing.Size(129, 44);
            this.groupBox5.TabIndex = 11;
            this.groupBox5.TabStop = false;
            this.groupBox5.Text = "File Data Logger";
            // 
            // cbLogData
            // 
            this.cbLogData.AutoSize = true;
            this.cbLogData.Location = new System.Drawing.Point(7, 20);
            this.cbLogData.Name = "cbLogData";
            this.cbLogData.Size = new System.Drawing.Size(68, 17);
            this.cbLogData.TabIndex = 0;
            this.cbLogData.Text = "Log data";
            this.cbLogData.UseVisualStyleBackColor = true;
            this.cbLogData.CheckedChanged += new System.EventHandler(this.cbLogData_CheckedChanged);
            // 
            // tlpInsertPanel
            // 
            this.tlpInsertPanel.ColumnCount = 1;
            this.tlpInsertPanel.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tlpInsertPanel.Controls.Add(this.groupBox4, 0, 0);
            this.tlpInsertPanel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tlpInsertPanel.Location = new System.Drawing.Point(3, 3);
            this.tlpInsertPanel.Name = "tlpInsertPanel";
            this.tlpInsertPanel.RowCount = 2;
            this.tlpInsertPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 10.77844F));
            this.tlpInsertPanel.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 89.22156F));
            this.tlpInsertPanel.Size = new System.Drawing.Size(267, 550);
            this.tlpInsertPanel.TabIndex = 11;
            // 
            // groupBox4
            // 
            this.groupBox4.Controls.Add(this.cbModeSelection);
            this.groupBox4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox4.Location = new System.Drawing.Point(3, 3);
            this.groupBox4.Name = "groupBox4";
            this.groupBox4.Size = new System.Drawing.Size(261, 53);
            this.groupBox4.TabIndex = 0;
            this.groupBox4.TabStop = false;
            this.groupBox4.Text = "Mode selection";
            // 
            // cbModeSelection
            // 
            this.cbModeSelection.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbModeSelection.FormattingEnabled = true;
            this.cbModeSelection.Items.AddRange(new object[] {
            "Continous Readout"});
            this.cbModeSelection.Location = new System.Drawing.Point(7, 20);
            this.cbModeSelection.Name = "cbModeSelection";
            this.cbModeSelection.Size = new System.Drawing.Size(190, 21);
            this.cbModeSelection.TabIndex = 0;
            this.cbModeSelection.SelectedIndexChanged += new System.EventHandler(this.cbModeSelection_SelectedIndexChanged);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel2.Controls.Add(this.cSensor1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.cSensor2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.cSensor3, 0, 2);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 3;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(530, 618);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // cSensor1
            // 
            chartArea1.AxisX2.MajorGrid.Enabled = false;
            chartArea1.AxisX2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.Interval = 1D;
            chartArea1.AxisY2.LineColor = System.Drawing.Color.Transparent;
            chartArea1.AxisY2.MajorGrid.Enabled = false;
            chartArea1.AxisY2.MajorTickMark.Enabled = false;
            chartArea1.AxisY2.Maximum = 2D;
            chartArea1.AxisY2.Minimum = -1D;
            chartArea1.Name = "ChartArea1";
            this.cSensor1.ChartAreas.Add(chartArea1);
            this.cSensor1.Dock = System.Windows.Forms.DockStyle.Fill;
            legend1.Name = "Legend1";
            this.cSensor1.Legends.Add(legend1);
            this.cSensor1.Location = new System.Drawing.Point(3, 3);
            this.cSensor1.Name = "cSensor1";
            series1.ChartArea = "ChartArea1";
            series1.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series1.Legend = "Legend1";
            series1.Name = "Aout [A]";
            series2.ChartArea = "ChartArea1";
            series2.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series2.Legend = "Legend1";
            series2.Name = "OCD 1";
            series2.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series3.ChartArea = "ChartArea1";
            series3.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series3.Legend = "Legend1";
            series3.Name = "OCD 2";
            series3.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.cSensor1.Series.Add(series1);
            this.cSensor1.Series.Add(series2);
            this.cSensor1.Series.Add(series3);
            this.cSensor1.Size = new System.Drawing.Size(524, 200);
            this.cSensor1.TabIndex = 0;
            this.cSensor1.Text = "chart1";
            title1.Name = "Title1";
            title1.Text = "Sensor 1";
            this.cSensor1.Titles.Add(title1);
            // 
            // cSensor2
            // 
            chartArea2.AxisY2.Interval = 1D;
            chartArea2.AxisY2.LineColor = System.Drawing.Color.Transparent;
            chartArea2.AxisY2.MajorGrid.Enabled = false;
            chartArea2.AxisY2.MajorTickMark.Enabled = false;
            chartArea2.AxisY2.Maximum = 2D;
            chartArea2.AxisY2.Minimum = -1D;
            chartArea2.Name = "ChartArea1";
            this.cSensor2.ChartAreas.Add(chartArea2);
            this.cSensor2.Dock = System.Windows.Forms.DockStyle.Fill;
            legend2.Name = "Legend1";
            this.cSensor2.Legends.Add(legend2);
            this.cSensor2.Location = new System.Drawing.Point(3, 209);
            this.cSensor2.Name = "cSensor2";
            series4.ChartArea = "ChartArea1";
            series4.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series4.Legend = "Legend1";
            series4.Name = "Aout [A]";
            series5.ChartArea = "ChartArea1";
            series5.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series5.Legend = "Legend1";
            series5.Name = "OCD 1";
            series5.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series6.ChartArea = "ChartArea1";
            series6.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series6.Legend = "Legend1";
            series6.Name = "OCD 2";
            series6.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.cSensor2.Series.Add(series4);
            this.cSensor2.Series.Add(series5);
            this.cSensor2.Series.Add(series6);
            this.cSensor2.Size = new System.Drawing.Size(524, 200);
            this.cSensor2.TabIndex = 2;
            this.cSensor2.Text = "chart1";
            title2.Name = "Title1";
            title2.Text = "Sensor 2";
            this.cSensor2.Titles.Add(title2);
            // 
            // cSensor3
            // 
            chartArea3.AxisY2.Interval = 1D;
            chartArea3.AxisY2.LineColor = System.Drawing.Color.Transparent;
            chartArea3.AxisY2.MajorGrid.Enabled = false;
            chartArea3.AxisY2.MajorTickMark.Enabled = false;
            chartArea3.AxisY2.Maximum = 2D;
            chartArea3.AxisY2.Minimum = -1D;
            chartArea3.Name = "ChartArea1";
            this.cSensor3.ChartAreas.Add(chartArea3);
            this.cSensor3.Dock = System.Windows.Forms.DockStyle.Fill;
            legend3.Name = "Legend1";
            this.cSensor3.Legends.Add(legend3);
            this.cSensor3.Location = new System.Drawing.Point(3, 415);
            this.cSensor3.Name = "cSensor3";
            series7.ChartArea = "ChartArea1";
            series7.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series7.Legend = "Legend1";
            series7.Name = "Aout [A]";
            series8.ChartArea = "ChartArea1";
            series8.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series8.Legend = "Legend1";
            series8.Name = "OCD 1";
            series8.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            series9.ChartArea = "ChartArea1";
            series9.ChartType = System.Windows.Forms.DataVisualization.Charting.SeriesChartType.FastLine;
            series9.Legend = "Legend1";
            series9.Name = "OCD 2";
            series9.YAxisType = System.Windows.Forms.DataVisualization.Charting.AxisType.Secondary;
            this.cSensor3.Series.Add(series7);
            this.cSensor3.Series.Add(series8);
            this.cSensor3.Series.Add(series9);
            this.cSensor3.Size = new System.Drawing.Size(524, 200);
            this.cSensor3.TabIndex = 1;
            this.cSensor3.Text = "chart1";
            title3.Name = "Title1";
            title3.Text = "Sensor 3";
            this.cSensor3.Titles.Add(title3);
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel7.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel7.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(539, 3);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 3;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(104, 618);
            this.tableLayoutPanel7.TabIndex = 3;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbApplytoAll);
            this.groupBox1.Controls.Add(this.nudScaleGr1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(98, 72);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Scale [A/div]";
            // 
            // cbApplytoAll
            // 
            this.cbApplytoAll.AutoSize = true;
            this.cbApplytoAll.Location = new System.Drawing.Point(7, 46);
            this.cbApplytoAll.Name = "cbApplytoAll";
            this.cbApplytoAll.Size = new System.Drawing.Size(77, 17);
            this.cbApplytoAll.TabIndex = 1;
            this.cbApplytoAll.Text = "Apply to all";
            this.cbApplytoAll.UseVisualStyleBackColor = true;
            this.cbApplytoAll.CheckedChanged += new System.EventHandler(this.cbApplytoAll_CheckedChanged);
            // 
            // nudScaleGr1
            // 
            this.nudScaleGr1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudScaleGr1.Location = new System.Drawing.Point(3, 16);
            this.nudScaleGr1.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScaleGr1.Name = "nudScaleGr1";
            this.nudScaleGr1.Size = new System.Drawing.Size(92, 20);
            this.nudScaleGr1.TabIndex = 0;
            this.nudScaleGr1.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudScaleGr1.ValueChanged += new System.EventHandler(this.numericUpDown1_ValueChanged);
            this.nudScaleGr1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudScaleGr1_KeyPress);
            this.nudScaleGr1.Leave += new System.EventHandler(this.nudScaleGr1_Leave);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.nudScaleGr2);
            this.groupBox2.Location = new System.Drawing.Point(3, 209);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(98, 45);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scale [A/div]";
            // 
            // nudScaleGr2
            // 
            this.nudScaleGr2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.nudScaleGr2.Location = new System.Drawing.Point(3, 16);
            this.nudScaleGr2.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScaleGr2.Name = "nudScaleGr2";
            this.nudScaleGr2.Size = new System.Drawing.Size(92, 20);
            this.nudScaleGr2.TabIndex = 0;
            this.nudScaleGr2.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudScaleGr2.ValueChanged += new System.EventHandler(this.nudScaleGr2_ValueChanged);
            this.nudScaleGr2.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudScaleGr2_KeyPress);
            this.nudScaleGr2.Leave += new System.EventHandler(this.nudScaleGr2_Leave);
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.nudScaleGr3);
            this.groupBox3.Location = new System.Drawing.Point(3, 415);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(98, 51);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Scale [A/div]";
            // 
            // nudScaleGr3
            // 
            this.nudScaleGr3.Location = new System.Drawing.Point(7, 20);
            this.nudScaleGr3.Minimum = new decimal(new int[] {
            1,
            0,
            0,
            0});
            this.nudScaleGr3.Name = "nudScaleGr3";
            this.nudScaleGr3.Size = new System.Drawing.Size(92, 20);
            this.nudScaleGr3.TabIndex = 0;
            this.nudScaleGr3.Value = new decimal(new int[] {
            5,
            0,
            0,
            0});
            this.nudScaleGr3.ValueChanged += new System.EventHandler(this.nudScaleGr3_ValueChanged);
            this.nudScaleGr3.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.nudScaleGr3_KeyPress);
            this.nudScaleGr3.Leave += new System.EventHandler(this.nudScaleGr3_Leave);
            // 
            // MainPanel
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Inherit;
            this.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Margin = new System.Windows.Forms.Padding(4);
            this.Name = "MainPanel";
            this.Size = new System.Drawing.Size(931, 624);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel6.ResumeLayout(false);
            this.groupBox5.ResumeLayout(false);
            this.groupBox5.PerformLayout();
            this.tlpInsertPanel.ResumeLayout(false);
            this.groupBox4.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.cSensor1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSensor2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.cSensor3)).EndInit();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr1)).EndInit();
            this.groupBox2.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr2)).EndInit();
            this.groupBox3.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.nudScaleGr3)).EndInit();
            this.ResumeLayout(false);

        }

        #endregion
        private System.Windows.Forms.ToolTip toolTipMainPanel;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.DataVisualization.Charting.Chart cSensor1;
        private System.Windows.Forms.DataVisualization.Charting.Chart cSensor2;
        private System.Windows.Forms.DataVisualization.Charting.Chart cSensor3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbApplytoAll;
        private System.Windows.Forms.NumericUpDown nudScaleGr1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.NumericUpDown nudScaleGr2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.NumericUpDown nudScaleGr3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TableLayoutPanel tlpInsertPanel;
        private System.Windows.Forms.GroupBox groupBox4;
        private System.Windows.Forms.ComboBox cbModeSelection;
        private System.Windows.Forms.Button bStart;
        private System.Windows.Forms.GroupBox groupBox5;
        private System.Windows.Forms.CheckBox cbLogData;

    }
}
