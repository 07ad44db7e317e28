namespace EvalkitSoftware.View.Dialogs
{
    partial class SensitivitySettings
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
            this.lS1 = new System.Windows.Forms.Label();
            this.nudS1 = new System.Windows.Forms.NumericUpDown();
            this.lS2 = new System.Windows.Forms.Label();
            this.nudS2 = new System.Windows.Forms.NumericUpDown();
            this.lS3 = new System.Windows.Forms.Label();
            this.nudS3 = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.nudS1)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS2)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS3)).BeginInit();
            this.SuspendLayout();
            // 
            // lS1
            // 
            this.lS1.AutoSize = true;
            this.lS1.Location = new System.Drawing.Point(12, 15);
            this.lS1.Name = "lS1";
            this.lS1.Text = "Sensor 1 [mV/A]:";
            // 
            // nudS1
            // 
            this.nudS1.DecimalPlaces = 2;
            this.nudS1.Location = new System.Drawing.Point(130, 12);
            this.nudS1.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudS1.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudS1.Name = "nudS1";
            this.nudS1.Size = new System.Drawing.Size(90, 20);
            this.nudS1.TabIndex = 0;
            // 
            // lS2
            // 
            this.lS2.AutoSize = true;
            this.lS2.Location = new System.Drawing.Point(12, 43);
            this.lS2.Name = "lS2";
            this.lS2.Text = "Sensor 2 [mV/A]:";
            // 
            // nudS2
            // 
            this.nudS2.DecimalPlaces = 2;
            this.nudS2.Location = new System.Drawing.Point(130, 40);
            this.nudS2.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudS2.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudS2.Name = "nudS2";
            this.nudS2.Size = new System.Drawing.Size(90, 20);
            this.nudS2.TabIndex = 1;
            // 
            // lS3
            // 
            this.lS3.AutoSize = true;
            this.lS3.Location = new System.Drawing.Point(12, 71);
            this.lS3.Name = "lS3";
            this.lS3.Text = "Sensor 3 [mV/A]:";
            // 
            // nudS3
            // 
            this.nudS3.DecimalPlaces = 2;
            this.nudS3.Location = new System.Drawing.Point(130, 68);
            this.nudS3.Maximum = new decimal(new int[] { 1000, 0, 0, 0 });
            this.nudS3.Minimum = new decimal(new int[] { 1, 0, 0, 131072 });
            this.nudS3.Name = "nudS3";
            this.nudS3.Size = new System.Drawing.Size(90, 20);
            this.nudS3.TabIndex = 2;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(145, 96);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 3;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // SensitivitySettings
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(234, 131);
            this.Controls.Add(this.lS1);
            this.Controls.Add(this.nudS1);
            this.Controls.Add(this.lS2);
            this.Controls.Add(this.nudS2);
            this.Controls.Add(this.lS3);
            this.Controls.Add(this.nudS3);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SensitivitySettings";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Sensitivity Settings";
            ((System.ComponentModel.ISupportInitialize)(this.nudS1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.nudS3)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lS1;
        private System.Windows.Forms.NumericUpDown nudS1;
        private System.Windows.Forms.Label lS2;
        private System.Windows.Forms.NumericUpDown nudS2;
        private System.Windows.Forms.Label lS3;
        private System.Windows.Forms.NumericUpDown nudS3;
        private System.Windows.Forms.Button bOK;
    }
}
