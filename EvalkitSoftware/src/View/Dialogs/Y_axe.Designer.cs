namespace EvalkitSoftware.View.Dialogs
{
    partial class Y_axe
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
            this.lMaximum = new System.Windows.Forms.Label();
            this.nudMaximum = new System.Windows.Forms.NumericUpDown();
            this.lMinimum = new System.Windows.Forms.Label();
            this.nudMinimum = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lMaximum
            // 
            this.lMaximum.AutoSize = true;
            this.lMaximum.Location = new System.Drawing.Point(12, 15);
            this.lMaximum.Name = "lMaximum";
            this.lMaximum.Text = "Maximum:";
            // 
            // nudMaximum
            // 
            this.nudMaximum.DecimalPlaces = 2;
            this.nudMaximum.Location = new System.Drawing.Point(100, 12);
            this.nudMaximum.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMaximum.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.nudMaximum.Name = "nudMaximum";
            this.nudMaximum.Size = new System.Drawing.Size(90, 20);
            this.nudMaximum.TabIndex = 0;
            // 
            // lMinimum
            // 
            this.lMinimum.AutoSize = true;
            this.lMinimum.Location = new System.Drawing.Point(12, 43);
            this.lMinimum.Name = "lMinimum";
            this.lMinimum.Text = "Minimum:";
            // 
            // nudMinimum
            // 
            this.nudMinimum.DecimalPlaces = 2;
            this.nudMinimum.Location = new System.Drawing.Point(100, 40);
            this.nudMinimum.Maximum = new decimal(new int[] { 100000, 0, 0, 0 });
            this.nudMinimum.Minimum = new decimal(new int[] { 100000, 0, 0, -2147483648 });
            this.nudMinimum.Name = "nudMinimum";
            this.nudMinimum.Size = new System.Drawing.Size(90, 20);
            this.nudMinimum.TabIndex = 1;
            // 
            // bOK
            // 
            this.bOK.Location = new System.Drawing.Point(115, 70);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 2;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            this.bOK.Click += new System.EventHandler(this.bOK_Click);
            // 
            // Y_axe
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 105);
            this.Controls.Add(this.lMaximum);
            this.Controls.Add(this.nudMaximum);
            this.Controls.Add(this.lMinimum);
            this.Controls.Add(this.nudMinimum);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "Y_axe";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Y Axis";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lMaximum;
        private System.Windows.Forms.NumericUpDown nudMaximum;
        private System.Windows.Forms.Label lMinimum;
        private System.Windows.Forms.NumericUpDown nudMinimum;
        private System.Windows.Forms.Button bOK;
    }
}
