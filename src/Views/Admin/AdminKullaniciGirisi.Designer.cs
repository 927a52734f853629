namespace ElneVio.Views.Admin
{
    partial class AdminKullaniciGirisi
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
            this.lblSirket = new System.Windows.Forms.Label();
            this.comboBoxSirket = new System.Windows.Forms.ComboBox();
            this.lblKullanici = new System.Windows.Forms.Label();
            this.comboBoxKullanici = new System.Windows.Forms.ComboBox();
            this.btnGiris = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblSirket
            // 
            this.lblSirket.AutoSize = true;
            this.lblSirket.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSirket.Location = new System.Drawing.Point(40, 33);
            this.lblSirket.Name = "lblSirket";
            this.lblSirket.Size = new System.Drawing.Size(53, 20);
            this.lblSirket.TabIndex = 0;
            this.lblSirket.Text = "Şirket";
            // 
            // comboBoxSirket
            // 
            this.comboBoxSirket.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSirket.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxSirket.FormattingEnabled = true;
            this.comboBoxSirket.Location = new System.Drawing.Point(150, 30);
            this.comboBoxSirket.Name = "comboBoxSirket";
            this.comboBoxSirket.Size = new System.Drawing.Size(220, 28);
            this.comboBoxSirket.TabIndex = 1;
            this.comboBoxSirket.SelectedIndexChanged += new System.EventHandler(this.comboBoxSirket_SelectedIndexChanged);
            // 
            // lblKullanici
            // 
            this.lblKullanici.AutoSize = true;
            this.lblKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKullanici.Location = new System.Drawing.Point(40, 75);
            this.lblKullanici.Name = "lblKullanici";
            this.lblKullanici.Size = new System.Drawing.Size(67, 20);
            this.lblKullanici.TabIndex = 2;
            this.lblKullanici.Text = "Kullanıcı";
            // 
            // comboBoxKullanici
            // 
            this.comboBoxKullanici.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxKullanici.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxKullanici.FormattingEnabled = true;
            this.comboBoxKullanici.Location = new System.Drawing.Point(150, 72);
            this.comboBoxKullanici.Name = "comboBoxKullanici";
            this.comboBoxKullanici.Size = new System.Drawing.Size(220, 28);
            this.comboBoxKullanici.TabIndex = 3;
            // 
            // btnGiris
            // 
            this.btnGiris.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnGiris.Location = new System.Drawing.Point(270, 115);
            this.btnGiris.Name = "btnGiris";
            this.btnGiris.Size = new System.Drawing.Size(100, 35);
            this.btnGiris.TabIndex = 4;
            this.btnGiris.Text = "Giriş";
            this.btnGiris.UseVisualStyleBackColor = true;
            this.btnGiris.Click += new System.EventHandler(this.btnGiris_Click);
            // 
            // AdminKullaniciGirisi
            // 
            this.AcceptButton = this.btnGiris;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(420, 171);
            this.Controls.Add(this.btnGiris);
            this.Controls.Add(this.comboBoxKullanici);
            this.Controls.Add(this.lblKullanici);
            this.Controls.Add(this.comboBoxSirket);
            this.Controls.Add(this.lblSirket);
            this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
            this.MaximizeBox = false;
            this.Name = "AdminKullaniciGirisi";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kullanıcı Girişi";
            this.Load += new System.EventHandler(this.AdminKullaniciGirisi_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblSirket;
        private System.Windows.Forms.ComboBox comboBoxSirket;
        private System.Windows.Forms.Label lblKullanici;
        private System.Windows.Forms.ComboBox comboBoxKullanici;
        private System.Windows.Forms.Button btnGiris;
    }
}
