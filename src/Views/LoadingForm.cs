using System.Windows.Forms;

namespace ElneVio.Views
{
    /// <summary>
    /// The small "Yükleniyor" window that LoadingHelper shows while a list loads.
    /// </summary>
    public partial class LoadingForm : Form
    {
        public LoadingForm()
        {
            InitializeComponent();
            pictureBoxLoading.Image = Properties.Resources.giphy;
        }
    }
}
