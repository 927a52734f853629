namespace ElneVio.Views.Satis
{
    partial class SatisModulu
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
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle1 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle2 = new System.Windows.Forms.DataGridViewCellStyle();
            System.Windows.Forms.DataGridViewCellStyle dataGridViewCellStyle3 = new System.Windows.Forms.DataGridViewCellStyle();
            this.UstMenu = new System.Windows.Forms.MenuStrip();
            this.UstMenuSiparisler = new System.Windows.Forms.ToolStripMenuItem();
            this.UstMenuMakinaGroup = new System.Windows.Forms.ToolStripMenuItem();
            this.UstMenuMakinaGroupsAll = new System.Windows.Forms.ToolStripMenuItem();
            this.DgvMakinaOzellikleri = new System.Windows.Forms.DataGridView();
            this.Baslik = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.Deger = new System.Windows.Forms.DataGridViewTextBoxColumn();
            this.panelMedia = new System.Windows.Forms.Panel();
            this.customDataGridView1 = new ElneVio.CustomControls.CustomDataGridView();
            this.UstMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMakinaOzellikleri)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.customDataGridView1)).BeginInit();
            this.SuspendLayout();
            // 
            // UstMenu
            // 
            this.UstMenu.Font = new System.Drawing.Font("Segoe UI", 10F);
            this.UstMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UstMenuSiparisler,
            this.UstMenuMakinaGroup});
            this.UstMenu.Location = new System.Drawing.Point(0, 0);
            this.UstMenu.Name = "UstMenu";
            this.UstMenu.Size = new System.Drawing.Size(800, 27);
            this.UstMenu.TabIndex = 1;
            this.UstMenu.Text = "menuStrip1";
            // 
            // UstMenuSiparisler
            // 
            this.UstMenuSiparisler.Name = "UstMenuSiparisler";
            this.UstMenuSiparisler.Size = new System.Drawing.Size(75, 23);
            this.UstMenuSiparisler.Text = "Siparişler";
            // 
            // UstMenuMakinaGroup
            // 
            this.UstMenuMakinaGroup.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.UstMenuMakinaGroupsAll});
            this.UstMenuMakinaGroup.Name = "UstMenuMakinaGroup";
            this.UstMenuMakinaGroup.Size = new System.Drawing.Size(109, 23);
            this.UstMenuMakinaGroup.Text = "Makina Grubu";
            // 
            // UstMenuMakinaGroupsAll
            // 
            this.UstMenuMakinaGroupsAll.Checked = true;
            this.UstMenuMakinaGroupsAll.CheckState = System.Windows.Forms.CheckState.Checked;
            this.UstMenuMakinaGroupsAll.DisplayStyle = System.Windows.Forms.ToolStripItemDisplayStyle.Text;
            this.UstMenuMakinaGroupsAll.Name = "UstMenuMakinaGroupsAll";
            this.UstMenuMakinaGroupsAll.Size = new System.Drawing.Size(155, 24);
            this.UstMenuMakinaGroupsAll.Text = "Tüm Gruplar";
            this.UstMenuMakinaGroupsAll.CheckedChanged += new System.EventHandler(this.GroupToolStripItem_CheckedChanged);
            // 
            // DgvMakinaOzellikleri
            // 
            this.DgvMakinaOzellikleri.AllowUserToAddRows = false;
            this.DgvMakinaOzellikleri.AllowUserToDeleteRows = false;
            this.DgvMakinaOzellikleri.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.DgvMakinaOzellikleri.BackgroundColor = System.Drawing.SystemColors.ButtonFace;
            this.DgvMakinaOzellikleri.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.DgvMakinaOzellikleri.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            this.DgvMakinaOzellikleri.ColumnHeadersVisible = false;
            this.DgvMakinaOzellikleri.Columns.AddRange(new System.Windows.Forms.DataGridViewColumn[] {
            this.Baslik,
            this.Deger});
            dataGridViewCellStyle1.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle1.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle1.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle1.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle1.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle1.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle1.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.DgvMakinaOzellikleri.DefaultCellStyle = dataGridViewCellStyle1;
            this.DgvMakinaOzellikleri.EnableHeadersVisualStyles = false;
            this.DgvMakinaOzellikleri.Location = new System.Drawing.Point(415, 138);
            this.DgvMakinaOzellikleri.Name = "DgvMakinaOzellikleri";
            this.DgvMakinaOzellikleri.ReadOnly = true;
            this.DgvMakinaOzellikleri.RowHeadersWidth = 30;
            this.DgvMakinaOzellikleri.RowTemplate.Height = 25;
            this.DgvMakinaOzellikleri.Size = new System.Drawing.Size(235, 145);
            this.DgvMakinaOzellikleri.TabIndex = 101;
            this.DgvMakinaOzellikleri.Visible = false;
            // 
            // Baslik
            // 
            this.Baslik.HeaderText = "Başlık";
            this.Baslik.Name = "Baslik";
            this.Baslik.ReadOnly = true;
            this.Baslik.Width = 250;
            // 
            // Deger
            // 
            this.Deger.HeaderText = "Değer";
            this.Deger.Name = "Deger";
            this.Deger.ReadOnly = true;
            this.Deger.Width = 200;
            // 
            // panelMedia
            // 
            this.panelMedia.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelMedia.AutoScroll = true;
            this.panelMedia.Location = new System.Drawing.Point(415, 64);
            this.panelMedia.Name = "panelMedia";
            this.panelMedia.Size = new System.Drawing.Size(235, 36);
            this.panelMedia.TabIndex = 102;
            this.panelMedia.Visible = false;
            // 
            // customDataGridView1
            // 
            this.customDataGridView1.AllowUserToAddRows = false;
            this.customDataGridView1.AllowUserToDeleteRows = false;
            this.customDataGridView1.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.customDataGridView1.BackgroundColor = System.Drawing.Color.Gainsboro;
            this.customDataGridView1.ColumnHeadersBorderStyle = System.Windows.Forms.DataGridViewHeaderBorderStyle.Single;
            dataGridViewCellStyle2.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleCenter;
            dataGridViewCellStyle2.BackColor = System.Drawing.SystemColors.ScrollBar;
            dataGridViewCellStyle2.Font = new System.Drawing.Font("Arial", 11.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle2.ForeColor = System.Drawing.Color.Red;
            dataGridViewCellStyle2.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle2.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle2.WrapMode = System.Windows.Forms.DataGridViewTriState.True;
            this.customDataGridView1.ColumnHeadersDefaultCellStyle = dataGridViewCellStyle2;
            this.customDataGridView1.ColumnHeadersHeightSizeMode = System.Windows.Forms.DataGridViewColumnHeadersHeightSizeMode.AutoSize;
            dataGridViewCellStyle3.Alignment = System.Windows.Forms.DataGridViewContentAlignment.MiddleLeft;
            dataGridViewCellStyle3.BackColor = System.Drawing.SystemColors.Window;
            dataGridViewCellStyle3.Font = new System.Drawing.Font("Arial", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            dataGridViewCellStyle3.ForeColor = System.Drawing.SystemColors.ControlText;
            dataGridViewCellStyle3.SelectionBackColor = System.Drawing.SystemColors.Highlight;
            dataGridViewCellStyle3.SelectionForeColor = System.Drawing.SystemColors.HighlightText;
            dataGridViewCellStyle3.WrapMode = System.Windows.Forms.DataGridViewTriState.False;
            this.customDataGridView1.DefaultCellStyle = dataGridViewCellStyle3;
            this.customDataGridView1.EnableHeadersVisualStyles = false;
            this.customDataGridView1.GridColor = System.Drawing.SystemColors.HotTrack;
            this.customDataGridView1.Location = new System.Drawing.Point(37, 248);
            this.customDataGridView1.MultiSelect = false;
            this.customDataGridView1.Name = "customDataGridView1";
            this.customDataGridView1.ReadOnly = true;
            this.customDataGridView1.RowHeadersVisible = false;
            this.customDataGridView1.RowHeadersWidth = 40;
            this.customDataGridView1.SelectionMode = System.Windows.Forms.DataGridViewSelectionMode.FullRowSelect;
            this.customDataGridView1.Size = new System.Drawing.Size(240, 150);
            this.customDataGridView1.TabIndex = 0;
            this.customDataGridView1.Visible = false;
            // 
            // SatisModulu
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(800, 450);
            this.Controls.Add(this.panelMedia);
            this.Controls.Add(this.DgvMakinaOzellikleri);
            this.Controls.Add(this.customDataGridView1);
            this.Controls.Add(this.UstMenu);
            this.MainMenuStrip = this.UstMenu;
            this.Name = "SatisModulu";
            this.Text = "Satış";
            this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
            this.FormClosing += new System.Windows.Forms.FormClosingEventHandler(this.SatisModulu_FormClosing);
            this.Load += new System.EventHandler(this.SatisModulu_Load);
            this.UstMenu.ResumeLayout(false);
            this.UstMenu.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.DgvMakinaOzellikleri)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.customDataGridView1)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();

        }

        #endregion

        private System.Windows.Forms.MenuStrip UstMenu;
        private System.Windows.Forms.ToolStripMenuItem UstMenuSiparisler;
        private System.Windows.Forms.DataGridView DgvMakinaOzellikleri;
        private System.Windows.Forms.DataGridViewTextBoxColumn Baslik;
        private System.Windows.Forms.DataGridViewTextBoxColumn Deger;
        private System.Windows.Forms.Panel panelMedia;
        private System.Windows.Forms.ToolStripMenuItem UstMenuMakinaGroup;
        private System.Windows.Forms.ToolStripMenuItem UstMenuMakinaGroupsAll;
        private ElneVio.CustomControls.CustomDataGridView customDataGridView1;
    }
}
