namespace ElneVio.Views.Uretim
{
    partial class MakinaInsert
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

        #region Windows Form Designer generated code

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.btnVideoSec = new System.Windows.Forms.Button();
            this.textBoxAciklama = new System.Windows.Forms.TextBox();
            this.btnResimSec = new System.Windows.Forms.Button();
            this.label38 = new System.Windows.Forms.Label();
            this.label26 = new System.Windows.Forms.Label();
            this.label25 = new System.Windows.Forms.Label();
            this.textBoxIslemeZamani = new System.Windows.Forms.TextBox();
            this.label14 = new System.Windows.Forms.Label();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.textBoxMakinaAdi = new System.Windows.Forms.TextBox();
            this.label18 = new System.Windows.Forms.Label();
            this.textBoxAdedi = new System.Windows.Forms.TextBox();
            this.label19 = new System.Windows.Forms.Label();
            this.dgvMakinaOzellikleri = new System.Windows.Forms.DataGridView();
            this.Baslik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.openFileDialog = new System.Windows.Forms.OpenFileDialog();
            this.panelMedia = new System.Windows.Forms.Panel();
            this.SagMenuMedia = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SagMenuMediaReplace = new System.Windows.Forms.ToolStripMenuItem();
            this.SagMenuMediaDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.cmbBoxGroup = new System.Windows.Forms.ComboBox();
            this.label1 = new System.Windows.Forms.Label();
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakinaOzellikleri)).BeginInit();
            this.SagMenuMedia.SuspendLayout();
            this.SuspendLayout();
            // 
            // btnVideoSec
            // 
            this.btnVideoSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnVideoSec.Location = new System.Drawing.Point(251, 276);
            this.btnVideoSec.Name = "btnVideoSec";
            this.btnVideoSec.Size = new System.Drawing.Size(95, 35);
            this.btnVideoSec.TabIndex = 100;
            this.btnVideoSec.Text = "Video Seç";
            this.btnVideoSec.UseVisualStyleBackColor = true;
            this.btnVideoSec.Visible = false;
            this.btnVideoSec.Click += new System.EventHandler(this.ChooseMedia_Click);
            // 
            // textBoxAciklama
            // 
            this.textBoxAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAciklama.Location = new System.Drawing.Point(153, 146);
            this.textBoxAciklama.Multiline = true;
            this.textBoxAciklama.Name = "textBoxAciklama";
            this.textBoxAciklama.Size = new System.Drawing.Size(195, 76);
            this.textBoxAciklama.TabIndex = 90;
            // 
            // btnResimSec
            // 
            this.btnResimSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnResimSec.Location = new System.Drawing.Point(152, 276);
            this.btnResimSec.Name = "btnResimSec";
            this.btnResimSec.Size = new System.Drawing.Size(95, 35);
            this.btnResimSec.TabIndex = 91;
            this.btnResimSec.Text = "Resim Seç";
            this.btnResimSec.UseVisualStyleBackColor = true;
            this.btnResimSec.Visible = false;
            this.btnResimSec.Click += new System.EventHandler(this.ChooseMedia_Click);
            // 
            // label38
            // 
            this.label38.AutoSize = true;
            this.label38.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label38.Location = new System.Drawing.Point(66, 170);
            this.label38.Name = "label38";
            this.label38.Size = new System.Drawing.Size(81, 20);
            this.label38.TabIndex = 98;
            this.label38.Text = "Açıklama :";
            // 
            // label26
            // 
            this.label26.AutoSize = true;
            this.label26.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label26.Location = new System.Drawing.Point(303, 82);
            this.label26.Name = "label26";
            this.label26.Size = new System.Drawing.Size(41, 20);
            this.label26.TabIndex = 97;
            this.label26.Text = "adet";
            // 
            // label25
            // 
            this.label25.AutoSize = true;
            this.label25.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label25.Location = new System.Drawing.Point(302, 114);
            this.label25.Name = "label25";
            this.label25.Size = new System.Drawing.Size(40, 20);
            this.label25.TabIndex = 96;
            this.label25.Text = "saat";
            // 
            // textBoxIslemeZamani
            // 
            this.textBoxIslemeZamani.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxIslemeZamani.Location = new System.Drawing.Point(153, 113);
            this.textBoxIslemeZamani.Name = "textBoxIslemeZamani";
            this.textBoxIslemeZamani.Size = new System.Drawing.Size(148, 26);
            this.textBoxIslemeZamani.TabIndex = 89;
            this.textBoxIslemeZamani.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label14
            // 
            this.label14.AutoSize = true;
            this.label14.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label14.Location = new System.Drawing.Point(26, 118);
            this.label14.Name = "label14";
            this.label14.Size = new System.Drawing.Size(121, 20);
            this.label14.TabIndex = 95;
            this.label14.Text = "İşleme Zamanı :";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(152, 334);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(194, 43);
            this.btnKaydet.TabIndex = 92;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // textBoxMakinaAdi
            // 
            this.textBoxMakinaAdi.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxMakinaAdi.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxMakinaAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxMakinaAdi.Location = new System.Drawing.Point(153, 47);
            this.textBoxMakinaAdi.Name = "textBoxMakinaAdi";
            this.textBoxMakinaAdi.Size = new System.Drawing.Size(195, 26);
            this.textBoxMakinaAdi.TabIndex = 87;
            // 
            // label18
            // 
            this.label18.AutoSize = true;
            this.label18.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label18.Location = new System.Drawing.Point(52, 50);
            this.label18.Name = "label18";
            this.label18.Size = new System.Drawing.Size(95, 20);
            this.label18.TabIndex = 93;
            this.label18.Text = "Makina Adı :";
            // 
            // textBoxAdedi
            // 
            this.textBoxAdedi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAdedi.Location = new System.Drawing.Point(153, 80);
            this.textBoxAdedi.Name = "textBoxAdedi";
            this.textBoxAdedi.Size = new System.Drawing.Size(148, 26);
            this.textBoxAdedi.TabIndex = 88;
            this.textBoxAdedi.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label19
            // 
            this.label19.AutoSize = true;
            this.label19.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label19.Location = new System.Drawing.Point(89, 84);
            this.label19.Name = "label19";
            this.label19.Size = new System.Drawing.Size(58, 20);
            this.label19.TabIndex = 94;
            this.label19.Text = "Adedi :";
            // 
            // dgvMakinaOzellikleri
            // 
            this.dgvMakinaOzellikleri.AllowDrop = true;
            this.dgvMakinaOzellikleri.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.dgvMakinaOzellikleri.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.dgvMakinaOzellikleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvMakinaOzellikleri.ColumnHeadersVisible = false;
            this.dgvMakinaOzellikleri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Baslik,
            this.Deger});
            this.dgvMakinaOzellikleri.EnableHeadersVisualStyles = false;
            this.dgvMakinaOzellikleri.Location = new System.Drawing.Point(387, 47);
            this.dgvMakinaOzellikleri.Name = "dgvMakinaOzellikleri";
            this.dgvMakinaOzellikleri.RowHeadersWidth = 35;
            this.dgvMakinaOzellikleri.RowTemplate.Height = 20;
            this.dgvMakinaOzellikleri.Size = new System.Drawing.Size(503, 298);
            this.dgvMakinaOzellikleri.TabIndex = 99;
            // 
            // Baslik
            // 
            this.Baslik.HeaderText = "1";
            this.Baslik.Name = "Baslik";
            this.Baslik.Width = 250;
            // 
            // Deger
            // 
            this.Deger.HeaderText = "2";
            this.Deger.Name = "Deger";
            this.Deger.Width = 200;
            // 
            // openFileDialog
            // 
            this.openFileDialog.FileName = "openFileDialog1";
            this.openFileDialog.Multiselect = true;
            this.openFileDialog.RestoreDirectory = true;
            // 
            // panelMedia
            // 
            this.panelMedia.AutoScroll = true;
            this.panelMedia.Location = new System.Drawing.Point(29, 302);
            this.panelMedia.Name = "panelMedia";
            this.panelMedia.Size = new System.Drawing.Size(70, 36);
            this.panelMedia.TabIndex = 101;
            this.panelMedia.Visible = false;
            // 
            // SagMenuMedia
            // 
            this.SagMenuMedia.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.SagMenuMedia.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SagMenuMediaReplace,
            this.SagMenuMediaDelete});
            this.SagMenuMedia.Name = "SagMenuDepo";
            this.SagMenuMedia.Size = new System.Drawing.Size(131, 52);
            // 
            // SagMenuMediaReplace
            // 
            this.SagMenuMediaReplace.Name = "SagMenuMediaReplace";
            this.SagMenuMediaReplace.Size = new System.Drawing.Size(130, 24);
            this.SagMenuMediaReplace.Text = "Değiştir";
            this.SagMenuMediaReplace.Visible = false;
            this.SagMenuMediaReplace.Click += new System.EventHandler(this.SagMenuMediaReplace_Click);
            // 
            // SagMenuMediaDelete
            // 
            this.SagMenuMediaDelete.Name = "SagMenuMediaDelete";
            this.SagMenuMediaDelete.Size = new System.Drawing.Size(130, 24);
            this.SagMenuMediaDelete.Text = "Sil";
            this.SagMenuMediaDelete.Click += new System.EventHandler(this.SagMenuMediaDelete_Click);
            // 
            // cmbBoxGroup
            // 
            this.cmbBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cmbBoxGroup.FormattingEnabled = true;
            this.cmbBoxGroup.Location = new System.Drawing.Point(153, 228);
            this.cmbBoxGroup.Name = "cmbBoxGroup";
            this.cmbBoxGroup.Size = new System.Drawing.Size(195, 28);
            this.cmbBoxGroup.TabIndex = 102;
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(85, 231);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(62, 20);
            this.label1.TabIndex = 98;
            this.label1.Text = "Grubu :";
            // 
            // MakinaInsert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(904, 405);
            this.Controls.Add(this.cmbBoxGroup);
            this.Controls.Add(this.panelMedia);
            this.Controls.Add(this.btnVideoSec);
            this.Controls.Add(this.textBoxAciklama);
            this.Controls.Add(this.btnResimSec);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.label38);
            this.Controls.Add(this.label26);
            this.Controls.Add(this.label25);
            this.Controls.Add(this.textBoxIslemeZamani);
            this.Controls.Add(this.label14);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.textBoxMakinaAdi);
            this.Controls.Add(this.label18);
            this.Controls.Add(this.textBoxAdedi);
            this.Controls.Add(this.label19);
            this.Controls.Add(this.dgvMakinaOzellikleri);
            this.MinimumSize = new System.Drawing.Size(16, 420);
            this.Name = "MakinaInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Makina Ekle";
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.MakinaInsert_FormClosing);
            this.Load += new System.EventHandler(this.MakinaInsert_Load);
            ((System.ComponentModel.ISupportInitialize)(this.dgvMakinaOzellikleri)).EndInit();
            this.SagMenuMedia.ResumeLayout(false);
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Button btnVideoSec;
        private System.Windows.Forms.TextBox textBoxAciklama;
        private System.Windows.Forms.Button btnResimSec;
        private System.Windows.Forms.Label label38;
        private System.Windows.Forms.Label label26;
        private System.Windows.Forms.Label label25;
        private System.Windows.Forms.TextBox textBoxIslemeZamani;
        private System.Windows.Forms.Label label14;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.TextBox textBoxMakinaAdi;
        private System.Windows.Forms.Label label18;
        private System.Windows.Forms.TextBox textBoxAdedi;
        private System.Windows.Forms.Label label19;
        private System.Windows.Forms.DataGridView dgvMakinaOzellikleri;
        private System.Windows.Forms.DataGridViewTextBoxColumn Baslik;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deger;
        private System.Windows.Forms.OpenFileDialog openFileDialog;
        private System.Windows.Forms.Panel panelMedia;
        private System.Windows.Forms.ContextMenuStrip SagMenuMedia;
        private System.Windows.Forms.ToolStripMenuItem SagMenuMediaReplace;
        private System.Windows.Forms.ToolStripMenuItem SagMenuMediaDelete;
        private System.Windows.Forms.ComboBox cmbBoxGroup;
        private System.Windows.Forms.Label label1;
    }
}
