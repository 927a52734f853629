namespace ElneVio.Views
{
    partial class MalzemeUpdate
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
            this.textBoxMiktari = new System.Windows.Forms.TextBox();
            this.label4 = new System.Windows.Forms.Label();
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
            this.label3.Text = "Miktarı";
            // 
            // textBoxMiktari
            // 
            this.textBoxMiktari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxMiktari.Location = new System.Drawing.Point(167, 106);
            this.textBoxMiktari.Name = "textBoxMiktari";
            this.textBoxMiktari.Size = new System.Drawing.Size(183, 26);
            this.textBoxMiktari.TabIndex = 3;
            this.textBoxMiktari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label4
            // 
            this.label4.AutoSize = true;
            this.label4.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label4.Location = new System.Drawing.Point(57, 146);
            this.label4.Name = "label4";
            this.label4.Size = new System.Drawing.Size(101, 20);
            this.label4.TabIndex = 13;
            this.label4.Text = "Birim Fiyatı";
            // 
            // textBoxBirimFiyati
            // 
            this.textBoxBirimFiyati.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxBirimFiyati.Location = new System.Drawing.Point(167, 144);
            this.textBoxBirimFiyati.Name = "textBoxBirimFiyati";
            this.textBoxBirimFiyati.Size = new System.Drawing.Size(148, 26);
            this.textBoxBirimFiyati.TabIndex = 4;
            this.textBoxBirimFiyati.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // lblTL
            // 
            this.lblTL.AutoSize = true;
            this.lblTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTL.Location = new System.Drawing.Point(322, 146);
            this.lblTL.Name = "lblTL";
            this.lblTL.Size = new System.Drawing.Size(27, 20);
            this.lblTL.TabIndex = 14;
            this.lblTL.Text = "TL";
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(167, 190);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(183, 39);
            this.btnKaydet.TabIndex = 5;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // MalzemeUpdate
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(410, 260);
            this.Controls.Add(this.label1);
            this.Controls.Add(this.textBoxMalzemeAdi);
            this.Controls.Add(this.label2);
            this.Controls.Add(this.textBoxBirimi);
            this.Controls.Add(this.label3);
            this.Controls.Add(this.textBoxMiktari);
            this.Controls.Add(this.label4);
            this.Controls.Add(this.textBoxBirimFiyati);
            this.Controls.Add(this.lblTL);
            this.Controls.Add(this.btnKaydet);
            this.Name = "MalzemeUpdate";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Malzeme Düzenle";
            this.Load += new System.EventHandler(this.MalzemeUpdate_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.Label label1;
        private System.Windows.Forms.TextBox textBoxMalzemeAdi;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.TextBox textBoxBirimi;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.TextBox textBoxMiktari;
        private System.Windows.Forms.Label label4;
        private System.Windows.Forms.TextBox textBoxBirimFiyati;
        private System.Windows.Forms.Label lblTL;
        private System.Windows.Forms.Button btnKaydet;
    }
}
