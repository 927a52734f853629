using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views.Yonetim
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class KullaniciModulu : Form
    {
        public KullaniciModulu() { }
    }
}
