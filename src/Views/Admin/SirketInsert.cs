using ElneVio.Models;
using System.Windows.Forms;

namespace ElneVio.Views.Admin
{
    // GECICI İSKELET: yerine gerçek form yazılacak
    public partial class SirketInsert : Form
    {
        public SirketInsert() { }
    }
}
