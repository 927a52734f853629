using ElneVio.CustomControls;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views.Admin
{
    /// <summary>
    /// Adds a company with its first user, who gets the Yonetici role. The server gives the new
    /// company its expense templates.
    /// </summary>
    public partial class SirketInsert : Form
    {
        ErrorProvider errorProvider = new ErrorProvider();

        public SirketInsert()
        {
            InitializeComponent();
            Icon = Program.Icon;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();
            if (textBoxSirketAdi.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxSirketAdi);
                return;
            }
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
                    { "request", "SirketInsert" },
                    { "sirketAdi", textBoxSirketAdi.Text },
                    { "kullaniciAdi", textBoxKullaniciAdi.Text },
                    { "sifre", textBoxSifre.Text },
                    { "keyword", Program.Keyword }
                }, this);
                if (response.State == 1)
                {
                    ControlHelpers.SendNotification(this, "Eklendi");
                    new TimerFormKapatma(this);
                    Cursor = Cursors.Default;
                }
                else if (response.State == 2)
                {
                    // State 2: the company name or the user name is already taken.
                    Cursor = Cursors.Default;
                    MessageBox.Show($"{textBoxSirketAdi.Text} şirketi veya {textBoxKullaniciAdi.Text} kullanıcısı daha önceden kaydedildiği için lütfen farklı bir isim yazınız.", "Şirket Ekle", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (response.State == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Şirket Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    Cursor = Cursors.Default;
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
