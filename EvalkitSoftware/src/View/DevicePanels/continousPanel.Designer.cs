namespace EvalkitSoftware.View.DevicePanels
{
    partial class continousPanel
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
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.tableLayoutPanel1 = new System.Windows.Forms.TableLayoutPanel();
            this.label2 = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label4 = new System.Windows.Forms.Label();
            this.label5 = new System.Windows.Forms.Label();
            this.label6 = new System.Windows.Forms.Label();
            this.label7 = new System.Windows.Forms.Label();
            this.tbCurrentS1 = new System.Windows.Forms.TextBox();
            this.tbCurrentS2 = new System.Windows.Forms.TextBox();
            this.tbCurrentS3 = new System.Windows.Forms.TextBox();
            this.tbVoutS1 = new System.Windows.Forms.TextBox();
            this.tbVoutS2 = new System.Windows.Forms.TextBox();
            this.tbVoutS3 = new System.Windows.Forms.TextBox();
            this.tbVrefS1 = new System.Windows.Forms.TextBox();
            this.tbVrefS2 = new System.Windows.Forms.TextBox();
            this.tbVrefS3 = new System.Windows.Forms.TextBox();
            this.cbCrossTalk = new System.Windows.Forms.CheckBox();
            this.groupBox1.SuspendLayout();
            this.tableLayoutPanel1.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.tableLayoutPanel1);
            this.groupBox1.Dock = System.Windows.Forms.DockStyle.Top;
            this.groupBox1.Location = new System.Drawing.Point(0, 0);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(260, 130);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Readout";
            // 
            // tableLayoutPanel1
            // 
            this.tableLayoutPanel1.ColumnCount = 4;
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 16F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel1.ColumnStyles.Add(new System.Windows.Forms.ColumnStyle(System.Windows.Forms.SizeType.Percent, 28F));
            this.tableLayoutPanel1.Controls.Add(this.label2, 1, 0);
            this.tableLayoutPanel1.Controls.Add(this.label3, 2, 0);
            this.tableLayoutPanel1.Controls.Add(this.label4, 3, 0);
            this.tableLayoutPanel1.Controls.Add(this.label5, 0, 1);
            this.tableLayoutPanel1.Controls.Add(this.label6, 0, 2);
            this.tableLayoutPanel1.Controls.Add(this.label7, 0, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbCurrentS1, 1, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbCurrentS2, 1, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbCurrentS3, 1, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbVoutS1, 2, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbVoutS2, 2, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbVoutS3, 2, 3);
            this.tableLayoutPanel1.Controls.Add(this.tbVrefS1, 3, 1);
            this.tableLayoutPanel1.Controls.Add(this.tbVrefS2, 3, 2);
            this.tableLayoutPanel1.Controls.Add(this.tbVrefS3, 3, 3);
            this.tableLayoutPanel1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tableLayoutPanel1.Location = new System.Drawing.Point(3, 16);
            this.tableLayoutPanel1.Name = "tableLayoutPanel1";
            this.tableLayoutPanel1.RowCount = 4;
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.RowStyles.Add(new System.Windows.Forms.RowStyle(System.Windows.Forms.SizeType.Percent, 25F));
            this.tableLayoutPanel1.Size = new System.Drawing.Size(254, 111);
            this.tableLayoutPanel1.TabIndex = 0;
            // 
            // label2
            // 
            this.label2.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label2.Name = "label2";
            this.label2.Text = "Current [A]";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label3
            // 
            this.label3.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label3.Name = "label3";
            this.label3.Text = "Vout [V]";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label4
            // 
            this.label4.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label4.Name = "label4";
            this.label4.Text = "Vref [V]";
            this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label5
            // 
            this.label5.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label5.Name = "label5";
            this.label5.Text = "S1";
            this.label5.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label6
            // 
            this.label6.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label6.Name = "label6";
            this.label6.Text = "S2";
            this.label6.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // label7
            // 
            this.label7.Dock = System.Windows.Forms.DockStyle.Fill;
            this.label7.Name = "label7";
            this.label7.Text = "S3";
            this.label7.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // tbCurrentS1 .. tbVrefS3
            // 
            this.tbCurrentS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurrentS1.Name = "tbCurrentS1";
            this.tbCurrentS1.ReadOnly = true;
            this.tbCurrentS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCurrentS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurrentS2.Name = "tbCurrentS2";
            this.tbCurrentS2.ReadOnly = true;
            this.tbCurrentS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbCurrentS3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbCurrentS3.Name = "tbCurrentS3";
            this.tbCurrentS3.ReadOnly = true;
            this.tbCurrentS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVoutS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVoutS1.Name = "tbVoutS1";
            this.tbVoutS1.ReadOnly = true;
            this.tbVoutS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVoutS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVoutS2.Name = "tbVoutS2";
            this.tbVoutS2.ReadOnly = true;
            this.tbVoutS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVoutS3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVoutS3.Name = "tbVoutS3";
            this.tbVoutS3.ReadOnly = true;
            this.tbVoutS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVrefS1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVrefS1.Name = "tbVrefS1";
            this.tbVrefS1.ReadOnly = true;
            this.tbVrefS1.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVrefS2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVrefS2.Name = "tbVrefS2";
            this.tbVrefS2.ReadOnly = true;
            this.tbVrefS2.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            this.tbVrefS3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.tbVrefS3.Name = "tbVrefS3";
            this.tbVrefS3.ReadOnly = true;
            this.tbVrefS3.TextAlign = System.Windows.Forms.HorizontalAlignment.Center;
            // 
            // cbCrossTalk
            // 
            this.cbCrossTalk.AutoSize = true;
            this.cbCrossTalk.Location = new System.Drawing.Point(6, 138);
            this.cbCrossTalk.Name = "cbCrossTalk";
            this.cbCrossTalk.TabIndex = 1;
            this.cbCrossTalk.Text = "Cross-talk correction";
            this.cbCrossTalk.UseVisualStyleBackColor = true;
            this.cbCrossTalk.CheckedChanged += new System.EventHandler(this.cbCrossTalk_CheckedChanged);
            // 
            // continousPanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.cbCrossTalk);
            this.Controls.Add(this.groupBox1);
            this.Name = "continousPanel";
            this.Size = new System.Drawing.Size(260, 170);
            this.groupBox1.ResumeLayout(false);
            this.tableLayoutPanel1.ResumeLayout(false);
            this.tableLayoutPanel1.PerformLayout();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.GroupBox groupBox1;
        private System.Windows.Forms.TableLayoutPanel tableLayoutPanel1;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox tbCurrentS1;
        private System.Windows.Forms.TextBox tbCurrentS2;
        private System.Windows.Forms.TextBox tbCurrentS3;
        private System.Windows.Forms.TextBox tbVoutS1;
        private System.Windows.Forms.TextBox tbVoutS2;
        private System.Windows.Forms.TextBox tbVoutS3;
        private System.Windows.Forms.TextBox tbVrefS1;
        private System.Windows.Forms.TextBox tbVrefS2;
        private System.Windows.Forms.TextBox tbVrefS3;
        private System.Windows.Forms.CheckBox cbCrossTalk;
    }
}
