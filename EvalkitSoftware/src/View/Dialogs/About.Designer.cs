namespace EvalkitSoftware.View.Dialogs
{
    partial class About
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
            this.lProgram = new System.Windows.Forms.Label();
            this.lFwVersion = new System.Windows.Forms.Label();
            this.bOK = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lProgram
            // 
            this.lProgram.AutoSize = true;
            this.lProgram.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Bold);
            this.lProgram.Location = new System.Drawing.Point(12, 12);
            this.lProgram.Name = "lProgram";
            // 
            // lFwVersion
            // 
            this.lFwVersion.AutoSize = true;
            this.lFwVersion.Location = new System.Drawing.Point(12, 40);
            this.lFwVersion.Name = "lFwVersion";
            // 
            // bOK
            // 
            this.bOK.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.bOK.Location = new System.Drawing.Point(187, 70);
            this.bOK.Name = "bOK";
            this.bOK.Size = new System.Drawing.Size(75, 23);
            this.bOK.TabIndex = 0;
            this.bOK.Text = "OK";
            this.bOK.UseVisualStyleBackColor = true;
            // 
            // About
            // 
            this.AcceptButton = this.bOK;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(274, 105);
            this.Controls.Add(this.bOK);
            this.Controls.Add(this.lFwVersion);
            this.Controls.Add(this.lProgram);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "About";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "About";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lProgram;
        private System.Windows.Forms.Label lFwVersion;
        private System.Windows.Forms.Button bOK;
    }
}
