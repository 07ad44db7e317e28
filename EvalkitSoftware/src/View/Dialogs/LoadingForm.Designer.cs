namespace EvalkitSoftware.View.Dialogs
{
    partial class LoadingForm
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
            this.lLoading = new System.Windows.Forms.Label();
            this.pbLoading = new System.Windows.Forms.ProgressBar();
            this.SuspendLayout();
            // 
            // lLoading
            // 
            this.lLoading.AutoSize = true;
            this.lLoading.Location = new System.Drawing.Point(12, 12);
            this.lLoading.Name = "lLoading";
            this.lLoading.Text = "Loading, please wait...";
            // 
            // pbLoading
            // 
            this.pbLoading.Location = new System.Drawing.Point(15, 36);
            this.pbLoading.MarqueeAnimationSpeed = 30;
            this.pbLoading.Name = "pbLoading";
            this.pbLoading.Size = new System.Drawing.Size(220, 20);
            this.pbLoading.Style = System.Windows.Forms.ProgressBarStyle.Marquee;
            // 
            // LoadingForm
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(250, 70);
            this.Controls.Add(this.lLoading);
            this.Controls.Add(this.pbLoading);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "LoadingForm";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Loading";
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lLoading;
        private System.Windows.Forms.ProgressBar pbLoading;
    }
}
