using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class UretimeGonder : Form
    {
        public UretimeGonder(DepoModulu depoModulu, Malzeme malzeme) { }
    }
}
