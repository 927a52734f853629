using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class StokTakibiUpdate : Form
    {
        public StokTakibiUpdate(DepoModulu depoModulu, StokKaydi stokKaydi) { }
    }
}
