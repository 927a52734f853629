/*
 * Extends the edit/delete right-click menu with items for machine operations, exposed as public
 * fields so the owner can wire their Click handlers.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class SagMenuMakinalar : SagMenu
    {
        /// <summary>
        /// Each item is built the same way as the base items: a name, a size of 100×24 and a
        /// Turkish caption.
        /// </summary>
        public ToolStripMenuItem SagMenuDepodanMalzemeEkle;
        public ToolStripMenuItem SagMenuTutarUpdate;
        public ToolStripMenuItem SagMenuMove;
        public ToolStripMenuItem SagMenuAddMakina;
        public ToolStripMenuItem SagMenuRename;

        /// <summary>
        /// The base SagMenu constructor runs before this body, so the final order is Düzenle, Sil,
        /// Depodan Malzeme Ekle, Taşı, Makina Ekle, Adını Değiştir, following the AddRange list
        /// below.
        /// </summary>
        public SagMenuMakinalar()
        {
            SagMenuDepodanMalzemeEkle = new ToolStripMenuItem();
            SagMenuDepodanMalzemeEkle.Name = "sagMenuDepodanMalzemeEkle";
            SagMenuDepodanMalzemeEkle.Size = new Size(100, 24);
            SagMenuDepodanMalzemeEkle.Text = "Depodan Malzeme Ekle";
            //
            // sagMenuTutarUpdate
            // 
            SagMenuTutarUpdate = new ToolStripMenuItem();
            SagMenuTutarUpdate.Name = "SagMenuTutarUpdate";
            SagMenuTutarUpdate.Size = new Size(100, 24);
            SagMenuTutarUpdate.Text = "Tutarı Güncelle";
            //
            // sagMenuMove
            // 
            this.SagMenuMove = new ToolStripMenuItem();
            this.SagMenuMove.Name = "sagMenuMove";
            this.SagMenuMove.Size = new Size(100, 24);
            this.SagMenuMove.Text = "Taşı";
            //
            // sagMenuAddMakina
            // 
            this.SagMenuAddMakina = new ToolStripMenuItem();
            this.SagMenuAddMakina.Name = "sagMenuAddMakina";
            this.SagMenuAddMakina.Size = new Size(100, 24);
            this.SagMenuAddMakina.Text = "Makina Ekle";
            //
            // sagMenuRename
            // 
            this.SagMenuRename = new ToolStripMenuItem();
            this.SagMenuRename.Name = "sagMenuRename";
            this.SagMenuRename.Size = new Size(100, 24);
            this.SagMenuRename.Text = "Adını Değiştir";
            //
            // SagMenu
            //
            this.Items.AddRange(new ToolStripItem[] {
                SagMenuDepodanMalzemeEkle,
                SagMenuMove,                
                SagMenuAddMakina,
                SagMenuRename
            });
        }


    }
}
