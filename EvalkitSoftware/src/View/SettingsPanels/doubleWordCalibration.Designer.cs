namespace EvalkitSoftware.View.SettingsPanels
{
    partial class doubleWordCalibration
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
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.Calibration = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel3 = new System.Windows.Forms.TableLayoutPanel();
            this.btnBurn = new System.Windows.Forms.Button();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.label6 = new System.Windows.Forms.Label();
            this.label15 = new System.Windows.Forms.Label();
            this.label13 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.cbSensorSelect = new System.Windows.Forms.ComboBox();
            this.btnOffsetVoltage = new System.Windows.Forms.Button();
            this.btnVout = new System.Windows.Forms.Button();
            this.tbTargetTransfer = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbVout210 = new System.Windows.Forms.TextBox();
            this.tbVout570 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.lbg570 = new System.Windows.Forms.Label();
            this.lbg210 = new System.Windows.Forms.Label();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.tbOffset40 = new System.Windows.Forms.TextBox();
            this.tbOffsetMinus40 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel7 = new System.Windows.Forms.TableLayoutPanel();
            this.label4 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.tbTetCurrent = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel8 = new System.Windows.Forms.TableLayoutPanel();
            this.lbInstructions = new System.Windows.Forms.Label();
            this.tableLayoutPanel9 = new System.Windows.Forms.TableLayoutPanel();
            this.btnReset = new System.Windows.Forms.Button();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.cbManualEntry = new System.Windows.Forms.CheckBox();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.tableLayoutPanel1.SuspendLayout();
            this.Calibration.SuspendLayout();
            this.tableLayoutPanel3.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            this.tableLayoutPanel7.SuspendLayout();
            this.tableLayoutPanel8.SuspendLayout();
            this.tableLayoutPanel9.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Controls.Add(this.Calibration, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 1;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(240, 555);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // Calibration
            // 
            this.Calibration.Controls.Add(this.tableLayoutPanel3);
            this.Calibration.Dock = System.Windows.Forms.DockStyle.Fill;
            this.Calibration.Location = new System.Drawing.Point(3, 3);
            this.Calibration.Name = "Calibration";
            this.Calibration.Size = new System.Drawing.Size(234, 549);
            this.Calibration.TabIndex = 1;
            this.Calibration.TabStop = false;
            this.Calibration.Text = "Calibration";
            // 
            // tableLayoutPanel3
            // 
            this.tableLayoutPanel3.ColumnCount = 1;
            this.tableLayoutPanel3.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.Controls.Add(this.btnBurn, 0, 2);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel4, 0, 0);
            this.tableLayoutPanel3.Controls.Add(this.tableLayoutPanel8, 0, 1);
            this.tableLayoutPanel3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel3.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel3.Name = "tableLayoutPanel3";
            this.tableLayoutPanel3.RowCount = 3;
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 240F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel3.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel3.Size = new System.Drawing.Size(228, 530);
            this.tableLayoutPanel3.TabIndex = 0;
            // 
            // btnBurn
            // 
            this.btnBurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBurn.Location = new System.Drawing.Point(3, 483);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.Size = new System.Drawing.Size(222, 44);
            this.btnBurn.TabIndex = 1;
            this.btnBurn.Text = "Burn EEPROM";
            this.btnBurn.UseVisualStyleBackColor = true;
            this.btnBurn.Click += new System.EventHandler(this.btnBurn_Click);
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 3;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 75F));
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 72F));
            this.tableLayoutPanel4.Controls.Add(this.label6, 2, 2);
            this.tableLayoutPanel4.Controls.Add(this.label15, 2, 1);
            this.tableLayoutPanel4.Controls.Add(this.label13, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.cbSensorSelect, 1, 0);
            this.tableLayoutPanel4.Controls.Add(this.btnOffsetVoltage, 0, 4);
            this.tableLayoutPanel4.Controls.Add(this.btnVout, 0, 3);
            this.tableLayoutPanel4.Controls.Add(this.tbTargetTransfer, 1, 1);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel2, 1, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel5, 2, 3);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel6, 1, 4);
            this.tableLayoutPanel4.Controls.Add(this.tableLayoutPanel7, 2, 4);
            this.tableLayoutPanel4.Controls.Add(this.label5, 0, 2);
            this.tableLayoutPanel4.Controls.Add(this.tbTetCurrent, 1, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 5;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 40F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 60F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(222, 234);
            this.tableLayoutPanel4.TabIndex = 2;
            this.tableLayoutPanel4.Paint += new System.Windows.Forms.PaintEventHandler(this.tableLayoutPanel4_Paint);
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(153, 70);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(66, 40);
            this.label6.TabIndex = 36;
            this.label6.Text = "A";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label15.Location = new System.Drawing.Point(153, 30);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(66, 40);
            this.label15.TabIndex = 30;
            this.label15.Text = "mV/A";
            this.label15.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label13.Location = new System.Drawing.Point(3, 30);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(69, 40);
            this.label13.TabIndex = 18;
            this.label13.Text = "Target sensitivity";
            this.label13.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            this.toolTip1.SetToolTip(this.label13, "Insert target sensitivity as single ended value.");
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 0);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(69, 30);
            this.label9.TabIndex = 12;
            this.label9.Text = "Select Sensor";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // cbSensorSelect
            // 
            this.cbSensorSelect.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.cbSensorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSelect.FormattingEnabled = true;
            this.cbSensorSelect.Items.AddRange(new object[] {
            "Sensor 1",
            "Sensor 2",
            "Sensor 3"});
            this.cbSensorSelect.Location = new System.Drawing.Point(78, 4);
            this.cbSensorSelect.Name = "cbSensorSelect";
            this.cbSensorSelect.Size = new System.Drawing.Size(69, 21);
            this.cbSensorSelect.TabIndex = 19;
            this.cbSensorSelect.SelectedIndexChanged += new System.EventHandler(this.cbSensorSelect_SelectedIndexChanged);
            // 
            // btnOffsetVoltage
            // 
            this.btnOffsetVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnOffsetVoltage.Location = new System.Drawing.Point(3, 173);
            this.btnOffsetVoltage.Name = "btnOffsetVoltage";
            this.btnOffsetVoltage.Size = new System.Drawing.Size(69, 58);
            this.btnOffsetVoltage.TabIndex = 21;
            this.btnOffsetVoltage.Text = "Offset Voltage";
            this.btnOffsetVoltage.UseVisualStyleBackColor = true;
            this.btnOffsetVoltage.Click += new System.EventHandler(this.btnOffsetVoltage_Click);
            // 
            // btnVout
            // 
            this.btnVout.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnVout.Location = new System.Drawing.Point(3, 113);
            this.btnVout.Name = "btnVout";
            this.btnVout.Size = new System.Drawing.Size(69, 54);
            this.btnVout.TabIndex = 22;
            this.btnVout.Text = "Vout@Itest";
            this.btnVout.UseVisualStyleBackColor = true;
            this.btnVout.Click += new System.EventHandler(this.btnVout_Click);
            // 
            // tbTargetTransfer
            // 
            this.tbTargetTransfer.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTargetTransfer.Location = new System.Drawing.Point(78, 40);
            this.tbTargetTransfer.Name = "tbTargetTransfer";
            this.tbTargetTransfer.Size = new System.Drawing.Size(69, 20);
            this.tbTargetTransfer.TabIndex = 26;
            this.tbTargetTransfer.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTargetTransfer.TextChanged += new System.EventHandler(this.tbTargetTransfer_TextChanged);
            this.tbTargetTransfer.Leave += new System.EventHandler(this.tbTargetTransfer_Leave);
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 1;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Controls.Add(this.tbVout210, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbVout570, 0, 1);
            this.tableLayoutPanel2.Location = new System.Drawing.Point(78, 113);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 2;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(65, 54);
            this.tableLayoutPanel2.TabIndex = 31;
            // 
            // tbVout210
            // 
            this.tbVout210.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVout210.Enabled = false;
            this.tbVout210.Location = new System.Drawing.Point(3, 3);
            this.tbVout210.Name = "tbVout210";
            this.tbVout210.Size = new System.Drawing.Size(59, 20);
            this.tbVout210.TabIndex = 0;
            this.tbVout210.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVout210.TextChanged += new System.EventHandler(this.tbVout210_TextChanged);
            // 
            // tbVout570
            // 
            this.tbVout570.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbVout570.Enabled = false;
            this.tbVout570.Location = new System.Drawing.Point(3, 30);
            this.tbVout570.Name = "tbVout570";
            this.tbVout570.Size = new System.Drawing.Size(59, 20);
            this.tbVout570.TabIndex = 1;
            this.tbVout570.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 1;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.Controls.Add(this.lbg570, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.lbg210, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(153, 113);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 2;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 20F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(66, 54);
            this.tableLayoutPanel5.TabIndex = 32;
            // 
            // lbg570
            // 
            this.lbg570.AutoSize = true;
            this.lbg570.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbg570.Location = new System.Drawing.Point(3, 27);
            this.lbg570.Name = "lbg570";
            this.lbg570.Size = new System.Drawing.Size(60, 27);
            this.lbg570.TabIndex = 1;
            this.lbg570.Text = "@gainCW 570 [V]";
            this.lbg570.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // lbg210
            // 
            this.lbg210.AutoSize = true;
            this.lbg210.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbg210.Location = new System.Drawing.Point(3, 0);
            this.lbg210.Name = "lbg210";
            this.lbg210.Size = new System.Drawing.Size(60, 27);
            this.lbg210.TabIndex = 0;
            this.lbg210.Text = "@gainCW 210 [V]";
            this.lbg210.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 1;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Controls.Add(this.tbOffset40, 0, 0);
            this.tableLayoutPanel6.Controls.Add(this.tbOffsetMinus40, 0, 1);
            this.tableLayoutPanel6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel6.Location = new System.Drawing.Point(78, 173);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 2;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(69, 58);
            this.tableLayoutPanel6.TabIndex = 33;
            // 
            // tbOffset40
            // 
            this.tbOffset40.Enabled = false;
            this.tbOffset40.Location = new System.Drawing.Point(3, 3);
            this.tbOffset40.Name = "tbOffset40";
            this.tbOffset40.Size = new System.Drawing.Size(59, 20);
            this.tbOffset40.TabIndex = 0;
            this.tbOffset40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbOffsetMinus40
            // 
            this.tbOffsetMinus40.Enabled = false;
            this.tbOffsetMinus40.Location = new System.Drawing.Point(3, 32);
            this.tbOffsetMinus40.Name = "tbOffsetMinus40";
            this.tbOffsetMinus40.Size = new System.Drawing.Size(59, 20);
            this.tbOffsetMinus40.TabIndex = 1;
            this.tbOffsetMinus40.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel7
            // 
            this.tableLayoutPanel7.ColumnCount = 1;
            this.tableLayoutPanel7.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Controls.Add(this.label4, 0, 1);
            this.tableLayoutPanel7.Controls.Add(this.label3, 0, 0);
            this.tableLayoutPanel7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel7.Location = new System.Drawing.Point(153, 173);
            this.tableLayoutPanel7.Name = "tableLayoutPanel7";
            this.tableLayoutPanel7.RowCount = 2;
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel7.Size = new System.Drawing.Size(66, 58);
            this.tableLayoutPanel7.TabIndex = 34;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Location = new System.Drawing.Point(3, 29);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(60, 26);
            this.label4.TabIndex = 1;
            this.label4.Text = "@offsetCW -40 [mV]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(57, 26);
            this.label3.TabIndex = 0;
            this.label3.Text = "@offsetCW 40 [mV]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 70);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(69, 40);
            this.label5.TabIndex = 35;
            this.label5.Text = "Itest";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbTetCurrent
            // 
            this.tbTetCurrent.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbTetCurrent.Location = new System.Drawing.Point(78, 80);
            this.tbTetCurrent.Name = "tbTetCurrent";
            this.tbTetCurrent.Size = new System.Drawing.Size(69, 20);
            this.tbTetCurrent.TabIndex = 27;
            this.tbTetCurrent.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbTetCurrent.TextChanged += new System.EventHandler(this.tbTetCurrent_TextChanged);
            // 
            // tableLayoutPanel8
            // 
            this.tableLayoutPanel8.ColumnCount = 1;
            this.tableLayoutPanel8.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel8.Controls.Add(this.lbInstructions, 0, 1);
            this.tableLayoutPanel8.Controls.Add(this.tableLayoutPanel9, 0, 0);
            this.tableLayoutPanel8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel8.Location = new System.Drawing.Point(3, 243);
            this.tableLayoutPanel8.Name = "tableLayoutPanel8";
            this.tableLayoutPanel8.RowCount = 2;
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 23.96313F));
            this.tableLayoutPanel8.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 76.03687F));
            this.tableLayoutPanel8.Size = new System.Drawing.Size(222, 234);
            this.tableLayoutPanel8.TabIndex = 3;
            // 
            // lbInstructions
            // 
            this.lbInstructions.AutoSize = true;
            this.lbInstructions.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbInstructions.Location = new System.Drawing.Point(3, 56);
            this.lbInstructions.Name = "lbInstructions";
            this.lbInstructions.Size = new System.Drawing.Size(216, 178);
            this.lbInstructions.TabIndex = 1;
            this.lbInstructions.Text = "label7";
            // 
            // tableLayoutPanel9
            // 
            this.tableLayoutPanel9.ColumnCount = 2;
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 113F));
            this.tableLayoutPanel9.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Absolute, 51F));
            this.tableLayoutPanel9.Controls.Add(this.btnReset, 1, 0);
            this.tableLayoutPanel9.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel9.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel9.Name = "tableLayoutPanel9";
            this.tableLayoutPanel9.RowCount = 1;
            this.tableLayoutPanel9.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel9.Size = new System.Drawing.Size(216, 50);
            this.tableLayoutPanel9.TabIndex = 2;
            // 
            // btnReset
            // 
            this.btnReset.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnReset.Location = new System.Drawing.Point(116, 3);
            this.btnReset.Name = "btnReset";
            this.btnReset.Size = new System.Drawing.Size(97, 44);
            this.btnReset.TabIndex = 4;
            this.btnReset.Text = "Reset";
            this.btnReset.UseVisualStyleBackColor = true;
            this.btnReset.Visible = false;
            this.btnReset.Click += new System.EventHandler(this.btnReset_Click);
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.cbManualEntry);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(107, 44);
            this.groupBox1.TabIndex = 1;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Manual data input";
            // 
            // cbManualEntry
            // 
            this.cbManualEntry.AutoSize = true;
            this.cbManualEntry.Location = new System.Drawing.Point(6, 19);
            this.cbManualEntry.Name = "cbManualEntry";
            this.cbManualEntry.Size = new System.Drawing.Size(61, 17);
            this.cbManualEntry.TabIndex = 0;
            this.cbManualEntry.Text = "Manual";
            this.cbManualEntry.UseVisualStyleBackColor = true;
            this.cbManualEntry.CheckedChanged += new System.EventHandler(this.cbManualEntry_CheckedChanged);
            // 
            // doubleWordCalibration
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "doubleWordCalibration";
            this.Size = new System.Drawing.Size(240, 555);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.Calibration.ResumeLayout(false);
            this.tableLayoutPanel3.ResumeLayout(false);
            this.tableLayoutPanel4.ResumeLayout(false);
            this.tableLayoutPanel4.PerformLayout();
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            this.tableLayoutPanel7.ResumeLayout(false);
            this.tableLayoutPanel7.PerformLayout();
            this.tableLayoutPanel8.ResumeLayout(false);
            this.tableLayoutPanel8.PerformLayout();
            this.tableLayoutPanel9.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.GroupBox Calibration;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel3;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbSensorSelect;
        private System.Windows.Forms.Button btnOffsetVoltage;
        private System.Windows.Forms.Button btnVout;
        private System.Windows.Forms.TextBox tbTargetTransfer;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.TextBox tbVout210;
        private System.Windows.Forms.TextBox tbVout570;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.Label lbg210;
        private System.Windows.Forms.Label lbg570;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.TextBox tbOffset40;
        private System.Windows.Forms.TextBox tbOffsetMinus40;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel7;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbTetCurrent;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel8;
        private System.Windows.Forms.Label lbInstructions;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel9;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.CheckBox cbManualEntry;
        private System.Windows.Forms.Button btnReset;
        private System.Windows.Forms.Button btnBurn;
        private System.Windows.Forms.ToolTip toolTip1;
    }
}
