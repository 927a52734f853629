namespace ElneVio.CustomControls
{
    partial class MediaDisplayer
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
            this.pictureBoxMedia = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMedia)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBoxMedia
            // 
            this.pictureBoxMedia.BackColor = System.Drawing.Color.Black;
            this.pictureBoxMedia.Dock = System.Windows.Forms.DockStyle.Fill;
            this.pictureBoxMedia.Location = new System.Drawing.Point(0, 0);
            this.pictureBoxMedia.Name = "pictureBoxMedia";
            this.pictureBoxMedia.Size = new System.Drawing.Size(800, 600);
            this.pictureBoxMedia.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBoxMedia.TabIndex = 0;
            this.pictureBoxMedia.TabStop = false;
            // 
            // MediaDisplayer
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 600);
            this.Controls.Add(this.pictureBoxMedia);
            this.Name = "MediaDisplayer";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Medya";
            this.Load += new System.EventHandler(this.MediaDisplayer_Load);
            ((System.ComponentModel.ISupportInitialize)(this.pictureBoxMedia)).EndInit();
            this.ResumeLayout(false);

        }

        private System.Windows.Forms.PictureBox pictureBoxMedia;
    }
}
