namespace ElneVio.Views.Uretim
{
    partial class MakinaGroups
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
            this.lstBoxGroups = new System.Windows.Forms.ListBox();
            this.RightMenu = new System.Windows.Forms.ContextMenuStrip(this.components);
            this.RightMenuDelete = new System.Windows.Forms.ToolStripMenuItem();
            this.txtBoxGroup = new System.Windows.Forms.TextBox();
            this.BtnAdd = new System.Windows.Forms.Button();
            this.errorProvider = new System.Windows.Forms.ErrorProvider(this.components);
            this.BtnSave = new System.Windows.Forms.Button();
            this.BtnUp = new System.Windows.Forms.Button();
            this.BtnDown = new System.Windows.Forms.Button();
            this.RightMenuRename = new System.Windows.Forms.ToolStripMenuItem();
            this.BtnRename = new System.Windows.Forms.Button();
            this.BtnCancelRename = new System.Windows.Forms.Button();
            this.RightMenu.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).BeginInit();
            this.SuspendLayout();
            // 
            // lstBoxGroups
            // 
            this.lstBoxGroups.AllowDrop = true;
            this.lstBoxGroups.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left)));
            this.lstBoxGroups.ContextMenuStrip = this.RightMenu;
            this.lstBoxGroups.Font = new System.Drawing.Font("Microsoft Sans Serif", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.lstBoxGroups.FormattingEnabled = true;
            this.lstBoxGroups.ItemHeight = 16;
            this.lstBoxGroups.Location = new System.Drawing.Point(12, 100);
            this.lstBoxGroups.Name = "lstBoxGroups";
            this.lstBoxGroups.Size = new System.Drawing.Size(245, 388);
            this.lstBoxGroups.TabIndex = 0;
            this.lstBoxGroups.SelectedIndexChanged += new System.EventHandler(this.lstBoxGroups_SelectedIndexChanged);
            this.lstBoxGroups.DragDrop += new System.Windows.Forms.DragEventHandler(this.listBox_DragDrop);
            this.lstBoxGroups.DragOver += new System.Windows.Forms.DragEventHandler(this.listBox_DragOver);
            this.lstBoxGroups.MouseDown += new System.Windows.Forms.MouseEventHandler(this.listBox_MouseDown);
            this.lstBoxGroups.MouseMove += new System.Windows.Forms.MouseEventHandler(this.lstBoxGroups_MouseMove);
            // 
            // RightMenu
            // 
            this.RightMenu.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.RightMenuRename,
            this.RightMenuDelete});
            this.RightMenu.Name = "RightMenu";
            this.RightMenu.Size = new System.Drawing.Size(146, 48);
            this.RightMenu.Opening += new System.ComponentModel.CancelEventHandler(this.RightMenu_Opening);
            // 
            // RightMenuDelete
            // 
            this.RightMenuDelete.Name = "RightMenuDelete";
            this.RightMenuDelete.Size = new System.Drawing.Size(145, 22);
            this.RightMenuDelete.Text = "Sil";
            this.RightMenuDelete.Click += new System.EventHandler(this.RightMenuDelete_Click);
            // 
            // txtBoxGroup
            // 
            this.txtBoxGroup.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(162)));
            this.txtBoxGroup.Location = new System.Drawing.Point(12, 11);
            this.txtBoxGroup.MaxLength = 25;
            this.txtBoxGroup.Name = "txtBoxGroup";
            this.txtBoxGroup.Size = new System.Drawing.Size(245, 26);
            this.txtBoxGroup.TabIndex = 1;
            this.txtBoxGroup.TextChanged += new System.EventHandler(this.txtBoxGroup_TextChanged);
            // 
            // BtnAdd
            // 
            this.BtnAdd.Location = new System.Drawing.Point(12, 43);
            this.BtnAdd.Name = "BtnAdd";
            this.BtnAdd.Size = new System.Drawing.Size(245, 36);
            this.BtnAdd.TabIndex = 2;
            this.BtnAdd.Text = "EKLE";
            this.BtnAdd.UseVisualStyleBackColor = true;
            this.BtnAdd.Click += new System.EventHandler(this.BtnEkle_Click);
            // 
            // errorProvider
            // 
            this.errorProvider.ContainerControl = this;
            // 
            // BtnSave
            // 
            this.BtnSave.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.BtnSave.Location = new System.Drawing.Point(67, 503);
            this.BtnSave.Name = "BtnSave";
            this.BtnSave.Size = new System.Drawing.Size(132, 32);
            this.BtnSave.TabIndex = 4;
            this.BtnSave.Text = "KAYDET";
            this.BtnSave.UseVisualStyleBackColor = true;
            this.BtnSave.Click += new System.EventHandler(this.BtnSave_Click);
            // 
            // BtnUp
            // 
            this.BtnUp.Location = new System.Drawing.Point(263, 230);
            this.BtnUp.Name = "BtnUp";
            this.BtnUp.Size = new System.Drawing.Size(50, 50);
            this.BtnUp.TabIndex = 5;
            this.BtnUp.Text = "Yukarı Kaydır";
            this.BtnUp.UseVisualStyleBackColor = true;
            this.BtnUp.Click += new System.EventHandler(this.BtnUp_Click);
            // 
            // BtnDown
            // 
            this.BtnDown.Location = new System.Drawing.Point(263, 286);
            this.BtnDown.Name = "BtnDown";
            this.BtnDown.Size = new System.Drawing.Size(50, 50);
            this.BtnDown.TabIndex = 5;
            this.BtnDown.Text = "Aşağı Kaydır";
            this.BtnDown.UseVisualStyleBackColor = true;
            this.BtnDown.Click += new System.EventHandler(this.BtnDown_Click);
            // 
            // RightMenuRename
            // 
            this.RightMenuRename.Name = "RightMenuRename";
            this.RightMenuRename.Size = new System.Drawing.Size(145, 22);
            this.RightMenuRename.Text = "Adını Değiştir";
            this.RightMenuRename.Click += new System.EventHandler(this.RightMenuRename_Click);
            // 
            // BtnRename
            // 
            this.BtnRename.Location = new System.Drawing.Point(263, 11);
            this.BtnRename.Name = "BtnRename";
            this.BtnRename.Size = new System.Drawing.Size(50, 36);
            this.BtnRename.TabIndex = 2;
            this.BtnRename.Text = "Değiştir";
            this.BtnRename.UseVisualStyleBackColor = true;
            this.BtnRename.Visible = false;
            this.BtnRename.Click += new System.EventHandler(this.BtnRename_Click);
            // 
            // BtnCancelRename
            // 
            this.BtnCancelRename.Location = new System.Drawing.Point(262, 53);
            this.BtnCancelRename.Name = "BtnCancelRename";
            this.BtnCancelRename.Size = new System.Drawing.Size(50, 36);
            this.BtnCancelRename.TabIndex = 2;
            this.BtnCancelRename.Text = "İptal";
            this.BtnCancelRename.UseVisualStyleBackColor = true;
            this.BtnCancelRename.Visible = false;
            this.BtnCancelRename.Click += new System.EventHandler(this.BtnCancelRename_Click);
            // 
            // MakinaGroups
            // 
            this.AcceptButton = this.BtnAdd;
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.ClientSize = new System.Drawing.Size(324, 547);
            this.Controls.Add(this.BtnDown);
            this.Controls.Add(this.BtnUp);
            this.Controls.Add(this.BtnSave);
            this.Controls.Add(this.BtnCancelRename);
            this.Controls.Add(this.BtnRename);
            this.Controls.Add(this.BtnAdd);
            this.Controls.Add(this.txtBoxGroup);
            this.Controls.Add(this.lstBoxGroups);
            this.Name = "MakinaGroups";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "Makina Grupları";
            this.Load += new System.EventHandler(this.MakinaGroups_Load);
            this.RightMenu.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.errorProvider)).EndInit();
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        private System.Windows.Forms.ListBox lstBoxGroups;
        private System.Windows.Forms.TextBox txtBoxGroup;
        private System.Windows.Forms.Button BtnAdd;
        private System.Windows.Forms.ContextMenuStrip RightMenu;
        private System.Windows.Forms.ToolStripMenuItem RightMenuDelete;
        private System.Windows.Forms.ErrorProvider errorProvider;
        private System.Windows.Forms.Button BtnDown;
        private System.Windows.Forms.Button BtnUp;
        private System.Windows.Forms.Button BtnSave;
        private System.Windows.Forms.ToolStripMenuItem RightMenuRename;
        private System.Windows.Forms.Button BtnCancelRename;
        private System.Windows.Forms.Button BtnRename;
    }
}
