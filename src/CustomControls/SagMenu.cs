/*
 * A right-click menu holding two items, Düzenle and Sil, in that order. The items have no click
 * handlers here, so they are exposed as public fields for the owner to attach Click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class SagMenu : ContextMenuStrip
    {
        /// <summary>
        /// Public fields so that owners and derived menus such as SagMenuMakinalar can reach the
        /// items.
        /// </summary>
        public ToolStripMenuItem SagMenuUpdate;
        public ToolStripMenuItem SagMenuDelete;

        public SagMenu()
        {
            Font = new Font("Segoe UI", 11.25F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Size = new Size(100, 100);
            // 
            // sagMenuUpdate
            // 
            SagMenuUpdate = new ToolStripMenuItem();
            SagMenuUpdate.Name = "sagMenuUpdate";
            SagMenuUpdate.Size = new Size(100, 24);
            SagMenuUpdate.Text = "Düzenle";
            // 
            // sagMenuDelete
            // 
            this.SagMenuDelete = new ToolStripMenuItem();
            this.SagMenuDelete.Name = "sagMenuDelete";
            this.SagMenuDelete.Size = new Size(100, 24);
            this.SagMenuDelete.Text = "Sil";

            //
            // Context Menu
            //
            Items.AddRange(new ToolStripItem[] {
                SagMenuUpdate,
                SagMenuDelete
            });
        }
    }
}
