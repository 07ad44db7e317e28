namespace EvalkitSoftware.View.Dialogs
{
    partial class extEEPROM
    {
        private System.ComponentModel.IContainer components = null;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.tableLayoutPanel2 = new System.Windows.Forms.TableLayoutPanel();
            this.tbUniqueCode = new System.Windows.Forms.TextBox();
            this.label11 = new System.Windows.Forms.Label();
            this.label9 = new System.Windows.Forms.Label();
            this.tbPCBSensingStructure = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.tbSensorOutputMapping = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.tbSensorLong = new System.Windows.Forms.TextBox();
            this.label5 = new System.Windows.Forms.Label();
            this.tbSensorShort = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.tbPCBTimestamp = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.tbPCBDescription = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.tbPCBVersion = new System.Windows.Forms.TextBox();
            this.label8 = new System.Windows.Forms.Label();
            this.tableLayoutPanel4 = new System.Windows.Forms.TableLayoutPanel();
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tbSensitivityS1 = new System.Windows.Forms.TextBox();
            this.groupBox2 = new System.Windows.Forms.GroupBox();
            this.tbSensitivityS2 = new System.Windows.Forms.TextBox();
            this.groupBox3 = new System.Windows.Forms.GroupBox();
            this.tbSensitivityS3 = new System.Windows.Forms.TextBox();
            this.tbOperatingVoltage = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel5 = new System.Windows.Forms.TableLayoutPanel();
            this.tbS33 = new System.Windows.Forms.TextBox();
            this.tbS32 = new System.Windows.Forms.TextBox();
            this.tbS31 = new System.Windows.Forms.TextBox();
            this.tbS23 = new System.Windows.Forms.TextBox();
            this.tbS22 = new System.Windows.Forms.TextBox();
            this.tbS21 = new System.Windows.Forms.TextBox();
            this.tbS13 = new System.Windows.Forms.TextBox();
            this.tbS12 = new System.Windows.Forms.TextBox();
            this.tbS11 = new System.Windows.Forms.TextBox();
            this.tableLayoutPanel6 = new System.Windows.Forms.TableLayoutPanel();
            this.lbMatrix = new System.Windows.Forms.Label();
            this.pbQuestion = new System.Windows.Forms.PictureBox();
            this.btn_eeprom_save = new System.Windows.Forms.Button();
            this.btn_eeprom_load = new System.Windows.Forms.Button();
            this.btn_4971_std = new System.Windows.Forms.Button();
            this.btnTLE4972Std = new System.Windows.Forms.Button();
            this.btnBurn = new System.Windows.Forms.Button();
            this.btnRead = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.tableLayoutPanel2.SuspendLayout();
            this.tableLayoutPanel4.SuspendLayout();
            this.groupBox1.SuspendLayout();
            this.groupBox2.SuspendLayout();
            this.groupBox3.SuspendLayout();
            this.tableLayoutPanel5.SuspendLayout();
            this.tableLayoutPanel6.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestion)).BeginInit();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 1;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 50F));
            this.tableLayoutPanel1.Controls.Add(this.tableLayoutPanel2, 0, 0);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 2;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 98.66071F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 1.339286F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(317, 606);
            this.tableLayoutPanel1.TabIndex = 2;
            // 
            // tableLayoutPanel2
            // 
            this.tableLayoutPanel2.ColumnCount = 2;
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 47.26688F));
            this.tableLayoutPanel2.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 52.73312F));
            this.tableLayoutPanel2.Controls.Add(this.btnRead, 1, 13);
            this.tableLayoutPanel2.Controls.Add(this.btnBurn, 0, 13);
            this.tableLayoutPanel2.Controls.Add(this.tbUniqueCode, 1, 10);
            this.tableLayoutPanel2.Controls.Add(this.label11, 0, 10);
            this.tableLayoutPanel2.Controls.Add(this.label9, 0, 8);
            this.tableLayoutPanel2.Controls.Add(this.tbPCBSensingStructure, 1, 6);
            this.tableLayoutPanel2.Controls.Add(this.label7, 0, 6);
            this.tableLayoutPanel2.Controls.Add(this.tbSensorOutputMapping, 1, 5);
            this.tableLayoutPanel2.Controls.Add(this.label6, 0, 5);
            this.tableLayoutPanel2.Controls.Add(this.tbSensorLong, 1, 4);
            this.tableLayoutPanel2.Controls.Add(this.label5, 0, 4);
            this.tableLayoutPanel2.Controls.Add(this.tbSensorShort, 1, 3);
            this.tableLayoutPanel2.Controls.Add(this.label4, 0, 3);
            this.tableLayoutPanel2.Controls.Add(this.tbPCBTimestamp, 1, 2);
            this.tableLayoutPanel2.Controls.Add(this.label3, 0, 2);
            this.tableLayoutPanel2.Controls.Add(this.tbPCBDescription, 1, 1);
            this.tableLayoutPanel2.Controls.Add(this.label2, 0, 1);
            this.tableLayoutPanel2.Controls.Add(this.label1, 0, 0);
            this.tableLayoutPanel2.Controls.Add(this.tbPCBVersion, 1, 0);
            this.tableLayoutPanel2.Controls.Add(this.label8, 0, 7);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel4, 1, 7);
            this.tableLayoutPanel2.Controls.Add(this.tbOperatingVoltage, 1, 8);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel5, 1, 9);
            this.tableLayoutPanel2.Controls.Add(this.tableLayoutPanel6, 0, 9);
            this.tableLayoutPanel2.Controls.Add(this.btn_eeprom_save, 0, 12);
            this.tableLayoutPanel2.Controls.Add(this.btn_eeprom_load, 1, 12);
            this.tableLayoutPanel2.Controls.Add(this.btn_4971_std, 0, 11);
            this.tableLayoutPanel2.Controls.Add(this.btnTLE4972Std, 1, 11);
            this.tableLayoutPanel2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel2.Location = new System.Drawing.Point(3, 3);
            this.tableLayoutPanel2.Name = "tableLayoutPanel2";
            this.tableLayoutPanel2.RowCount = 14;
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 0F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 50F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 160F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 25F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 108F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 30F));
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle());
            this.tableLayoutPanel2.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 35F));
            this.tableLayoutPanel2.Size = new System.Drawing.Size(311, 591);
            this.tableLayoutPanel2.TabIndex = 0;
            // 
            // tbUniqueCode
            // 
            this.tbUniqueCode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbUniqueCode.Location = new System.Drawing.Point(150, 471);
            this.tbUniqueCode.Name = "tbUniqueCode";
            this.tbUniqueCode.Size = new System.Drawing.Size(158, 20);
            this.tbUniqueCode.TabIndex = 21;
            this.tbUniqueCode.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label11.Location = new System.Drawing.Point(3, 468);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(141, 30);
            this.label11.TabIndex = 20;
            this.label11.Text = "Unique ID";
            this.label11.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label9
            // 
            this.label9.AutoSize = true;
            this.label9.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label9.Location = new System.Drawing.Point(3, 335);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(141, 25);
            this.label9.TabIndex = 16;
            this.label9.Text = "Operating Voltage [V]";
            this.label9.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPCBSensingStructure
            // 
            this.tbPCBSensingStructure.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPCBSensingStructure.Location = new System.Drawing.Point(150, 140);
            this.tbPCBSensingStructure.Name = "tbPCBSensingStructure";
            this.tbPCBSensingStructure.Size = new System.Drawing.Size(158, 20);
            this.tbPCBSensingStructure.TabIndex = 13;
            this.tbPCBSensingStructure.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Location = new System.Drawing.Point(3, 125);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(141, 50);
            this.label7.TabIndex = 12;
            this.label7.Text = "PCB Sensing Structure Transfer Factor [uT/A]";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSensorOutputMapping
            // 
            this.tbSensorOutputMapping.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensorOutputMapping.Location = new System.Drawing.Point(150, 103);
            this.tbSensorOutputMapping.Name = "tbSensorOutputMapping";
            this.tbSensorOutputMapping.Size = new System.Drawing.Size(158, 20);
            this.tbSensorOutputMapping.TabIndex = 11;
            this.tbSensorOutputMapping.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Location = new System.Drawing.Point(3, 100);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(141, 25);
            this.label6.TabIndex = 10;
            this.label6.Text = "Sensor to Output Mapping";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSensorLong
            // 
            this.tbSensorLong.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensorLong.Location = new System.Drawing.Point(150, 78);
            this.tbSensorLong.Name = "tbSensorLong";
            this.tbSensorLong.Size = new System.Drawing.Size(158, 20);
            this.tbSensorLong.TabIndex = 9;
            this.tbSensorLong.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Location = new System.Drawing.Point(3, 75);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(141, 25);
            this.label5.TabIndex = 8;
            this.label5.Text = "Sensor Long Name";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbSensorShort
            // 
            this.tbSensorShort.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensorShort.Location = new System.Drawing.Point(150, 53);
            this.tbSensorShort.Name = "tbSensorShort";
            this.tbSensorShort.Size = new System.Drawing.Size(158, 20);
            this.tbSensorShort.TabIndex = 7;
            this.tbSensorShort.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Location = new System.Drawing.Point(3, 50);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(141, 25);
            this.label4.TabIndex = 6;
            this.label4.Text = "Sensor Short Name";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPCBTimestamp
            // 
            this.tbPCBTimestamp.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbPCBTimestamp.Location = new System.Drawing.Point(150, 15);
            this.tbPCBTimestamp.Name = "tbPCBTimestamp";
            this.tbPCBTimestamp.Size = new System.Drawing.Size(158, 20);
            this.tbPCBTimestamp.TabIndex = 5;
            this.tbPCBTimestamp.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Location = new System.Drawing.Point(3, 0);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(141, 50);
            this.label3.TabIndex = 4;
            this.label3.Text = "PCB Timestamp [YYYYMMDD]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPCBDescription
            // 
            this.tbPCBDescription.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPCBDescription.Location = new System.Drawing.Point(150, 3);
            this.tbPCBDescription.Name = "tbPCBDescription";
            this.tbPCBDescription.Size = new System.Drawing.Size(158, 20);
            this.tbPCBDescription.TabIndex = 3;
            this.tbPCBDescription.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Location = new System.Drawing.Point(3, 0);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(141, 1);
            this.label2.TabIndex = 2;
            this.label2.Text = "PCB Board Description";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label1.Location = new System.Drawing.Point(3, 0);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(141, 1);
            this.label1.TabIndex = 0;
            this.label1.Text = "PCB Board version";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbPCBVersion
            // 
            this.tbPCBVersion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbPCBVersion.Location = new System.Drawing.Point(150, 3);
            this.tbPCBVersion.Name = "tbPCBVersion";
            this.tbPCBVersion.Size = new System.Drawing.Size(158, 20);
            this.tbPCBVersion.TabIndex = 1;
            this.tbPCBVersion.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // label8
            // 
            this.label8.AutoSize = true;
            this.label8.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label8.Location = new System.Drawing.Point(3, 175);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(141, 160);
            this.label8.TabIndex = 14;
            this.label8.Text = "Sensor Sensitivity Factor [mV/A]";
            this.label8.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tableLayoutPanel4
            // 
            this.tableLayoutPanel4.ColumnCount = 1;
            this.tableLayoutPanel4.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel4.Controls.Add(this.groupBox1, 0, 0);
            this.tableLayoutPanel4.Controls.Add(this.groupBox2, 0, 1);
            this.tableLayoutPanel4.Controls.Add(this.groupBox3, 0, 2);
            this.tableLayoutPanel4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel4.Location = new System.Drawing.Point(150, 178);
            this.tableLayoutPanel4.Name = "tableLayoutPanel4";
            this.tableLayoutPanel4.RowCount = 3;
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel4.Size = new System.Drawing.Size(158, 154);
            this.tableLayoutPanel4.TabIndex = 15;
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tbSensitivityS1);
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(152, 45);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Sensor 1";
            // 
            // tbSensitivityS1
            // 
            this.tbSensitivityS1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensitivityS1.Location = new System.Drawing.Point(3, 16);
            this.tbSensitivityS1.Name = "tbSensitivityS1";
            this.tbSensitivityS1.Size = new System.Drawing.Size(146, 20);
            this.tbSensitivityS1.TabIndex = 0;
            this.tbSensitivityS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.tbSensitivityS2);
            this.groupBox2.Location = new System.Drawing.Point(3, 54);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(152, 45);
            this.groupBox2.TabIndex = 1;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Sensor 2";
            // 
            // tbSensitivityS2
            // 
            this.tbSensitivityS2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensitivityS2.Location = new System.Drawing.Point(3, 16);
            this.tbSensitivityS2.Name = "tbSensitivityS2";
            this.tbSensitivityS2.Size = new System.Drawing.Size(146, 20);
            this.tbSensitivityS2.TabIndex = 0;
            this.tbSensitivityS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // groupBox3
            // 
            this.groupBox3.Controls.Add(this.tbSensitivityS3);
            this.groupBox3.Location = new System.Drawing.Point(3, 105);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(152, 45);
            this.groupBox3.TabIndex = 2;
            this.groupBox3.TabStop = false;
            this.groupBox3.Text = "Sensor 3";
            // 
            // tbSensitivityS3
            // 
            this.tbSensitivityS3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbSensitivityS3.Location = new System.Drawing.Point(3, 16);
            this.tbSensitivityS3.Name = "tbSensitivityS3";
            this.tbSensitivityS3.Size = new System.Drawing.Size(146, 20);
            this.tbSensitivityS3.TabIndex = 0;
            this.tbSensitivityS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tbOperatingVoltage
            // 
            this.tbOperatingVoltage.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOperatingVoltage.Location = new System.Drawing.Point(150, 338);
            this.tbOperatingVoltage.Name = "tbOperatingVoltage";
            this.tbOperatingVoltage.Size = new System.Drawing.Size(158, 20);
            this.tbOperatingVoltage.TabIndex = 17;
            this.tbOperatingVoltage.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // tableLayoutPanel5
            // 
            this.tableLayoutPanel5.ColumnCount = 3;
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.Controls.Add(this.tbS33, 2, 2);
            this.tableLayoutPanel5.Controls.Add(this.tbS32, 1, 2);
            this.tableLayoutPanel5.Controls.Add(this.tbS31, 0, 2);
            this.tableLayoutPanel5.Controls.Add(this.tbS23, 2, 1);
            this.tableLayoutPanel5.Controls.Add(this.tbS22, 1, 1);
            this.tableLayoutPanel5.Controls.Add(this.tbS21, 0, 1);
            this.tableLayoutPanel5.Controls.Add(this.tbS13, 2, 0);
            this.tableLayoutPanel5.Controls.Add(this.tbS12, 1, 0);
            this.tableLayoutPanel5.Controls.Add(this.tbS11, 0, 0);
            this.tableLayoutPanel5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel5.Location = new System.Drawing.Point(150, 363);
            this.tableLayoutPanel5.Name = "tableLayoutPanel5";
            this.tableLayoutPanel5.RowCount = 3;
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel5.Size = new System.Drawing.Size(158, 102);
            this.tableLayoutPanel5.TabIndex = 18;
            // 
            // tbS33
            // 
            this.tbS33.Location = new System.Drawing.Point(107, 71);
            this.tbS33.Name = "tbS33";
            this.tbS33.Size = new System.Drawing.Size(46, 20);
            this.tbS33.TabIndex = 8;
            // 
            // tbS32
            // 
            this.tbS32.Location = new System.Drawing.Point(55, 71);
            this.tbS32.Name = "tbS32";
            this.tbS32.Size = new System.Drawing.Size(46, 20);
            this.tbS32.TabIndex = 7;
            // 
            // tbS31
            // 
            this.tbS31.Location = new System.Drawing.Point(3, 71);
            this.tbS31.Name = "tbS31";
            this.tbS31.Size = new System.Drawing.Size(46, 20);
            this.tbS31.TabIndex = 6;
            // 
            // tbS23
            // 
            this.tbS23.Location = new System.Drawing.Point(107, 37);
            this.tbS23.Name = "tbS23";
            this.tbS23.Size = new System.Drawing.Size(46, 20);
            this.tbS23.TabIndex = 5;
            // 
            // tbS22
            // 
            this.tbS22.Location = new System.Drawing.Point(55, 37);
            this.tbS22.Name = "tbS22";
            this.tbS22.Size = new System.Drawing.Size(46, 20);
            this.tbS22.TabIndex = 4;
            // 
            // tbS21
            // 
            this.tbS21.Location = new System.Drawing.Point(3, 37);
            this.tbS21.Name = "tbS21";
            this.tbS21.Size = new System.Drawing.Size(46, 20);
            this.tbS21.TabIndex = 3;
            // 
            // tbS13
            // 
            this.tbS13.Location = new System.Drawing.Point(107, 3);
            this.tbS13.Name = "tbS13";
            this.tbS13.Size = new System.Drawing.Size(46, 20);
            this.tbS13.TabIndex = 2;
            // 
            // tbS12
            // 
            this.tbS12.Location = new System.Drawing.Point(55, 3);
            this.tbS12.Name = "tbS12";
            this.tbS12.Size = new System.Drawing.Size(46, 20);
            this.tbS12.TabIndex = 1;
            // 
            // tbS11
            // 
            this.tbS11.Location = new System.Drawing.Point(3, 3);
            this.tbS11.Name = "tbS11";
            this.tbS11.Size = new System.Drawing.Size(46, 20);
            this.tbS11.TabIndex = 0;
            // 
            // tableLayoutPanel6
            // 
            this.tableLayoutPanel6.ColumnCount = 2;
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 72.85714F));
            this.tableLayoutPanel6.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 27.14286F));
            this.tableLayoutPanel6.Controls.Add(this.lbMatrix, 0, 1);
            this.tableLayoutPanel6.Controls.Add(this.pbQuestion, 1, 1);
            this.tableLayoutPanel6.Location = new System.Drawing.Point(3, 363);
            this.tableLayoutPanel6.Name = "tableLayoutPanel6";
            this.tableLayoutPanel6.RowCount = 3;
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 33.33333F));
            this.tableLayoutPanel6.Size = new System.Drawing.Size(140, 100);
            this.tableLayoutPanel6.TabIndex = 22;
            // 
            // lbMatrix
            // 
            this.lbMatrix.AutoSize = true;
            this.lbMatrix.Dock = System.Windows.Forms.DockStyle.Fill;
            this.lbMatrix.Location = new System.Drawing.Point(3, 33);
            this.lbMatrix.Name = "lbMatrix";
            this.lbMatrix.Size = new System.Drawing.Size(96, 33);
            this.lbMatrix.TabIndex = 20;
            this.lbMatrix.Text = "Cross-Coupling Matrix";
            this.lbMatrix.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // pbQuestion
            // 
            this.pbQuestion.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pbQuestion.Image = global::EvalkitSoftware.Properties.Resources.question_mark;
            this.pbQuestion.InitialImage = global::EvalkitSoftware.Properties.Resources.question_mark;
            this.pbQuestion.Location = new System.Drawing.Point(105, 36);
            this.pbQuestion.Name = "pbQuestion";
            this.pbQuestion.Size = new System.Drawing.Size(32, 27);
            this.pbQuestion.SizeMode = System.Windows.Forms.PictureBoxSizeMode.StretchImage;
            this.pbQuestion.TabIndex = 21;
            this.pbQuestion.TabStop = false;
            this.pbQuestion.Click += new System.EventHandler(this.pbQuestion_Click);
            // 
            // btn_eeprom_save
            // 
            this.btn_eeprom_save.Location = new System.Drawing.Point(3, 534);
            this.btn_eeprom_save.Name = "btn_eeprom_save";
            this.btn_eeprom_save.Size = new System.Drawing.Size(140, 23);
            this.btn_eeprom_save.TabIndex = 24;
            this.btn_eeprom_save.Text = "Save to file...";
            this.btn_eeprom_save.UseVisualStyleBackColor = true;
            this.btn_eeprom_save.Click += new System.EventHandler(this.btn_eeprom_save_Click);
            // 
            // btn_eeprom_load
            // 
            this.btn_eeprom_load.Location = new System.Drawing.Point(150, 534);
            this.btn_eeprom_load.Name = "btn_eeprom_load";
            this.btn_eeprom_load.Size = new System.Drawing.Size(158, 23);
            this.btn_eeprom_load.TabIndex = 25;
            this.btn_eeprom_load.Text = "Load from file...";
            this.btn_eeprom_load.UseVisualStyleBackColor = true;
            this.btn_eeprom_load.Click += new System.EventHandler(this.btn_eeprom_load_Click);
            // 
            // btn_4971_std
            // 
            this.btn_4971_std.Location = new System.Drawing.Point(3, 501);
            this.btn_4971_std.Name = "btn_4971_std";
            this.btn_4971_std.Size = new System.Drawing.Size(140, 27);
            this.btn_4971_std.TabIndex = 23;
            this.btn_4971_std.Text = "TLI4971 Standard";
            this.btn_4971_std.UseVisualStyleBackColor = true;
            this.btn_4971_std.Click += new System.EventHandler(this.btn_4971_std_Click);
            // 
            // btnTLE4972Std
            // 
            this.btnTLE4972Std.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnTLE4972Std.Location = new System.Drawing.Point(150, 501);
            this.btnTLE4972Std.Name = "btnTLE4972Std";
            this.btnTLE4972Std.Size = new System.Drawing.Size(158, 27);
            this.btnTLE4972Std.TabIndex = 26;
            this.btnTLE4972Std.Text = "TLE4972 Standard";
            this.btnTLE4972Std.UseVisualStyleBackColor = true;
            this.btnTLE4972Std.Click += new System.EventHandler(this.btnTLE4972Std_Click);
            // 
            // btnBurn
            // 
            this.btnBurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBurn.Location = new System.Drawing.Point(3, 563);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.Size = new System.Drawing.Size(141, 25);
            this.btnBurn.TabIndex = 0;
            this.btnBurn.Text = "Burn";
            this.btnBurn.UseVisualStyleBackColor = true;
            this.btnBurn.Click += new System.EventHandler(this.btnBurn_Click);
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Location = new System.Drawing.Point(150, 563);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(158, 25);
            this.btnRead.TabIndex = 1;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // extEEPROM
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(317, 640);
            this.Controls.Add(this.tableLayoutPanel1);
            this.Name = "extEEPROM";
            this.Text = "extEEPROM";
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel2.ResumeLayout(false);
            this.tableLayoutPanel2.PerformLayout();
            this.tableLayoutPanel4.ResumeLayout(false);
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox3.ResumeLayout(false);
            this.groupBox3.PerformLayout();
            this.tableLayoutPanel5.ResumeLayout(false);
            this.tableLayoutPanel5.PerformLayout();
            this.tableLayoutPanel6.ResumeLayout(false);
            this.tableLayoutPanel6.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.pbQuestion)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel2;
        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox tbPCBVersion;
        private System.Windows.Forms.Button btnBurn;
        private System.Windows.Forms.TextBox tbPCBDescription;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox tbPCBSensingStructure;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbSensorOutputMapping;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox tbSensorLong;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox tbSensorShort;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox tbPCBTimestamp;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label8;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel4;
        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TextBox tbSensitivityS1;
        private System.Windows.Forms.GroupBox groupBox2;
        private System.Windows.Forms.TextBox tbSensitivityS2;
        private System.Windows.Forms.GroupBox groupBox3;
        private System.Windows.Forms.TextBox tbSensitivityS3;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.TextBox tbOperatingVoltage;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel5;
        private System.Windows.Forms.TextBox tbS33;
        private System.Windows.Forms.TextBox tbS32;
        private System.Windows.Forms.TextBox tbS31;
        private System.Windows.Forms.TextBox tbS23;
        private System.Windows.Forms.TextBox tbS22;
        private System.Windows.Forms.TextBox tbS21;
        private System.Windows.Forms.TextBox tbS13;
        private System.Windows.Forms.TextBox tbS12;
        private System.Windows.Forms.TextBox tbS11;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.TextBox tbUniqueCode;
        private System.Windows.Forms.Label label11;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel6;
        private System.Windows.Forms.Label lbMatrix;
        private System.Windows.Forms.PictureBox pbQuestion;
        private System.Windows.Forms.Button btn_4971_std;
        private System.Windows.Forms.Button btn_eeprom_save;
        private System.Windows.Forms.Button btn_eeprom_load;
        private System.Windows.Forms.Button btnTLE4972Std;
    }
}
