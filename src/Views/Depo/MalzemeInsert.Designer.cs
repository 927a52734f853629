namespace ElneVio.Views.Depo
{
    partial class MalzemeInsert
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
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxMalzemeAdi = new System.Windows.Forms.TextBox();
            this.label2 = new System.Windows.Forms.Label();
            this.textBoxBirimi = new System.Windows.Forms.TextBox();
            this.label3 = new System.Windows.Forms.Label();
            this.textBoxFirma = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
            this.dateTimePickerFaturaTarihi = new System.Windows.Forms.DateTimePicker();
            this.label5 = new System.Windows.Forms.Label();
            this.textBoxFaturaNo = new System.Windows.Forms.TextBox();
            this.label6 = new System.Windows.Forms.Label();
            this.textBoxMiktari = new System.Windows.Forms.TextBox();
            this.label7 = new System.Windows.Forms.Label();
            this.textBoxBirimFiyati = new System.Windows.Forms.TextBox();
            this.lblTL = new System.Windows.Forms.Label();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label1.Location = new System.Drawing.Point(65, 32);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(93, 20);
            this.label1.TabIndex = 10;
            this.label1.Text = "Malzeme Adı";
            // 
            // textBoxMalzemeAdi
            // 
            this.textBoxMalzemeAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxMalzemeAdi.Location = new System.Drawing.Point(167, 30);
            this.textBoxMalzemeAdi.Name = "textBoxMalzemeAdi";
            this.textBoxMalzemeAdi.Size = new System.Drawing.Size(183, 26);
            this.textBoxMalzemeAdi.TabIndex = 1;
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label2.Location = new System.Drawing.Point(107, 70);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(51, 20);
            this.label2.TabIndex = 11;
            this.label2.Text = "Birimi";
            // 
            // textBoxBirimi
            // 
            this.textBoxBirimi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxBirimi.Location = new System.Drawing.Point(167, 68);
            this.textBoxBirimi.Name = "textBoxBirimi";
            this.textBoxBirimi.Size = new System.Drawing.Size(183, 26);
            this.textBoxBirimi.TabIndex = 2;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label3.Location = new System.Drawing.Point(98, 108);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(60, 20);
            this.label3.TabIndex = 12;
            this.label3.Text = "Üretici";
            // 
            // textBoxFirma
            // 
            this.textBoxFirma.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxFirma.Location = new System.Drawing.Point(167, 106);
            this.textBoxFirma.Name = "textBoxFirma";
            this.textBoxFirma.Size = new System.Drawing.Size(183, 26);
            this.textBoxFirma.TabIndex = 3;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(49, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(109, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "Fatura Tarihi";
            // 
            // dateTimePickerFaturaTarihi
            // 
            this.dateTimePickerFaturaTarihi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.dateTimePickerFaturaTarihi.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFaturaTarihi.Location = new System.Drawing.Point(167, 144);
            this.dateTimePickerFaturaTarihi.Name = "dateTimePickerFaturaTarihi";
            this.dateTimePickerFaturaTarihi.Size = new System.Drawing.Size(183, 26);
            this.dateTimePickerFaturaTarihi.TabIndex = 4;
            // 
            // label5
            // 
            this.label5.AutoSize = true;
            this.label5.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label5.Location = new System.Drawing.Point(82, 184);
            this.label5.Name = "label5";
            this.label5.Size = new System.Drawing.Size(76, 20);
            this.label5.TabIndex = 14;
            this.label5.Text = "Fatura No";
            // 
            // textBoxFaturaNo
            // 
            this.textBoxFaturaNo.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxFaturaNo.Location = new System.Drawing.Point(167, 182);
            this.textBoxFaturaNo.Name = "textBoxFaturaNo";
            this.textBoxFaturaNo.Size = new System.Drawing.Size(183, 26);
            this.textBoxFaturaNo.TabIndex = 5;
            // 
            // label6
            // 
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label6.Location = new System.Drawing.Point(98, 222);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(60, 20);
            this.label6.TabIndex = 15;
            this.label6.Text = "Miktarı";
            // 
            // textBoxMiktari
            // 
            this.textBoxMiktari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxMiktari.Location = new System.Drawing.Point(167, 220);
            this.textBoxMiktari.Name = "textBoxMiktari";
            this.textBoxMiktari.Size = new System.Drawing.Size(183, 26);
            this.textBoxMiktari.TabIndex = 6;
            this.textBoxMiktari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label7.Location = new System.Drawing.Point(57, 260);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(101, 20);
            this.label7.TabIndex = 16;
            this.label7.Text = "Birim Fiyatı";
            // 
            // textBoxBirimFiyati
            // 
            this.textBoxBirimFiyati.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxBirimFiyati.Location = new System.Drawing.Point(167, 258);
            this.textBoxBirimFiyati.Name = "textBoxBirimFiyati";
            this.textBoxBirimFiyati.Size = new System.Drawing.Size(148, 26);
            this.textBoxBirimFiyati.TabIndex = 7;
            this.textBoxBirimFiyati.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTL
            // 
            this.lblTL.AutoSize = true;
            this.lblTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTL.Location = new System.Drawing.Point(322, 260);
            this.lblTL.Name = "lblTL";
            this.lblTL.Size = new System.Drawing.Size(27, 20);
            this.lblTL.TabIndex = 17;
            this.lblTL.Text = "TL";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(167, 305);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(183, 39);
            this.btnKaydet.TabIndex = 8;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // MalzemeInsert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 375);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxMalzemeAdi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBirimi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxFirma);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.dateTimePickerFaturaTarihi);
            this.Controls.Add(this.label5);
            this.Controls.Add(this.textBoxFaturaNo);
            this.Controls.Add(this.label6);
            this.Controls.Add(this.textBoxMiktari);
            this.Controls.Add(this.label7);
            this.Controls.Add(this.textBoxBirimFiyati);
            this.Controls.Add(this.lblTL);
            this.Controls.Add(this.btnKaydet);
            this.Name = "MalzemeInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Malzeme Girişi";
            this.Load += new System.EventHandler(this.MalzemeInsert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMalzemeAdi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxBirimi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxFirma;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.DateTimePicker dateTimePickerFaturaTarihi;
        private System.Windows.Forms.Label label5;
        private System.Windows.Forms.TextBox textBoxFaturaNo;
        private System.Windows.Forms.Label label6;
        private System.Windows.Forms.TextBox textBoxMiktari;
        private System.Windows.Forms.Label label7;
        private System.Windows.Forms.TextBox textBoxBirimFiyati;
        private System.Windows.Forms.Label lblTL;
        private System.Windows.Forms.Button btnKaydet;
    }
}
