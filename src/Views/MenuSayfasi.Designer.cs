namespace ElneVio.Views
{
    partial class MenuSayfasi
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
            this.lblKullanici = new System.Windows.Forms.Label();
            this.flowLayoutPanelMenu = new System.Windows.Forms.FlowLayoutPanel();
            this.lblGirisYetkisi = new System.Windows.Forms.Label();
            this.lblVersiyon = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // lblKullanici
            // 
            this.lblKullanici.AutoSize = true;
            this.lblKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKullanici.Location = new System.Drawing.Point(37, 19);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Size = new System.Drawing.Size(72, 20);
            this.lblKullanici.TabIndex = 1;
            this.lblKullanici.Text = "Kullanıcı";
            // 
            // flowLayoutPanelMenu
            // 
            this.flowLayoutPanelMenu.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)
            | System.Windows.Forms.AnchorStyles.Left)
            | System.Windows.Forms.AnchorStyles.Right)));
            this.flowLayoutPanelMenu.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.flowLayoutPanelMenu.Location = new System.Drawing.Point(40, 61);
            this.flowLayoutPanelMenu.Margin = new System.Windows.Forms.Padding(10);
            this.flowLayoutPanelMenu.Name = "flowLayoutPanelMenu";
            this.flowLayoutPanelMenu.Size = new System.Drawing.Size(604, 155);
            this.flowLayoutPanelMenu.TabIndex = 3;
            // 
            // lblGirisYetkisi
            // 
            this.lblGirisYetkisi.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Right)));
            this.lblGirisYetkisi.AutoSize = true;
            this.lblGirisYetkisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblGirisYetkisi.Location = new System.Drawing.Point(545, 19);
            this.lblGirisYetkisi.Name = "lblGirisYetkisi";
            this.lblGirisYetkisi.Size = new System.Drawing.Size(99, 20);
            this.lblGirisYetkisi.TabIndex = 4;
            this.lblGirisYetkisi.Text = "Giriş Yetkisi";
            // 
            // lblVersiyon
            // 
            this.lblVersiyon.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.lblVersiyon.AutoSize = true;
            this.lblVersiyon.Location = new System.Drawing.Point(557, 226);
            this.lblVersiyon.Name = "lblVersiyon";
            this.lblVersiyon.Size = new System.Drawing.Size(50, 13);
            this.lblVersiyon.TabIndex = 5;
            this.lblVersiyon.Text = "Versiyon:";
            // 
            // MenuSayfasi
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(684, 261);
            this.Controls.Add(this.lblVersiyon);
            this.Controls.Add(this.lblGirisYetkisi);
            this.Controls.Add(this.flowLayoutPanelMenu);
            this.Controls.Add(this.lblKullanici);
            this.Name = "MenuSayfasi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Menü";
            this.Load += new System.EventHandler(this.MenuSayfasi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblKullanici;
        private System.Windows.Forms.FlowLayoutPanel flowLayoutPanelMenu;
        private System.Windows.Forms.Label lblGirisYetkisi;
        private System.Windows.Forms.Label lblVersiyon;
    }
}
