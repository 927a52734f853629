namespace ElneVio.Views.Depo
{
    partial class StokTakibiUpdate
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
            this.lblFirma = new System.Windows.Forms.Label();
            this.textBoxFirma = new System.Windows.Forms.TextBox();
            this.lblTarih = new System.Windows.Forms.Label();
            this.dateTimePickerTarih = new System.Windows.Forms.DateTimePicker();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxMiktari = new System.Windows.Forms.TextBox();
            this.lblBirimi = new System.Windows.Forms.Label();
            this.lblFaturaNo = new System.Windows.Forms.Label();
            this.textBoxFaturaNo = new System.Windows.Forms.TextBox();
            this.lblBirimFiyati = new System.Windows.Forms.Label();
            this.textBoxBirimFiyati = new System.Windows.Forms.TextBox();
            this.lblTL = new System.Windows.Forms.Label();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // lblFirma
            // 
            this.lblFirma.AutoSize = true;
            this.lblFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblFirma.Location = new System.Drawing.Point(98, 32);
            this.lblFirma.Name = "lblFirma";
            this.lblFirma.Size = new System.Drawing.Size(60, 20);
            this.lblFirma.TabIndex = 10;
            this.lblFirma.Text = "Üretici";
            // 
            // textBoxFirma
            // 
            this.textBoxFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxFirma.Location = new System.Drawing.Point(167, 30);
            this.textBoxFirma.Name = "textBoxFirma";
            this.textBoxFirma.Size = new System.Drawing.Size(183, 26);
            this.textBoxFirma.TabIndex = 1;
            // 
            // lblTarih
            // 
            this.lblTarih.AutoSize = true;
            this.lblTarih.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTarih.Location = new System.Drawing.Point(49, 70);
            this.lblTarih.Name = "lblTarih";
            this.lblTarih.Size = new System.Drawing.Size(109, 20);
            this.lblTarih.TabIndex = 11;
            this.lblTarih.Text = "Fatura Tarihi";
            // 
            // dateTimePickerTarih
            // 
            this.dateTimePickerTarih.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dateTimePickerTarih.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerTarih.Location = new System.Drawing.Point(167, 68);
            this.dateTimePickerTarih.Name = "dateTimePickerTarih";
            this.dateTimePickerTarih.Size = new System.Drawing.Size(183, 26);
            this.dateTimePickerTarih.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(98, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Miktarı";
            // 
            // textBoxMiktari
            // 
            this.textBoxMiktari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxMiktari.Location = new System.Drawing.Point(167, 106);
            this.textBoxMiktari.Name = "textBoxMiktari";
            this.textBoxMiktari.Size = new System.Drawing.Size(120, 26);
            this.textBoxMiktari.TabIndex = 3;
            this.textBoxMiktari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblBirimi
            // 
            this.lblBirimi.AutoSize = true;
            this.lblBirimi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBirimi.Location = new System.Drawing.Point(293, 108);
            this.lblBirimi.Name = "lblBirimi";
            this.lblBirimi.Size = new System.Drawing.Size(0, 20);
            this.lblBirimi.TabIndex = 15;
            this.lblBirimi.Text = "";
            // 
            // lblFaturaNo
            // 
            this.lblFaturaNo.AutoSize = true;
            this.lblFaturaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblFaturaNo.Location = new System.Drawing.Point(82, 146);
            this.lblFaturaNo.Name = "lblFaturaNo";
            this.lblFaturaNo.Size = new System.Drawing.Size(76, 20);
            this.lblFaturaNo.TabIndex = 13;
            this.lblFaturaNo.Text = "Fatura No";
            // 
            // textBoxFaturaNo
            // 
            this.textBoxFaturaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxFaturaNo.Location = new System.Drawing.Point(167, 144);
            this.textBoxFaturaNo.Name = "textBoxFaturaNo";
            this.textBoxFaturaNo.Size = new System.Drawing.Size(183, 26);
            this.textBoxFaturaNo.TabIndex = 4;
            // 
            // lblBirimFiyati
            // 
            this.lblBirimFiyati.AutoSize = true;
            this.lblBirimFiyati.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblBirimFiyati.Location = new System.Drawing.Point(57, 184);
            this.lblBirimFiyati.Name = "lblBirimFiyati";
            this.lblBirimFiyati.Size = new System.Drawing.Size(101, 20);
            this.lblBirimFiyati.TabIndex = 14;
            this.lblBirimFiyati.Text = "Birim Fiyatı";
            // 
            // textBoxBirimFiyati
            // 
            this.textBoxBirimFiyati.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxBirimFiyati.Location = new System.Drawing.Point(167, 182);
            this.textBoxBirimFiyati.Name = "textBoxBirimFiyati";
            this.textBoxBirimFiyati.Size = new System.Drawing.Size(148, 26);
            this.textBoxBirimFiyati.TabIndex = 5;
            this.textBoxBirimFiyati.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTL
            // 
            this.lblTL.AutoSize = true;
            this.lblTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTL.Location = new System.Drawing.Point(322, 184);
            this.lblTL.Name = "lblTL";
            this.lblTL.Size = new System.Drawing.Size(27, 20);
            this.lblTL.TabIndex = 16;
            this.lblTL.Text = "TL";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(167, 228);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(183, 39);
            this.btnKaydet.TabIndex = 6;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // StokTakibiUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 295);
            this.Controls.Add(this.lblFirma);
            this.Controls.Add(this.textBoxFirma);
            this.Controls.Add(this.lblTarih);
            this.Controls.Add(this.dateTimePickerTarih);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxMiktari);
            this.Controls.Add(this.lblBirimi);
            this.Controls.Add(this.lblFaturaNo);
            this.Controls.Add(this.textBoxFaturaNo);
            this.Controls.Add(this.lblBirimFiyati);
            this.Controls.Add(this.textBoxBirimFiyati);
            this.Controls.Add(this.lblTL);
            this.Controls.Add(this.btnKaydet);
            this.Name = "StokTakibiUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Stok Kaydını Düzenle";
            this.Load += new System.EventHandler(this.StokTakibiUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label lblFirma;
        private System.Windows.Forms.TextBox textBoxFirma;
        private System.Windows.Forms.Label lblTarih;
        private System.Windows.Forms.DateTimePicker dateTimePickerTarih;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxMiktari;
        private System.Windows.Forms.Label lblBirimi;
        private System.Windows.Forms.Label lblFaturaNo;
        private System.Windows.Forms.TextBox textBoxFaturaNo;
        private System.Windows.Forms.Label lblBirimFiyati;
        private System.Windows.Forms.TextBox textBoxBirimFiyati;
        private System.Windows.Forms.Label lblTL;
        private System.Windows.Forms.Button btnKaydet;
    }
}
