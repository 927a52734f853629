using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class MalzemeUpdate : Form
    {
        public MalzemeUpdate(Depo.DepoModulu depoModulu, Malzeme malzeme) { }
        public MalzemeUpdate(Uretim.UretimModulu uretimModulu, Makina.Malzeme malzeme) { }
    }
}
