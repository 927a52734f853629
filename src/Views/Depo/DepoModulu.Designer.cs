namespace ElneVio.Views.Depo
{
    partial class DepoModulu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            this.lblAra = new System.Windows.Forms.Label();
            this.textBoxAra = new System.Windows.Forms.TextBox();
            this.sagMenuDepo = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.sagMenuDepoInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.sagMenuDepoUretimeGonder = new System.Windows.Forms.ToolStripMenuItem();
            this.sagMenuDepoUpdate = new System.Windows.Forms.ToolStripMenuItem();
            this.sagMenuDepoDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.ustMenu = new System.Windows.Forms.MenuStrip();
            this.ustMenuKayitliMalzemeler = new System.Windows.Forms.ToolStripMenuItem();
            this.ustMenuMalzemeInsert = new System.Windows.Forms.ToolStripMenuItem();
            this.ustMenuEksikMalzemeler = new System.Windows.Forms.ToolStripMenuItem();
            this.ustMenuUretimeMalzemeGonder = new System.Windows.Forms.ToolStripMenuItem();
            this.tabControlDepo = new System.Windows.Forms.TabControl();
            this.tabPageKayitliMalzemeler = new System.Windows.Forms.TabPage();
            this.listViewMalzemeGiris = new System.Windows.Forms.ListView();
            this.SagMenuStokTakibi = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.SagMenuStokTakibiDuzenle = new System.Windows.Forms.ToolStripMenuItem();
            this.SagMenuStokTakibiSil = new System.Windows.Forms.ToolStripMenuItem();
            this.listViewMalzemeCikis = new System.Windows.Forms.ListView();
            this.dgvDepo = new ElneVio.CustomControls.CustomDataGridView();
            this.tabPageEksikMalzemeler = new System.Windows.Forms.TabPage();
            this.sagMenuDepo.SuspendLayout();
            this.ustMenu.SuspendLayout();
            this.tabControlDepo.SuspendLayout();
            this.tabPageKayitliMalzemeler.SuspendLayout();
            this.SagMenuStokTakibi.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepo)).BeginInit();
            this.SuspendLayout();
            // 
            // lblAra
            // 
            this.lblAra.AutoSize = true;
            this.lblAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lblAra.Location = new System.Drawing.Point(26, 19);
            this.lblAra.Name = "lblAra";
            this.lblAra.Size = new System.Drawing.Size(117, 20);
            this.lblAra.TabIndex = 23;
            this.lblAra.Text = "Depoda Ara >>";
            this.lblAra.Visible = false;
            // 
            // textBoxAra
            // 
            this.textBoxAra.AutoCompleteMode = System.Windows.Forms.AutoCompleteMode.Suggest;
            this.textBoxAra.AutoCompleteSource = System.Windows.Forms.AutoCompleteSource.CustomSource;
            this.textBoxAra.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.textBoxAra.HideSelection = false;
            this.textBoxAra.Location = new System.Drawing.Point(144, 16);
            this.textBoxAra.Name = "textBoxAra";
            this.textBoxAra.Size = new System.Drawing.Size(220, 26);
            this.textBoxAra.TabIndex = 22;
            this.textBoxAra.Visible = false;
            this.textBoxAra.TextChanged += new System.EventHandler(this.textBoxAra_TextChanged);
            // 
            // sagMenuDepo
            // 
            this.sagMenuDepo.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.sagMenuDepo.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.sagMenuDepoInsert,
            this.sagMenuDepoUretimeGonder,
            this.sagMenuDepoUpdate,
            this.sagMenuDepoDelete});
            this.sagMenuDepo.Name = "SagMenuDepo";
            this.sagMenuDepo.Size = new System.Drawing.Size(205, 122);
            // 
            // sagMenuDepoInsert
            // 
            this.sagMenuDepoInsert.Name = "sagMenuDepoInsert";
            this.sagMenuDepoInsert.Size = new System.Drawing.Size(204, 24);
            this.sagMenuDepoInsert.Text = "Malzeme Girişi Yap";
            this.sagMenuDepoInsert.Click += new System.EventHandler(this.sagMenuDepoInsert_Click);
            // 
            // sagMenuDepoUretimeGonder
            // 
            this.sagMenuDepoUretimeGonder.Name = "sagMenuDepoUretimeGonder";
            this.sagMenuDepoUretimeGonder.Size = new System.Drawing.Size(204, 24);
            this.sagMenuDepoUretimeGonder.Text = "Üretime Gönder";
            this.sagMenuDepoUretimeGonder.Click += new System.EventHandler(this.sagMenuDepoUretimeGonder_Click);
            // 
            // sagMenuDepoUpdate
            // 
            this.sagMenuDepoUpdate.Name = "sagMenuDepoUpdate";
            this.sagMenuDepoUpdate.Size = new System.Drawing.Size(204, 24);
            this.sagMenuDepoUpdate.Text = "Düzenle";
            this.sagMenuDepoUpdate.Click += new System.EventHandler(this.sagMenuDepoUpdate_Click);
            // 
            // sagMenuDepoDelete
            // 
            this.sagMenuDepoDelete.Name = "sagMenuDepoDelete";
            this.sagMenuDepoDelete.Size = new System.Drawing.Size(204, 24);
            this.sagMenuDepoDelete.Text = "Sil";
            this.sagMenuDepoDelete.Click += new System.EventHandler(this.sagMenuDepoDelete_Click);
            // 
            // ustMenu
            // 
            this.ustMenu.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.ustMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.ustMenuKayitliMalzemeler,
            this.ustMenuMalzemeInsert,
            this.ustMenuEksikMalzemeler,
            this.ustMenuUretimeMalzemeGonder});
            this.ustMenu.Location = new System.Drawing.Point(0, 0);
            this.ustMenu.Name = "ustMenu";
            this.ustMenu.Size = new System.Drawing.Size(1075, 27);
            this.ustMenu.TabIndex = 25;
            this.ustMenu.Text = "menuStrip1";
            // 
            // ustMenuKayitliMalzemeler
            // 
            this.ustMenuKayitliMalzemeler.Name = "ustMenuKayitliMalzemeler";
            this.ustMenuKayitliMalzemeler.Size = new System.Drawing.Size(131, 23);
            this.ustMenuKayitliMalzemeler.Text = "Kayıtlı Malzemeler";
            this.ustMenuKayitliMalzemeler.Click += new System.EventHandler(this.ustMenuKayitliMalzemeler_Click);
            // 
            // ustMenuMalzemeInsert
            // 
            this.ustMenuMalzemeInsert.Name = "ustMenuMalzemeInsert";
            this.ustMenuMalzemeInsert.ShortcutKeyDisplayString = "";
            this.ustMenuMalzemeInsert.ShortcutKeys = ((System.Windows.Forms.Keys)((System.Windows.Forms.Keys.Control | System.Windows.Forms.Keys.Y)));
            this.ustMenuMalzemeInsert.Size = new System.Drawing.Size(139, 23);
            this.ustMenuMalzemeInsert.Text = "Yeni Malzeme Girişi";
            this.ustMenuMalzemeInsert.Click += new System.EventHandler(this.ustMenuMalzemeInsert_Click);
            // 
            // ustMenuEksikMalzemeler
            // 
            this.ustMenuEksikMalzemeler.Name = "ustMenuEksikMalzemeler";
            this.ustMenuEksikMalzemeler.Size = new System.Drawing.Size(125, 23);
            this.ustMenuEksikMalzemeler.Text = "Eksik Malzemeler";
            this.ustMenuEksikMalzemeler.Visible = false;
            // 
            // ustMenuUretimeMalzemeGonder
            // 
            this.ustMenuUretimeMalzemeGonder.Name = "ustMenuUretimeMalzemeGonder";
            this.ustMenuUretimeMalzemeGonder.Size = new System.Drawing.Size(179, 23);
            this.ustMenuUretimeMalzemeGonder.Text = "Üretime Malzeme Gönder";
            this.ustMenuUretimeMalzemeGonder.Click += new System.EventHandler(this.ustMenuUretimeMalzemeGonder_Click);
            // 
            // tabControlDepo
            // 
            this.tabControlDepo.Controls.Add(this.tabPageKayitliMalzemeler);
            this.tabControlDepo.Controls.Add(this.tabPageEksikMalzemeler);
            this.tabControlDepo.Dock = System.Windows.Forms.DockStyle.Fill;
            this.tabControlDepo.Location = new System.Drawing.Point(0, 27);
            this.tabControlDepo.Name = "tabControlDepo";
            this.tabControlDepo.SelectedIndex = 0;
            this.tabControlDepo.Size = new System.Drawing.Size(1075, 465);
            this.tabControlDepo.TabIndex = 26;
            // 
            // tabPageKayitliMalzemeler
            // 
            this.tabPageKayitliMalzemeler.Controls.Add(this.listViewMalzemeGiris);
            this.tabPageKayitliMalzemeler.Controls.Add(this.listViewMalzemeCikis);
            this.tabPageKayitliMalzemeler.Controls.Add(this.lblAra);
            this.tabPageKayitliMalzemeler.Controls.Add(this.textBoxAra);
            this.tabPageKayitliMalzemeler.Controls.Add(this.dgvDepo);
            this.tabPageKayitliMalzemeler.Location = new System.Drawing.Point(4, 22);
            this.tabPageKayitliMalzemeler.Name = "tabPageKayitliMalzemeler";
            this.tabPageKayitliMalzemeler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageKayitliMalzemeler.Size = new System.Drawing.Size(1067, 439);
            this.tabPageKayitliMalzemeler.TabIndex = 0;
            this.tabPageKayitliMalzemeler.Text = "Kayıtlı Malzemeler";
            this.tabPageKayitliMalzemeler.UseVisualStyleBackColor = true;
            // 
            // listViewMalzemeGiris
            // 
            this.listViewMalzemeGiris.Activation = System.Windows.Forms.ItemActivation.OneClick;
            this.listViewMalzemeGiris.ContextMenuStrip = this.SagMenuStokTakibi;
            this.listViewMalzemeGiris.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listViewMalzemeGiris.FullRowSelect = true;
            this.listViewMalzemeGiris.GridLines = true;
            this.listViewMalzemeGiris.HideSelection = false;
            this.listViewMalzemeGiris.HoverSelection = true;
            this.listViewMalzemeGiris.Location = new System.Drawing.Point(538, 61);
            this.listViewMalzemeGiris.MultiSelect = false;
            this.listViewMalzemeGiris.Name = "listViewMalzemeGiris";
            this.listViewMalzemeGiris.Size = new System.Drawing.Size(250, 77);
            this.listViewMalzemeGiris.TabIndex = 76;
            this.listViewMalzemeGiris.UseCompatibleStateImageBehavior = false;
            this.listViewMalzemeGiris.View = System.Windows.Forms.View.Details;
            this.listViewMalzemeGiris.Visible = false;
            // 
            // SagMenuStokTakibi
            // 
            this.SagMenuStokTakibi.Font = new System.Drawing.Font("Segoe UI", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.SagMenuStokTakibi.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.SagMenuStokTakibiDuzenle,
            this.SagMenuStokTakibiSil});
            this.SagMenuStokTakibi.Name = "SagMenuDepo";
            this.SagMenuStokTakibi.Size = new System.Drawing.Size(133, 52);
            // 
            // SagMenuStokTakibiDuzenle
            // 
            this.SagMenuStokTakibiDuzenle.Name = "SagMenuStokTakibiDuzenle";
            this.SagMenuStokTakibiDuzenle.Size = new System.Drawing.Size(132, 24);
            this.SagMenuStokTakibiDuzenle.Text = "Düzenle";
            this.SagMenuStokTakibiDuzenle.Click += new System.EventHandler(this.SagMenuStokTakibiDuzenle_Click);
            // 
            // SagMenuStokTakibiSil
            // 
            this.SagMenuStokTakibiSil.Name = "SagMenuStokTakibiSil";
            this.SagMenuStokTakibiSil.Size = new System.Drawing.Size(132, 24);
            this.SagMenuStokTakibiSil.Text = "Sil";
            this.SagMenuStokTakibiSil.Click += new System.EventHandler(this.SagMenuStokTakibiSil_Click);
            // 
            // listViewMalzemeCikis
            // 
            this.listViewMalzemeCikis.ContextMenuStrip = this.SagMenuStokTakibi;
            this.listViewMalzemeCikis.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.listViewMalzemeCikis.FullRowSelect = true;
            this.listViewMalzemeCikis.GridLines = true;
            this.listViewMalzemeCikis.HideSelection = false;
            this.listViewMalzemeCikis.HoverSelection = true;
            this.listViewMalzemeCikis.Location = new System.Drawing.Point(812, 61);
            this.listViewMalzemeCikis.MultiSelect = false;
            this.listViewMalzemeCikis.Name = "listViewMalzemeCikis";
            this.listViewMalzemeCikis.Size = new System.Drawing.Size(219, 74);
            this.listViewMalzemeCikis.TabIndex = 77;
            this.listViewMalzemeCikis.UseCompatibleStateImageBehavior = false;
            this.listViewMalzemeCikis.View = System.Windows.Forms.View.Details;
            this.listViewMalzemeCikis.Visible = false;
            // 
            // dgvDepo
            // 
            this.dgvDepo.AllowUserToAddRows = false;
            this.dgvDepo.AllowUserToDeleteRows = false;
            this.dgvDepo.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.dgvDepo.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.dgvDepo.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle1;
            this.dgvDepo.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.dgvDepo.ContextMenuStrip = this.sagMenuDepo;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.dgvDepo.DefaultCellStyle = dataGridViewCellStyle2;
            this.dgvDepo.EnableHeadersVisualStyles = false;
            this.dgvDepo.GridColor = System.Drawing.SystemColors.HotTrack;
            this.dgvDepo.Location = new System.Drawing.Point(30, 61);
            this.dgvDepo.MultiSelect = false;
            this.dgvDepo.Name = "dgvDepo";
            this.dgvDepo.ReadOnly = true;
            this.dgvDepo.RowHeadersVisible = false;
            this.dgvDepo.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.dgvDepo.Size = new System.Drawing.Size(340, 110);
            this.dgvDepo.TabIndex = 24;
            this.dgvDepo.Visible = false;
            this.dgvDepo.ColumnHeaderMouseClick += new System.Windows.Forms.DataGridViewCellMouseEventHandler(this.dgvDepo_ColumnHeaderMouseClick);
            this.dgvDepo.SelectionChanged += new System.EventHandler(this.dgvDepo_SelectionChanged);
            // 
            // tabPageEksikMalzemeler
            // 
            this.tabPageEksikMalzemeler.Location = new System.Drawing.Point(4, 22);
            this.tabPageEksikMalzemeler.Name = "tabPageEksikMalzemeler";
            this.tabPageEksikMalzemeler.Padding = new System.Windows.Forms.Padding(3);
            this.tabPageEksikMalzemeler.Size = new System.Drawing.Size(1067, 439);
            this.tabPageEksikMalzemeler.TabIndex = 1;
            this.tabPageEksikMalzemeler.Text = "EksikMalzemeler";
            this.tabPageEksikMalzemeler.UseVisualStyleBackColor = true;
            // 
            // DepoModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(1075, 492);
            this.Controls.Add(this.tabControlDepo);
            this.Controls.Add(this.ustMenu);
            this.MainMenuStrip = this.ustMenu;
            this.Name = "DepoModulu";
            this.Text = "Depo";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.Load += new System.EventHandler(this.DepoModulu_Load);
            this.sagMenuDepo.ResumeLayout(false);
            this.ustMenu.ResumeLayout(false);
            this.ustMenu.PerformLayout();
            this.tabControlDepo.ResumeLayout(false);
            this.tabPageKayitliMalzemeler.ResumeLayout(false);
            this.tabPageKayitliMalzemeler.PerformLayout();
            this.SagMenuStokTakibi.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.dgvDepo)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.Label lblAra;
        public System.Windows.Forms.TextBox textBoxAra;
        private System.Windows.Forms.ContextMenuStrip sagMenuDepo;
        private System.Windows.Forms.ToolStripMenuItem sagMenuDepoInsert;
        private System.Windows.Forms.ToolStripMenuItem sagMenuDepoUretimeGonder;
        private System.Windows.Forms.ToolStripMenuItem sagMenuDepoUpdate;
        private System.Windows.Forms.ToolStripMenuItem sagMenuDepoDelete;
        public ElneVio.CustomControls.CustomDataGridView dgvDepo;
        private System.Windows.Forms.MenuStrip ustMenu;
        private System.Windows.Forms.ToolStripMenuItem ustMenuKayitliMalzemeler;
        private System.Windows.Forms.ToolStripMenuItem ustMenuEksikMalzemeler;
        private System.Windows.Forms.TabControl tabControlDepo;
        private System.Windows.Forms.TabPage tabPageKayitliMalzemeler;
        private System.Windows.Forms.TabPage tabPageEksikMalzemeler;
        private System.Windows.Forms.ToolStripMenuItem ustMenuMalzemeInsert;
        private System.Windows.Forms.ToolStripMenuItem ustMenuUretimeMalzemeGonder;
        private System.Windows.Forms.ListView listViewMalzemeGiris;
        private System.Windows.Forms.ListView listViewMalzemeCikis;
        private System.Windows.Forms.ContextMenuStrip SagMenuStokTakibi;
        private System.Windows.Forms.ToolStripMenuItem SagMenuStokTakibiDuzenle;
        private System.Windows.Forms.ToolStripMenuItem SagMenuStokTakibiSil;
    }
}
