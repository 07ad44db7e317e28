namespace EvalkitSoftware.View.Dialogs
{
    partial class programByFeature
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
            this.label9 = new System.Windows.Forms.Label();
            this.cbSensorSelect = new System.Windows.Forms.ComboBox();
            this.lbGBaseName = new System.Windows.Forms.Label();
            this.tbGBase = new System.Windows.Forms.TextBox();
            this.lbOBaseName = new System.Windows.Forms.Label();
            this.tbOBase = new System.Windows.Forms.TextBox();
            this.lbGTcTlName = new System.Windows.Forms.Label();
            this.tbGTcTl = new System.Windows.Forms.TextBox();
            this.lbGTcTqName = new System.Windows.Forms.Label();
            this.tbGTcTq = new System.Windows.Forms.TextBox();
            this.lbGTcTtName = new System.Windows.Forms.Label();
            this.tbGTcTt = new System.Windows.Forms.TextBox();
            this.lbGainCWName = new System.Windows.Forms.Label();
            this.lbGainCW = new System.Windows.Forms.Label();
            this.lbOffsetCWName = new System.Windows.Forms.Label();
            this.lbOffsetCW = new System.Windows.Forms.Label();
            this.btnRead = new System.Windows.Forms.Button();
            this.btnBurn = new System.Windows.Forms.Button();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 2;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 55F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 45F));
            this.tableLayoutPanel1.Controls.Add(this.label9, 0, 0);
            this.tableLayoutPanel1.Controls.Add(this.cbSensorSelect, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.lbGBaseName, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbGBase, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.lbOBaseName, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbOBase, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.lbGTcTlName, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbGTcTl, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.lbGTcTqName, 0, 4);
            this.tableLayoutPanel1.Controls.Add(this.tbGTcTq, 1, 4);
            this.tableLayoutPanel1.Controls.Add(this.lbGTcTtName, 0, 5);
            this.tableLayoutPanel1.Controls.Add(this.tbGTcTt, 1, 5);
            this.tableLayoutPanel1.Controls.Add(this.lbGainCWName, 0, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbGainCW, 1, 6);
            this.tableLayoutPanel1.Controls.Add(this.lbOffsetCWName, 0, 7);
            this.tableLayoutPanel1.Controls.Add(this.lbOffsetCW, 1, 7);
            this.tableLayoutPanel1.Controls.Add(this.btnRead, 0, 8);
            this.tableLayoutPanel1.Controls.Add(this.btnBurn, 1, 8);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(0, 0);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.Padding = new System.Windows.Forms.Padding(3);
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
            this.tableLayoutPanel1.Size = new System.Drawing.Size(300, 270);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label9
            // 
            this.label9.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.label9.AutoSize = true;
            this.label9.Location = new System.Drawing.Point(6, 10);
            this.label9.Name = "label9";
            this.label9.Size = new System.Drawing.Size(120, 13);
            this.label9.TabIndex = 0;
            this.label9.Text = "Select Sensor";
            // 
            // cbSensorSelect
            // 
            this.cbSensorSelect.Dock = System.Windows.Forms.DockStyle.Fill;
            this.cbSensorSelect.Location = new System.Drawing.Point(167, 6);
            this.cbSensorSelect.Name = "cbSensorSelect";
            this.cbSensorSelect.Size = new System.Drawing.Size(127, 21);
            this.cbSensorSelect.TabIndex = 1;
            this.cbSensorSelect.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensorSelect.FormattingEnabled = true;
            this.cbSensorSelect.Items.AddRange(new object[] {
            "Sensor 1",
            "Sensor 2",
            "Sensor 3"});
            this.cbSensorSelect.SelectedIndexChanged += new System.EventHandler(this.cbSensorSelect_SelectedIndexChanged);
            // 
            // lbGBaseName
            // 
            this.lbGBaseName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGBaseName.AutoSize = true;
            this.lbGBaseName.Location = new System.Drawing.Point(6, 38);
            this.lbGBaseName.Name = "lbGBaseName";
            this.lbGBaseName.Size = new System.Drawing.Size(120, 13);
            this.lbGBaseName.TabIndex = 2;
            this.lbGBaseName.Text = "G_BASE";
            // 
            // tbGBase
            // 
            this.tbGBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGBase.Location = new System.Drawing.Point(167, 34);
            this.tbGBase.Name = "tbGBase";
            this.tbGBase.Size = new System.Drawing.Size(127, 21);
            this.tbGBase.TabIndex = 3;
            // 
            // lbOBaseName
            // 
            this.lbOBaseName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOBaseName.AutoSize = true;
            this.lbOBaseName.Location = new System.Drawing.Point(6, 66);
            this.lbOBaseName.Name = "lbOBaseName";
            this.lbOBaseName.Size = new System.Drawing.Size(120, 13);
            this.lbOBaseName.TabIndex = 4;
            this.lbOBaseName.Text = "O_BASE";
            // 
            // tbOBase
            // 
            this.tbOBase.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbOBase.Location = new System.Drawing.Point(167, 62);
            this.tbOBase.Name = "tbOBase";
            this.tbOBase.Size = new System.Drawing.Size(127, 21);
            this.tbOBase.TabIndex = 5;
            // 
            // lbGTcTlName
            // 
            this.lbGTcTlName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGTcTlName.AutoSize = true;
            this.lbGTcTlName.Location = new System.Drawing.Point(6, 94);
            this.lbGTcTlName.Name = "lbGTcTlName";
            this.lbGTcTlName.Size = new System.Drawing.Size(120, 13);
            this.lbGTcTlName.TabIndex = 6;
            this.lbGTcTlName.Text = "G_TC_TL";
            // 
            // tbGTcTl
            // 
            this.tbGTcTl.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGTcTl.Location = new System.Drawing.Point(167, 90);
            this.tbGTcTl.Name = "tbGTcTl";
            this.tbGTcTl.Size = new System.Drawing.Size(127, 21);
            this.tbGTcTl.TabIndex = 7;
            // 
            // lbGTcTqName
            // 
            this.lbGTcTqName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGTcTqName.AutoSize = true;
            this.lbGTcTqName.Location = new System.Drawing.Point(6, 122);
            this.lbGTcTqName.Name = "lbGTcTqName";
            this.lbGTcTqName.Size = new System.Drawing.Size(120, 13);
            this.lbGTcTqName.TabIndex = 8;
            this.lbGTcTqName.Text = "G_TC_TQ";
            // 
            // tbGTcTq
            // 
            this.tbGTcTq.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGTcTq.Location = new System.Drawing.Point(167, 118);
            this.tbGTcTq.Name = "tbGTcTq";
            this.tbGTcTq.Size = new System.Drawing.Size(127, 21);
            this.tbGTcTq.TabIndex = 9;
            // 
            // lbGTcTtName
            // 
            this.lbGTcTtName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGTcTtName.AutoSize = true;
            this.lbGTcTtName.Location = new System.Drawing.Point(6, 150);
            this.lbGTcTtName.Name = "lbGTcTtName";
            this.lbGTcTtName.Size = new System.Drawing.Size(120, 13);
            this.lbGTcTtName.TabIndex = 10;
            this.lbGTcTtName.Text = "G_TC_TT";
            // 
            // tbGTcTt
            // 
            this.tbGTcTt.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tbGTcTt.Location = new System.Drawing.Point(167, 146);
            this.tbGTcTt.Name = "tbGTcTt";
            this.tbGTcTt.Size = new System.Drawing.Size(127, 21);
            this.tbGTcTt.TabIndex = 11;
            // 
            // lbGainCWName
            // 
            this.lbGainCWName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGainCWName.AutoSize = true;
            this.lbGainCWName.Location = new System.Drawing.Point(6, 178);
            this.lbGainCWName.Name = "lbGainCWName";
            this.lbGainCWName.Size = new System.Drawing.Size(120, 13);
            this.lbGainCWName.TabIndex = 12;
            this.lbGainCWName.Text = "Gain code word (0x20)";
            // 
            // lbGainCW
            // 
            this.lbGainCW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbGainCW.AutoSize = true;
            this.lbGainCW.Location = new System.Drawing.Point(167, 174);
            this.lbGainCW.Name = "lbGainCW";
            this.lbGainCW.Size = new System.Drawing.Size(127, 21);
            this.lbGainCW.TabIndex = 13;
            this.lbGainCW.Text = "-";
            // 
            // lbOffsetCWName
            // 
            this.lbOffsetCWName.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOffsetCWName.AutoSize = true;
            this.lbOffsetCWName.Location = new System.Drawing.Point(6, 206);
            this.lbOffsetCWName.Name = "lbOffsetCWName";
            this.lbOffsetCWName.Size = new System.Drawing.Size(120, 13);
            this.lbOffsetCWName.TabIndex = 14;
            this.lbOffsetCWName.Text = "Offset code word (0x21)";
            // 
            // lbOffsetCW
            // 
            this.lbOffsetCW.Anchor = System.Windows.Forms.AnchorStyles.Left;
            this.lbOffsetCW.AutoSize = true;
            this.lbOffsetCW.Location = new System.Drawing.Point(167, 202);
            this.lbOffsetCW.Name = "lbOffsetCW";
            this.lbOffsetCW.Size = new System.Drawing.Size(127, 21);
            this.lbOffsetCW.TabIndex = 15;
            this.lbOffsetCW.Text = "-";
            // 
            // btnRead
            // 
            this.btnRead.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnRead.Location = new System.Drawing.Point(6, 230);
            this.btnRead.Name = "btnRead";
            this.btnRead.Size = new System.Drawing.Size(127, 26);
            this.btnRead.TabIndex = 16;
            this.btnRead.Text = "Read";
            this.btnRead.UseVisualStyleBackColor = true;
            this.btnRead.Click += new System.EventHandler(this.btnRead_Click);
            // 
            // btnBurn
            // 
            this.btnBurn.Dock = System.Windows.Forms.DockStyle.Fill;
            this.btnBurn.Location = new System.Drawing.Point(167, 230);
            this.btnBurn.Name = "btnBurn";
            this.btnBurn.Size = new System.Drawing.Size(127, 26);
            this.btnBurn.TabIndex = 17;
            this.btnBurn.Text = "Burn EEPROM";
            this.btnBurn.UseVisualStyleBackColor = true;
            this.btnBurn.Click += new System.EventHandler(this.btnBurn_Click);
            // 
            // programByFeature
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(300, 270);
            this.Controls.Add(this.tableLayoutPanel1);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "programByFeature";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Calibration Parameters";
            this.Shown += new System.EventHandler(this.programByFeature_Shown);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label9;
        private System.Windows.Forms.ComboBox cbSensorSelect;
        private System.Windows.Forms.Label lbGBaseName;
        private System.Windows.Forms.TextBox tbGBase;
        private System.Windows.Forms.Label lbOBaseName;
        private System.Windows.Forms.TextBox tbOBase;
        private System.Windows.Forms.Label lbGTcTlName;
        private System.Windows.Forms.TextBox tbGTcTl;
        private System.Windows.Forms.Label lbGTcTqName;
        private System.Windows.Forms.TextBox tbGTcTq;
        private System.Windows.Forms.Label lbGTcTtName;
        private System.Windows.Forms.TextBox tbGTcTt;
        private System.Windows.Forms.Label lbGainCWName;
        private System.Windows.Forms.Label lbGainCW;
        private System.Windows.Forms.Label lbOffsetCWName;
        private System.Windows.Forms.Label lbOffsetCW;
        private System.Windows.Forms.Button btnRead;
        private System.Windows.Forms.Button btnBurn;
    }
}
