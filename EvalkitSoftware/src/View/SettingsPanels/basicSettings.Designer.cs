namespace EvalkitSoftware.View.SettingsPanels
{
    partial class basicSettings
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label9 = new System.Windows.Forms.Label();
            this.cbSensorSelect = new System.Windows.Forms.ComboBox();
            this.lbOutputMode = new System.Windows.Forms.Label();
            this.cbOutputMode = new System.Windows.Forms.ComboBox();
            this.lbMeasRange = new System.Windows.Forms.Label();
            this.tbMeasRange = new System.Windows.Forms.TextBox();
            this.lbOcd1Thr = new System.Windows.Forms.Label();
            this.tbOcd1Thr = new System.Windows.Forms.TextBox();
            this.lbOcd1En = new System.Windows.Forms.Label();
            this.chkOcd1En = new System.Windows.Forms.CheckBox();
            this.lbOcd2Thr = new System.Windows.Forms.Label();
            this.tbOcd2Thr = new System.Windows.Forms.TextBox();
            this.lbOcd2En = new System.Windows.Forms.Label();
            this.chkOcd2En = new System.Windows.Forms.CheckBox();
            this.lbOutInv = new System.Windows.Forms.Label();
            this.chkOutInv = new System.Windows.Forms.CheckBox();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnBurn = new System.Windows.Forms.Button();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.groupBox1.Location = new System.Drawing.Point(3, 3);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(234, 294);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Basic configuration";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 42F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 58F));
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSensorSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbOutputMode, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.cbOutputMode, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbMeasRange, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbMeasRange, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbOcd1Thr, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbOcd1Thr, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbOcd1En, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.chkOcd1En, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbOcd2Thr, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tbOcd2Thr, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbOcd2En, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.chkOcd2En, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbOutInv, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.chkOutInv, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnRead, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnBurn, 1, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 10;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 28F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Absolute, 32F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 100F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(228, 275);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(3, 7);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(90, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Select Sensor";
            // 
            // cbSensorSelect
            // 
            this.cbSensorSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSensorSelect.Location = new System.Drawing.Point(105, 3);
            this.cbSensorSelect.Name = "cbSensorSelect";
            this.cbSensorSelect.Size = new System.Drawing.Size(120, 21);
            this.cbSensorSelect.TabIndex = 1;
            this.cbSensorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSelect.FormattingEnabled = true;
            this.cbSensorSelect.Items.AddRange(new object[] {
            "Sensor 1",
            "Sensor 2",
            "Sensor 3"});
            this.cbSensorSelect.SelectedIndexChanged += new System.EventHandler(this.cbSensorSelect_SelectedIndexChanged);
            // 
            // lbOutputMode
            // 
            this.lbOutputMode.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOutputMode.AutoSize = true;
            this.lbOutputMode.Location = new System.Drawing.Point(3, 35);
            this.lbOutputMode.Name = "lbOutputMode";
            this.lbOutputMode.Size = new System.Drawing.Size(90, 13);
            this.lbOutputMode.TabIndex = 2;
            this.lbOutputMode.Text = "Output mode";
            // 
            // cbOutputMode
            // 
            this.cbOutputMode.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbOutputMode.Location = new System.Drawing.Point(105, 31);
            this.cbOutputMode.Name = "cbOutputMode";
            this.cbOutputMode.Size = new System.Drawing.Size(120, 21);
            this.cbOutputMode.TabIndex = 3;
            this.cbOutputMode.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbOutputMode.FormattingEnabled = true;
            this.cbOutputMode.Items.AddRange(new object[] {
            "Semi-diff. bidirectional",
            "Fully differential",
            "Semi-diff. unidirectional",
            "Single ended"});
            // 
            // lbMeasRange
            // 
            this.lbMeasRange.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbMeasRange.AutoSize = true;
            this.lbMeasRange.Location = new System.Drawing.Point(3, 63);
            this.lbMeasRange.Name = "lbMeasRange";
            this.lbMeasRange.Size = new System.Drawing.Size(90, 13);
            this.lbMeasRange.TabIndex = 4;
            this.lbMeasRange.Text = "Measuring range";
            // 
            // tbMeasRange
            // 
            this.tbMeasRange.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbMeasRange.Location = new System.Drawing.Point(105, 59);
            this.tbMeasRange.Name = "tbMeasRange";
            this.tbMeasRange.Size = new System.Drawing.Size(120, 21);
            this.tbMeasRange.TabIndex = 5;
            // 
            // lbOcd1Thr
            // 
            this.lbOcd1Thr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOcd1Thr.AutoSize = true;
            this.lbOcd1Thr.Location = new System.Drawing.Point(3, 91);
            this.lbOcd1Thr.Name = "lbOcd1Thr";
            this.lbOcd1Thr.Size = new System.Drawing.Size(90, 13);
            this.lbOcd1Thr.TabIndex = 6;
            this.lbOcd1Thr.Text = "OCD1 threshold";
            // 
            // tbOcd1Thr
            // 
            this.tbOcd1Thr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOcd1Thr.Location = new System.Drawing.Point(105, 87);
            this.tbOcd1Thr.Name = "tbOcd1Thr";
            this.tbOcd1Thr.Size = new System.Drawing.Size(120, 21);
            this.tbOcd1Thr.TabIndex = 7;
            // 
            // lbOcd1En
            // 
            this.lbOcd1En.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOcd1En.AutoSize = true;
            this.lbOcd1En.Location = new System.Drawing.Point(3, 119);
            this.lbOcd1En.Name = "lbOcd1En";
            this.lbOcd1En.Size = new System.Drawing.Size(90, 13);
            this.lbOcd1En.TabIndex = 8;
            this.lbOcd1En.Text = "OCD1 enabled";
            // 
            // chkOcd1En
            // 
            this.chkOcd1En.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOcd1En.Location = new System.Drawing.Point(105, 115);
            this.chkOcd1En.Name = "chkOcd1En";
            this.chkOcd1En.Size = new System.Drawing.Size(120, 21);
            this.chkOcd1En.TabIndex = 9;
            this.chkOcd1En.UseVisualStyleBackColor = true;
            // 
            // lbOcd2Thr
            // 
            this.lbOcd2Thr.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOcd2Thr.AutoSize = true;
            this.lbOcd2Thr.Location = new System.Drawing.Point(3, 147);
            this.lbOcd2Thr.Name = "lbOcd2Thr";
            this.lbOcd2Thr.Size = new System.Drawing.Size(90, 13);
            this.lbOcd2Thr.TabIndex = 10;
            this.lbOcd2Thr.Text = "OCD2 threshold";
            // 
            // tbOcd2Thr
            // 
            this.tbOcd2Thr.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOcd2Thr.Location = new System.Drawing.Point(105, 143);
            this.tbOcd2Thr.Name = "tbOcd2Thr";
            this.tbOcd2Thr.Size = new System.Drawing.Size(120, 21);
            this.tbOcd2Thr.TabIndex = 11;
            // 
            // lbOcd2En
            // 
            this.lbOcd2En.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOcd2En.AutoSize = true;
            this.lbOcd2En.Location = new System.Drawing.Point(3, 175);
            this.lbOcd2En.Name = "lbOcd2En";
            this.lbOcd2En.Size = new System.Drawing.Size(90, 13);
            this.lbOcd2En.TabIndex = 12;
            this.lbOcd2En.Text = "OCD2 enabled";
            // 
            // chkOcd2En
            // 
            this.chkOcd2En.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOcd2En.Location = new System.Drawing.Point(105, 171);
            this.chkOcd2En.Name = "chkOcd2En";
            this.chkOcd2En.Size = new System.Drawing.Size(120, 21);
            this.chkOcd2En.TabIndex = 13;
            this.chkOcd2En.UseVisualStyleBackColor = true;
            // 
            // lbOutInv
            // 
            this.lbOutInv.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOutInv.AutoSize = true;
            this.lbOutInv.Location = new System.Drawing.Point(3, 203);
            this.lbOutInv.Name = "lbOutInv";
            this.lbOutInv.Size = new System.Drawing.Size(90, 13);
            this.lbOutInv.TabIndex = 14;
            this.lbOutInv.Text = "Output inverted";
            // 
            // chkOutInv
            // 
            this.chkOutInv.Dock = System.Windows.Forms.DockStyle.Fill;
            this.chkOutInv.Location = new System.Drawing.Point(105, 199);
            this.chkOutInv.Name = "chkOutInv";
            this.chkOutInv.Size = new System.Drawing.Size(120, 21);
            this.chkOutInv.TabIndex = 15;
            this.chkOutInv.UseVisualStyleBackColor = true;
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Location = new System.Drawing.Point(3, 227);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(96, 26);
            this.btnRead.TabIndex = 16;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnBurn
            // 
            this.btnBurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBurn.Location = new System.Drawing.Point(105, 227);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.Size = new System.Drawing.Size(96, 26);
            this.btnBurn.TabIndex = 17;
            this.btnBurn.Text = "Burn EEPROM";
            this.btnBurn.UseVisualStyleBackColor = true;
            this.btnBurn.Click += new System.EventHandler(this.btnBurn_Click);
            // 
            // basicSettings
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.groupBox1);
            this.Name = "basicSettings";
            this.Padding = new System.Windows.Forms.Padding(3);
            this.Size = new System.Drawing.Size(240, 300);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        #endregion

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbSensorSelect;
        private System.Windows.Forms.Label lbOutputMode;
        private System.Windows.Forms.ComboBox cbOutputMode;
        private System.Windows.Forms.Label lbMeasRange;
        private System.Windows.Forms.TextBox tbMeasRange;
        private System.Windows.Forms.Label lbOcd1Thr;
        private System.Windows.Forms.TextBox tbOcd1Thr;
        private System.Windows.Forms.Label lbOcd1En;
        private System.Windows.Forms.CheckBox chkOcd1En;
        private System.Windows.Forms.Label lbOcd2Thr;
        private System.Windows.Forms.TextBox tbOcd2Thr;
        private System.Windows.Forms.Label lbOcd2En;
        private System.Windows.Forms.CheckBox chkOcd2En;
        private System.Windows.Forms.Label lbOutInv;
        private System.Windows.Forms.CheckBox chkOutInv;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnBurn;
    }
}
