namespace ElneVio.Views.Yonetim
{
    partial class KullaniciModulu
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
            this.components = new System.ComponentModel.Container();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.dgvKullanicilar = new ElneVio.CustomControls.CustomDataGridView();
            this.sagMenuKullanici = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sagMenuKullaniciDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.groupBoxKullaniciEkle = new System.Windows.Forms.GroupBox();
            this.lblKullaniciAdi = new System.Windows.Forms.Label();
            this.textBoxKullaniciAdi = new System.Windows.Forms.TextBox();
            this.lblSifre = new System.Windows.Forms.Label();
            this.textBoxSifre = new System.Windows.Forms.TextBox();
            this.lblGirisYetkisi = new System.Windows.Forms.Label();
            this.comboBoxGirisYetkisi = new System.Windows.Forms.ComboBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullanicilar)).BeginInit();
            this.sagMenuKullanici.SuspendLayout();
            this.groupBoxKullaniciEkle.SuspendLayout();
            this.SuspendLayout();
            // 
            // dgvKullanicilar
            // 
            this.dgvKullanicilar.AllowUserToAddRows = false;
            this.dgvKullanicilar.AllowUserToDeleteRows = false;
            this.dgvKullanicilar.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvKullanicilar.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvKullanicilar.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvKullanicilar.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvKullanicilar.ContextMenuStrip = this.sagMenuKullanici;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvKullanicilar.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvKullanicilar.EnableHeadersVisualStyles = false;
            this.dgvKullanicilar.GridColor = System.Drawing.SystemColors.HotTrack;
            this.dgvKullanicilar.Location = new System.Drawing.Point(20, 60);
            this.dgvKullanicilar.MultiSelect = false;
            this.dgvKullanicilar.Name = "dgvKullanicilar";
            this.dgvKullanicilar.ReadOnly = true;
            this.dgvKullanicilar.RowHeadersVisible = false;
            this.dgvKullanicilar.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvKullanicilar.Size = new System.Drawing.Size(430, 320);
            this.dgvKullanicilar.TabIndex = 0;
            // 
            // sagMenuKullanici
            // 
            this.sagMenuKullanici.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sagMenuKullanici.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sagMenuKullaniciDelete});
            this.sagMenuKullanici.Name = "sagMenuKullanici";
            this.sagMenuKullanici.Size = new System.Drawing.Size(100, 28);
            // 
            // sagMenuKullaniciDelete
            // 
            this.sagMenuKullaniciDelete.Name = "sagMenuKullaniciDelete";
            this.sagMenuKullaniciDelete.Size = new System.Drawing.Size(99, 24);
            this.sagMenuKullaniciDelete.Text = "Sil";
            this.sagMenuKullaniciDelete.Click += new System.EventHandler(this.sagMenuKullaniciDelete_Click);
            // 
            // groupBoxKullaniciEkle
            // 
            this.groupBoxKullaniciEkle.Controls.Add(this.lblKullaniciAdi);
            this.groupBoxKullaniciEkle.Controls.Add(this.textBoxKullaniciAdi);
            this.groupBoxKullaniciEkle.Controls.Add(this.lblSifre);
            this.groupBoxKullaniciEkle.Controls.Add(this.textBoxSifre);
            this.groupBoxKullaniciEkle.Controls.Add(this.lblGirisYetkisi);
            this.groupBoxKullaniciEkle.Controls.Add(this.comboBoxGirisYetkisi);
            this.groupBoxKullaniciEkle.Controls.Add(this.btnKaydet);
            this.groupBoxKullaniciEkle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.groupBoxKullaniciEkle.Location = new System.Drawing.Point(480, 52);
            this.groupBoxKullaniciEkle.Name = "groupBoxKullaniciEkle";
            this.groupBoxKullaniciEkle.Size = new System.Drawing.Size(370, 230);
            this.groupBoxKullaniciEkle.TabIndex = 1;
            this.groupBoxKullaniciEkle.TabStop = false;
            this.groupBoxKullaniciEkle.Text = "Kullanıcı Ekle";
            // 
            // lblKullaniciAdi
            // 
            this.lblKullaniciAdi.AutoSize = true;
            this.lblKullaniciAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblKullaniciAdi.Location = new System.Drawing.Point(20, 43);
            this.lblKullaniciAdi.Name = "lblKullaniciAdi";
            this.lblKullaniciAdi.Size = new System.Drawing.Size(95, 20);
            this.lblKullaniciAdi.TabIndex = 0;
            this.lblKullaniciAdi.Text = "Kullanıcı Adı";
            // 
            // textBoxKullaniciAdi
            // 
            this.textBoxKullaniciAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxKullaniciAdi.Location = new System.Drawing.Point(140, 40);
            this.textBoxKullaniciAdi.Name = "textBoxKullaniciAdi";
            this.textBoxKullaniciAdi.Size = new System.Drawing.Size(183, 26);
            this.textBoxKullaniciAdi.TabIndex = 1;
            // 
            // lblSifre
            // 
            this.lblSifre.AutoSize = true;
            this.lblSifre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblSifre.Location = new System.Drawing.Point(20, 85);
            this.lblSifre.Name = "lblSifre";
            this.lblSifre.Size = new System.Drawing.Size(41, 20);
            this.lblSifre.TabIndex = 2;
            this.lblSifre.Text = "Şifre";
            // 
            // textBoxSifre
            // 
            this.textBoxSifre.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxSifre.Location = new System.Drawing.Point(140, 82);
            this.textBoxSifre.Name = "textBoxSifre";
            this.textBoxSifre.PasswordChar = '*';
            this.textBoxSifre.Size = new System.Drawing.Size(183, 26);
            this.textBoxSifre.TabIndex = 3;
            // 
            // lblGirisYetkisi
            // 
            this.lblGirisYetkisi.AutoSize = true;
            this.lblGirisYetkisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblGirisYetkisi.Location = new System.Drawing.Point(20, 127);
            this.lblGirisYetkisi.Name = "lblGirisYetkisi";
            this.lblGirisYetkisi.Size = new System.Drawing.Size(95, 20);
            this.lblGirisYetkisi.TabIndex = 4;
            this.lblGirisYetkisi.Text = "Giriş Yetkisi";
            // 
            // comboBoxGirisYetkisi
            // 
            this.comboBoxGirisYetkisi.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxGirisYetkisi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxGirisYetkisi.FormattingEnabled = true;
            this.comboBoxGirisYetkisi.Location = new System.Drawing.Point(140, 124);
            this.comboBoxGirisYetkisi.Name = "comboBoxGirisYetkisi";
            this.comboBoxGirisYetkisi.Size = new System.Drawing.Size(183, 28);
            this.comboBoxGirisYetkisi.TabIndex = 5;
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(141, 170);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(182, 39);
            this.btnKaydet.TabIndex = 6;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // KullaniciModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(880, 410);
            this.Controls.Add(this.groupBoxKullaniciEkle);
            this.Controls.Add(this.dgvKullanicilar);
            this.Name = "KullaniciModulu";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Kullanıcı Modülü";
            this.Load += new System.EventHandler(this.KullaniciModulu_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvKullanicilar)).EndInit();
            this.sagMenuKullanici.ResumeLayout(false);
            this.groupBoxKullaniciEkle.ResumeLayout(false);
            this.groupBoxKullaniciEkle.PerformLayout();
            this.ResumeLayout(false);
        }

        private ElneVio.CustomControls.CustomDataGridView dgvKullanicilar;
        private System.Windows.Forms.ContextMenuStrip sagMenuKullanici;
        private System.Windows.Forms.ToolStripMenuItem sagMenuKullaniciDelete;
        private System.Windows.Forms.GroupBox groupBoxKullaniciEkle;
        private System.Windows.Forms.Label lblKullaniciAdi;
        private System.Windows.Forms.TextBox textBoxKullaniciAdi;
        private System.Windows.Forms.Label lblSifre;
        private System.Windows.Forms.TextBox textBoxSifre;
        private System.Windows.Forms.Label lblGirisYetkisi;
        private System.Windows.Forms.ComboBox comboBoxGirisYetkisi;
        private System.Windows.Forms.Button btnKaydet;
    }
}
