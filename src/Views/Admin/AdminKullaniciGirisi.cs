using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Windows.Forms;

namespace ElneVio.Views.Admin
{
    /// <summary>
    /// The admin picks a company and one of its users, and the program opens a menu as that
    /// user. The new menu sets MenuSayfasi.kullanici, so the forms opened afterwards work for
    /// that user's company.
    /// </summary>
    public partial class AdminKullaniciGirisi : Form
    {
        ErrorProvider errorProvider = new ErrorProvider();

        public AdminKullaniciGirisi()
        {
            InitializeComponent();
            Icon = Program.Icon;
        }

        private void AdminKullaniciGirisi_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            var liste = WebService.RequestGetAll<Sirket.Liste>("SirketlerGetAll", MenuSayfasi.kullanici.SirketId, this, null);
            Cursor = Cursors.Default;
            if (liste == null) return;
            comboBoxSirket.Items.AddRange(liste.Sirketler.ToArray());
        }

        private void comboBoxSirket_SelectedIndexChanged(object sender, EventArgs e)
        {
            comboBoxKullanici.Items.Clear();
            comboBoxKullanici.Text = "";
            Cursor = Cursors.AppStarting;
            var liste = WebService.RequestGetAll<Kullanici.Liste>("KullanicilarGetAll", ((Sirket)comboBoxSirket.SelectedItem).Id, this, null);
            Cursor = Cursors.Default;
            if (liste == null) return;
            comboBoxKullanici.Items.AddRange(liste.Kullanicilar.ToArray());
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (comboBoxSirket.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, comboBoxSirket, "Lütfen Bir Şirket Seçiniz");
                return;
            }
            if (comboBoxKullanici.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, comboBoxKullanici, "Lütfen Bir Kullanıcı Seçiniz");
                return;
            }
            new MenuSayfasi((Kullanici)comboBoxKullanici.SelectedItem).Show();
            Close();
        }
    }
}
