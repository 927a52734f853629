namespace ElneVio.Views.Admin
{
    partial class AdminPaneli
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
            this.menuButtonKullaniciGirisi = new ElneVio.CustomControls.MenuButton();
            this.menuBtnSirketEkle = new ElneVio.CustomControls.MenuButton();
            this.menuButtonDBMove = new ElneVio.CustomControls.MenuButton();
            this.SuspendLayout();
            // 
            // menuButtonKullaniciGirisi
            // 
            this.menuButtonKullaniciGirisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.menuButtonKullaniciGirisi.Location = new System.Drawing.Point(191, 33);
            this.menuButtonKullaniciGirisi.Margin = new System.Windows.Forms.Padding(25);
            this.menuButtonKullaniciGirisi.Name = "menuButtonKullaniciGirisi";
            this.menuButtonKullaniciGirisi.Size = new System.Drawing.Size(100, 100);
            this.menuButtonKullaniciGirisi.TabIndex = 1;
            this.menuButtonKullaniciGirisi.Text = "Kullanıcı Girişi";
            this.menuButtonKullaniciGirisi.UseVisualStyleBackColor = true;
            this.menuButtonKullaniciGirisi.Click += new System.EventHandler(this.menuButtonKullaniciGirisi_Click);
            // 
            // menuBtnSirketEkle
            // 
            this.menuBtnSirketEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.menuBtnSirketEkle.Location = new System.Drawing.Point(41, 33);
            this.menuBtnSirketEkle.Margin = new System.Windows.Forms.Padding(25);
            this.menuBtnSirketEkle.Name = "menuBtnSirketEkle";
            this.menuBtnSirketEkle.Size = new System.Drawing.Size(100, 100);
            this.menuBtnSirketEkle.TabIndex = 0;
            this.menuBtnSirketEkle.Text = "Şirket Ekle";
            this.menuBtnSirketEkle.UseVisualStyleBackColor = true;
            this.menuBtnSirketEkle.Click += new System.EventHandler(this.menuBtnSirketEkle_Click);
            // 
            // menuButtonDBMove
            // 
            this.menuButtonDBMove.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.menuButtonDBMove.Location = new System.Drawing.Point(341, 33);
            this.menuButtonDBMove.Margin = new System.Windows.Forms.Padding(25);
            this.menuButtonDBMove.Name = "menuButtonDBMove";
            this.menuButtonDBMove.Size = new System.Drawing.Size(100, 100);
            this.menuButtonDBMove.TabIndex = 2;
            this.menuButtonDBMove.Text = "DB Taşıma";
            this.menuButtonDBMove.UseVisualStyleBackColor = true;
            this.menuButtonDBMove.Click += new System.EventHandler(this.menuButtonDBMove_Click);
            // 
            // AdminPaneli
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(643, 169);
            this.Controls.Add(this.menuButtonDBMove);
            this.Controls.Add(this.menuButtonKullaniciGirisi);
            this.Controls.Add(this.menuBtnSirketEkle);
            this.Name = "AdminPaneli";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Admin Paneli";
            this.Load += new System.EventHandler(this.AdminPaneli_Load);
            this.ResumeLayout(false);

        }

        private ElneVio.CustomControls.MenuButton menuBtnSirketEkle;
        private ElneVio.CustomControls.MenuButton menuButtonKullaniciGirisi;
        private ElneVio.CustomControls.MenuButton menuButtonDBMove;
    }
}
