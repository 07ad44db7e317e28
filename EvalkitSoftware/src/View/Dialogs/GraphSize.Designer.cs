namespace EvalkitSoftware.View.Dialogs
{
    partial class GraphSize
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
            this.lWidth = new System.Windows.Forms.Label();
            this.nudWidth = new System.Windows.Forms.NumericUpDown();
            this.lHeight = new System.Windows.Forms.Label();
            this.nudHeight = new System.Windows.Forms.NumericUpDown();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lWidth
            // 
            this.lWidth.AutoSize = true;
            this.lWidth.Location = new System.Drawing.Point(12, 15);
            this.lWidth.Name = "lWidth";
            this.lWidth.Text = "Width [px]:";
            // 
            // nudWidth
            // 
            this.nudWidth.DecimalPlaces = 0;
            this.nudWidth.Location = new System.Drawing.Point(100, 12);
            this.nudWidth.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudWidth.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudWidth.Name = "nudWidth";
            this.nudWidth.Size = new System.Drawing.Size(90, 20);
            this.nudWidth.TabIndex = 0;
            // 
            // lHeight
            // 
            this.lHeight.AutoSize = true;
            this.lHeight.Location = new System.Drawing.Point(12, 43);
            this.lHeight.Name = "lHeight";
            this.lHeight.Text = "Height [px]:";
            // 
            // nudHeight
            // 
            this.nudHeight.DecimalPlaces = 0;
            this.nudHeight.Location = new System.Drawing.Point(100, 40);
            this.nudHeight.Maximum = new decimal(new int[] { 10000, 0, 0, 0 });
            this.nudHeight.Minimum = new decimal(new int[] { 0, 0, 0, 0 });
            this.nudHeight.Name = "nudHeight";
            this.nudHeight.Size = new System.Drawing.Size(90, 20);
            this.nudHeight.TabIndex = 1;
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
            // GraphSize
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(204, 105);
            this.Controls.Add(this.lWidth);
            this.Controls.Add(this.nudWidth);
            this.Controls.Add(this.lHeight);
            this.Controls.Add(this.nudHeight);
            this.Controls.Add(this.bOK);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "GraphSize";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "Graph Size";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lWidth;
        private System.Windows.Forms.NumericUpDown nudWidth;
        private System.Windows.Forms.Label lHeight;
        private System.Windows.Forms.NumericUpDown nudHeight;
        private System.Windows.Forms.Button bOK;
    }
}
