namespace EvalkitSoftware.View.DevicePanels
{
    partial class osciloscopePanel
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
            this.lThreshold = new System.Windows.Forms.Label();
            this.nudThreshold = new System.Windows.Forms.NumericUpDown();
            this.lSensor = new System.Windows.Forms.Label();
            this.cbSensor = new System.Windows.Forms.ComboBox();
            this.lEdge = new System.Windows.Forms.Label();
            this.cbEdge = new System.Windows.Forms.ComboBox();
            this.lCaptureTime = new System.Windows.Forms.Label();
            this.cbCaptureTime = new System.Windows.Forms.ComboBox();
            this.lAverageS1 = new System.Windows.Forms.Label();
            this.tbAverageS1 = new System.Windows.Forms.TextBox();
            this.lAverageS2 = new System.Windows.Forms.Label();
            this.tbAverageS2 = new System.Windows.Forms.TextBox();
            this.lAverageS3 = new System.Windows.Forms.Label();
            this.tbAverageS3 = new System.Windows.Forms.TextBox();
            ((System.ComponentModel.ISupportInitialize)(this.nudThreshold)).BeginInit();
            this.SuspendLayout();
            // 
            // lThreshold
            // 
            this.lThreshold.AutoSize = true;
            this.lThreshold.Location = new System.Drawing.Point(3, 6);
            this.lThreshold.Name = "lThreshold";
            this.lThreshold.Text = "Threshold [mV]:";
            // 
            // nudThreshold
            // 
            this.nudThreshold.Location = new System.Drawing.Point(120, 3);
            this.nudThreshold.Maximum = new decimal(new int[] { 3300, 0, 0, 0 });
            this.nudThreshold.Name = "nudThreshold";
            this.nudThreshold.Size = new System.Drawing.Size(100, 20);
            this.nudThreshold.TabIndex = 0;
            this.nudThreshold.Value = new decimal(new int[] { 1650, 0, 0, 0 });
            // 
            // lSensor
            // 
            this.lSensor.AutoSize = true;
            this.lSensor.Location = new System.Drawing.Point(3, 33);
            this.lSensor.Name = "lSensor";
            this.lSensor.Text = "Trigger sensor:";
            // 
            // cbSensor
            // 
            this.cbSensor.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbSensor.Items.AddRange(new object[] { "Sensor 1", "Sensor 2", "Sensor 3" });
            this.cbSensor.Location = new System.Drawing.Point(120, 30);
            this.cbSensor.Name = "cbSensor";
            this.cbSensor.Size = new System.Drawing.Size(100, 21);
            this.cbSensor.TabIndex = 1;
            // 
            // lEdge
            // 
            this.lEdge.AutoSize = true;
            this.lEdge.Location = new System.Drawing.Point(3, 60);
            this.lEdge.Name = "lEdge";
            this.lEdge.Text = "Trigger edge:";
            // 
            // cbEdge
            // 
            this.cbEdge.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbEdge.Items.AddRange(new object[] { "Rising", "Falling" });
            this.cbEdge.Location = new System.Drawing.Point(120, 57);
            this.cbEdge.Name = "cbEdge";
            this.cbEdge.Size = new System.Drawing.Size(100, 21);
            this.cbEdge.TabIndex = 2;
            // 
            // lCaptureTime
            // 
            this.lCaptureTime.AutoSize = true;
            this.lCaptureTime.Location = new System.Drawing.Point(3, 87);
            this.lCaptureTime.Name = "lCaptureTime";
            this.lCaptureTime.Text = "Capture time:";
            // 
            // cbCaptureTime
            // 
            this.cbCaptureTime.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.cbCaptureTime.Items.AddRange(new object[] { "100 ms", "1 s", "10 s" });
            this.cbCaptureTime.Location = new System.Drawing.Point(120, 84);
            this.cbCaptureTime.Name = "cbCaptureTime";
            this.cbCaptureTime.Size = new System.Drawing.Size(100, 21);
            this.cbCaptureTime.TabIndex = 3;
            this.cbCaptureTime.SelectedIndexChanged += new System.EventHandler(this.cbCaptureTime_SelectedIndexChanged);
            // 
            // lAverageS1
            // 
            this.lAverageS1.AutoSize = true;
            this.lAverageS1.Location = new System.Drawing.Point(3, 123);
            this.lAverageS1.Name = "lAverageS1";
            this.lAverageS1.Text = "Average S1 [A]:";
            // 
            // tbAverageS1
            // 
            this.tbAverageS1.Location = new System.Drawing.Point(120, 120);
            this.tbAverageS1.Name = "tbAverageS1";
            this.tbAverageS1.ReadOnly = true;
            this.tbAverageS1.Size = new System.Drawing.Size(100, 20);
            this.tbAverageS1.TabIndex = 4;
            // 
            // lAverageS2
            // 
            this.lAverageS2.AutoSize = true;
            this.lAverageS2.Location = new System.Drawing.Point(3, 149);
            this.lAverageS2.Name = "lAverageS2";
            this.lAverageS2.Text = "Average S2 [A]:";
            // 
            // tbAverageS2
            // 
            this.tbAverageS2.Location = new System.Drawing.Point(120, 146);
            this.tbAverageS2.Name = "tbAverageS2";
            this.tbAverageS2.ReadOnly = true;
            this.tbAverageS2.Size = new System.Drawing.Size(100, 20);
            this.tbAverageS2.TabIndex = 5;
            // 
            // lAverageS3
            // 
            this.lAverageS3.AutoSize = true;
            this.lAverageS3.Location = new System.Drawing.Point(3, 175);
            this.lAverageS3.Name = "lAverageS3";
            this.lAverageS3.Text = "Average S3 [A]:";
            // 
            // tbAverageS3
            // 
            this.tbAverageS3.Location = new System.Drawing.Point(120, 172);
            this.tbAverageS3.Name = "tbAverageS3";
            this.tbAverageS3.ReadOnly = true;
            this.tbAverageS3.Size = new System.Drawing.Size(100, 20);
            this.tbAverageS3.TabIndex = 6;
            // 
            // osciloscopePanel
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Controls.Add(this.lThreshold);
            this.Controls.Add(this.nudThreshold);
            this.Controls.Add(this.lSensor);
            this.Controls.Add(this.cbSensor);
            this.Controls.Add(this.lEdge);
            this.Controls.Add(this.cbEdge);
            this.Controls.Add(this.lCaptureTime);
            this.Controls.Add(this.cbCaptureTime);
            this.Controls.Add(this.lAverageS1);
            this.Controls.Add(this.tbAverageS1);
            this.Controls.Add(this.lAverageS2);
            this.Controls.Add(this.tbAverageS2);
            this.Controls.Add(this.lAverageS3);
            this.Controls.Add(this.tbAverageS3);
            this.Name = "osciloscopePanel";
            this.Size = new System.Drawing.Size(230, 200);
            ((System.ComponentModel.ISupportInitialize)(this.nudThreshold)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lThreshold;
        private System.Windows.Forms.NumericUpDown nudThreshold;
        private System.Windows.Forms.Label lSensor;
        private System.Windows.Forms.ComboBox cbSensor;
        private System.Windows.Forms.Label lEdge;
        private System.Windows.Forms.ComboBox cbEdge;
        private System.Windows.Forms.Label lCaptureTime;
        private System.Windows.Forms.ComboBox cbCaptureTime;
        private System.Windows.Forms.Label lAverageS1;
        private System.Windows.Forms.TextBox tbAverageS1;
        private System.Windows.Forms.Label lAverageS2;
        private System.Windows.Forms.TextBox tbAverageS2;
        private System.Windows.Forms.Label lAverageS3;
        private System.Windows.Forms.TextBox tbAverageS3;
    }
}
