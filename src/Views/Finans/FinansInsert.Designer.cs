namespace ElneVio.Views.Finans
{
    partial class FinansInsert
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
            this.comboBoxGiderAdi = new System.Windows.Forms.ComboBox();
            this.label17 = new System.Windows.Forms.Label();
            this.comboBoxYil = new System.Windows.Forms.ComboBox();
            this.lblTL = new System.Windows.Forms.Label();
            this.comboBoxAy = new System.Windows.Forms.ComboBox();
            this.btnKaydet = new System.Windows.Forms.Button();
            this.label15 = new System.Windows.Forms.Label();
            this.textBoxTutari = new System.Windows.Forms.TextBox();
            this.label13 = new System.Windows.Forms.Label();
            this.label12 = new System.Windows.Forms.Label();
            this.textBoxAciklama = new System.Windows.Forms.TextBox();
            this.SuspendLayout();
            // 
            // comboBoxGiderAdi
            // 
            this.comboBoxGiderAdi.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxGiderAdi.FormattingEnabled = true;
            this.comboBoxGiderAdi.Location = new System.Drawing.Point(166, 36);
            this.comboBoxGiderAdi.MaxDropDownItems = 12;
            this.comboBoxGiderAdi.Name = "comboBoxGiderAdi";
            this.comboBoxGiderAdi.Size = new System.Drawing.Size(183, 28);
            this.comboBoxGiderAdi.TabIndex = 1;
            this.comboBoxGiderAdi.Text = "Seçiniz";
            this.comboBoxGiderAdi.SelectedIndexChanged += new System.EventHandler(this.comboBoxGiderAdi_SelectedIndexChanged);
            // 
            // label17
            // 
            this.label17.AutoSize = true;
            this.label17.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label17.Location = new System.Drawing.Point(76, 169);
            this.label17.Name = "label17";
            this.label17.Size = new System.Drawing.Size(73, 20);
            this.label17.TabIndex = 24;
            this.label17.Text = "Açıklama";
            // 
            // comboBoxYil
            // 
            this.comboBoxYil.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxYil.FormattingEnabled = true;
            this.comboBoxYil.ItemHeight = 20;
            this.comboBoxYil.Location = new System.Drawing.Point(277, 114);
            this.comboBoxYil.Name = "comboBoxYil";
            this.comboBoxYil.Size = new System.Drawing.Size(72, 28);
            this.comboBoxYil.TabIndex = 22;
            // 
            // lblTL
            // 
            this.lblTL.AutoSize = true;
            this.lblTL.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblTL.Location = new System.Drawing.Point(322, 77);
            this.lblTL.Name = "lblTL";
            this.lblTL.Size = new System.Drawing.Size(27, 20);
            this.lblTL.TabIndex = 21;
            this.lblTL.Text = "TL";
            // 
            // comboBoxAy
            // 
            this.comboBoxAy.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.comboBoxAy.FormattingEnabled = true;
            this.comboBoxAy.ItemHeight = 20;
            this.comboBoxAy.Location = new System.Drawing.Point(167, 114);
            this.comboBoxAy.Name = "comboBoxAy";
            this.comboBoxAy.Size = new System.Drawing.Size(100, 28);
            this.comboBoxAy.TabIndex = 20;
            // 
            // btnKaydet
            // 
            this.btnKaydet.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.btnKaydet.Location = new System.Drawing.Point(167, 221);
            this.btnKaydet.Name = "btnKaydet";
            this.btnKaydet.Size = new System.Drawing.Size(182, 39);
            this.btnKaydet.TabIndex = 6;
            this.btnKaydet.Text = "KAYDET";
            this.btnKaydet.UseVisualStyleBackColor = true;
            this.btnKaydet.Click += new System.EventHandler(this.btnKaydet_Click);
            // 
            // label15
            // 
            this.label15.AutoSize = true;
            this.label15.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label15.Location = new System.Drawing.Point(85, 116);
            this.label15.Name = "label15";
            this.label15.Size = new System.Drawing.Size(64, 20);
            this.label15.TabIndex = 18;
            this.label15.Text = "Dönemi";
            // 
            // textBoxTutari
            // 
            this.textBoxTutari.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxTutari.Location = new System.Drawing.Point(167, 74);
            this.textBoxTutari.Name = "textBoxTutari";
            this.textBoxTutari.Size = new System.Drawing.Size(148, 26);
            this.textBoxTutari.TabIndex = 2;
            this.textBoxTutari.TextAlign = System.Windows.Forms.HorizontalAlignment.Right;
            // 
            // label13
            // 
            this.label13.AutoSize = true;
            this.label13.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label13.Location = new System.Drawing.Point(100, 76);
            this.label13.Name = "label13";
            this.label13.Size = new System.Drawing.Size(49, 20);
            this.label13.TabIndex = 16;
            this.label13.Text = "Tutarı";
            // 
            // label12
            // 
            this.label12.AutoSize = true;
            this.label12.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.label12.Location = new System.Drawing.Point(74, 39);
            this.label12.Name = "label12";
            this.label12.Size = new System.Drawing.Size(75, 20);
            this.label12.TabIndex = 15;
            this.label12.Text = "Gider Adı";
            // 
            // textBoxAciklama
            // 
            this.textBoxAciklama.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAciklama.Location = new System.Drawing.Point(167, 154);
            this.textBoxAciklama.Multiline = true;
            this.textBoxAciklama.Name = "textBoxAciklama";
            this.textBoxAciklama.Size = new System.Drawing.Size(182, 54);
            this.textBoxAciklama.TabIndex = 5;
            // 
            // FinansInsert
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(428, 315);
            this.Controls.Add(this.textBoxAciklama);
            this.Controls.Add(this.comboBoxGiderAdi);
            this.Controls.Add(this.label17);
            this.Controls.Add(this.comboBoxYil);
            this.Controls.Add(this.lblTL);
            this.Controls.Add(this.comboBoxAy);
            this.Controls.Add(this.btnKaydet);
            this.Controls.Add(this.label15);
            this.Controls.Add(this.textBoxTutari);
            this.Controls.Add(this.label13);
            this.Controls.Add(this.label12);
            this.Name = "FinansInsert";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Finans";
            this.Load += new System.EventHandler(this.FinansInsert_Load);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ComboBox comboBoxGiderAdi;
        private System.Windows.Forms.Label label17;
        private System.Windows.Forms.ComboBox comboBoxYil;
        private System.Windows.Forms.Label lblTL;
        private System.Windows.Forms.ComboBox comboBoxAy;
        private System.Windows.Forms.Button btnKaydet;
        private System.Windows.Forms.Label label15;
        private System.Windows.Forms.TextBox textBoxTutari;
        private System.Windows.Forms.Label label13;
        private System.Windows.Forms.Label label12;
        private System.Windows.Forms.TextBox textBoxAciklama;
    }
}
