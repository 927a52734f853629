using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views
{
    /// <summary>
    /// The program's start: the server checks the user name and password and returns the user
    /// that MenuSayfasi opens with.
    /// </summary>
    public partial class GirisSayfasi : Form
    {
        public Kullanici Kullanici { get; private set; }
        ErrorProvider errorProvider = new ErrorProvider();

        public GirisSayfasi()
        {
            InitializeComponent();
            Icon = Program.Icon;
        }

        private void btnGiris_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (textBoxKullaniciAdi.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxKullaniciAdi);
                return;
            }
            if (textBoxSifre.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxSifre);
                return;
            }

            Cursor = Cursors.AppStarting;
            try
            {
                var response = WebService.GetResponse(new NameValueCollection
                {
                    { "request", "KullaniciGiris" },
                    { "kullaniciAdi", textBoxKullaniciAdi.Text },
                    { "sifre", textBoxSifre.Text },
                    { "keyword", Program.Keyword }
                }, this);
                Cursor = Cursors.Default;
                if (response.State == 1)
                {
                    Kullanici = response.Message.DeserializeObject<Kullanici>();
                    DialogResult = DialogResult.OK;
                }
                else if (response.State == 0)
                {
                    MessageBox.Show("Kullanıcı Adı veya Şifre Yanlış!", "Giriş", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    textBoxSifre.Text = "";
                }
                else
                {
                    MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                }
            }
            catch (WebException)
            {
                Cursor = Cursors.Default;
                MessageBox.Show("İnternete Bağlanılamadı!");
            }
        }
    }
}
