using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class MalzemeInsert : Form
    {
        public MalzemeInsert(DepoModulu depoModulu, Malzeme malzeme) { }
    }
}
