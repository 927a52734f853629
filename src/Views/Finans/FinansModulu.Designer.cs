namespace ElneVio.Views.Finans
{
    partial class FinansModulu
    {
        /// <summary>
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        #region Windows Form Designer generated code

        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.cBoxAy = new System.Windows.Forms.ComboBox();
            this.cBoxYil = new System.Windows.Forms.ComboBox();
            this.lblDonemSec = new System.Windows.Forms.Label();
            this.lblToplamGider = new System.Windows.Forms.Label();
            this.ustMenu = new System.Windows.Forms.MenuStrip();
            this.ustMenuGiderEkle = new System.Windows.Forms.ToolStripMenuItem();
            this.dgvFinans = new ElneVio.CustomControls.CustomDataGridView();
            this.listViewGiderGecmisKayitlar = new ElneVio.CustomControls.CustomListView();
            this.ustMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinans)).BeginInit();
            this.SuspendLayout();
            // 
            // cBoxAy
            // 
            this.cBoxAy.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cBoxAy.FormattingEnabled = true;
            this.cBoxAy.Location = new System.Drawing.Point(318, 52);
            this.cBoxAy.Name = "cBoxAy";
            this.cBoxAy.Size = new System.Drawing.Size(85, 24);
            this.cBoxAy.TabIndex = 31;
            this.cBoxAy.Visible = false;
            // 
            // cBoxYil
            // 
            this.cBoxYil.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.cBoxYil.FormattingEnabled = true;
            this.cBoxYil.Location = new System.Drawing.Point(409, 52);
            this.cBoxYil.Name = "cBoxYil";
            this.cBoxYil.Size = new System.Drawing.Size(65, 24);
            this.cBoxYil.TabIndex = 32;
            this.cBoxYil.Visible = false;
            // 
            // lblDonemSec
            // 
            this.lblDonemSec.AutoSize = true;
            this.lblDonemSec.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblDonemSec.Location = new System.Drawing.Point(197, 55);
            this.lblDonemSec.Name = "lblDonemSec";
            this.lblDonemSec.Size = new System.Drawing.Size(101, 17);
            this.lblDonemSec.TabIndex = 30;
            this.lblDonemSec.Text = "Dönem Seç >>";
            this.lblDonemSec.Visible = false;
            // 
            // lblToplamGider
            // 
            this.lblToplamGider.AutoSize = true;
            this.lblToplamGider.Font = new System.Drawing.Font("Times New Roman", 14.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblToplamGider.Location = new System.Drawing.Point(336, 448);
            this.lblToplamGider.Name = "lblToplamGider";
            this.lblToplamGider.Size = new System.Drawing.Size(138, 21);
            this.lblToplamGider.TabIndex = 33;
            this.lblToplamGider.Text = "Toplam Harcama";
            this.lblToplamGider.Visible = false;
            // 
            // ustMenu
            // 
            this.ustMenu.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ustMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustMenuGiderEkle});
            this.ustMenu.Location = new System.Drawing.Point(0, 0);
            this.ustMenu.Name = "ustMenu";
            this.ustMenu.Size = new System.Drawing.Size(743, 27);
            this.ustMenu.TabIndex = 34;
            this.ustMenu.Text = "menuStrip1";
            // 
            // ustMenuGiderEkle
            // 
            this.ustMenuGiderEkle.Name = "ustMenuGiderEkle";
            this.ustMenuGiderEkle.Size = new System.Drawing.Size(82, 23);
            this.ustMenuGiderEkle.Text = "Gider Ekle";
            this.ustMenuGiderEkle.Click += new System.EventHandler(this.ustMenuGiderEkle_Click);
            // 
            // dgvFinans
            // 
            this.dgvFinans.AllowUserToAddRows = false;
            this.dgvFinans.AllowUserToDeleteRows = false;
            this.dgvFinans.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvFinans.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvFinans.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvFinans.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvFinans.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvFinans.EnableHeadersVisualStyles = false;
            this.dgvFinans.GridColor = System.Drawing.SystemColors.HotTrack;
            this.dgvFinans.Location = new System.Drawing.Point(12, 127);
            this.dgvFinans.MultiSelect = false;
            this.dgvFinans.Name = "dgvFinans";
            this.dgvFinans.ReadOnly = true;
            this.dgvFinans.RowHeadersVisible = false;
            this.dgvFinans.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvFinans.Size = new System.Drawing.Size(461, 302);
            this.dgvFinans.TabIndex = 0;
            this.dgvFinans.Visible = false;
            this.dgvFinans.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvFinans_ColumnHeaderMouseClick);
            this.dgvFinans.SelectionChanged += new System.EventHandler(this.dgvFinans_SelectionChanged);
            // 
            // listViewGiderGecmisKayitlar
            // 
            this.listViewGiderGecmisKayitlar.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listViewGiderGecmisKayitlar.FullRowSelect = true;
            this.listViewGiderGecmisKayitlar.GridLines = true;
            this.listViewGiderGecmisKayitlar.HideSelection = false;
            this.listViewGiderGecmisKayitlar.Location = new System.Drawing.Point(506, 127);
            this.listViewGiderGecmisKayitlar.MultiSelect = false;
            this.listViewGiderGecmisKayitlar.Name = "customListView1";
            this.listViewGiderGecmisKayitlar.ShowItemToolTips = true;
            this.listViewGiderGecmisKayitlar.Size = new System.Drawing.Size(121, 97);
            this.listViewGiderGecmisKayitlar.TabIndex = 35;
            this.listViewGiderGecmisKayitlar.UseCompatibleStateImageBehavior = false;
            this.listViewGiderGecmisKayitlar.View = System.Windows.Forms.View.Details;
            this.listViewGiderGecmisKayitlar.Visible = false;
            // 
            // FinansModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(743, 490);
            this.Controls.Add(this.listViewGiderGecmisKayitlar);
            this.Controls.Add(this.lblToplamGider);
            this.Controls.Add(this.cBoxAy);
            this.Controls.Add(this.cBoxYil);
            this.Controls.Add(this.lblDonemSec);
            this.Controls.Add(this.dgvFinans);
            this.Controls.Add(this.ustMenu);
            this.MainMenuStrip = this.ustMenu;
            this.Name = "FinansModulu";
            this.Text = "Finans Modülü";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.FinansModulu_Load);
            this.ustMenu.ResumeLayout(false);
            this.ustMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvFinans)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        public ElneVio.CustomControls.CustomDataGridView dgvFinans;
        private System.Windows.Forms.ComboBox cBoxAy;
        private System.Windows.Forms.ComboBox cBoxYil;
        private System.Windows.Forms.Label lblDonemSec;
        private System.Windows.Forms.Label lblToplamGider;
        private System.Windows.Forms.MenuStrip ustMenu;
        private System.Windows.Forms.ToolStripMenuItem ustMenuGiderEkle;
        private CustomControls.CustomListView listViewGiderGecmisKayitlar;
    }
}
