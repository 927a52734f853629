using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views.Yonetim
{
    /// <summary>
    /// The company's users with their roles. The Yonetici adds users with any role except Admin
    /// and deletes them from the grid's right-click menu.
    /// </summary>
    public partial class KullaniciModulu : Form
    {
        BindingList<Kullanici> IListKullanici;
        ErrorProvider errorProvider = new ErrorProvider();

        public KullaniciModulu()
        {
            InitializeComponent();
            Icon = Program.Icon;
        }

        private void KullaniciModulu_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            // Admin is left out: only the admin panel's own user holds it.
            comboBoxGirisYetkisi.Items.AddRange(Enum.GetValues(typeof(GirisYetkisi)).Cast<GirisYetkisi>().Where(y => y != GirisYetkisi.Admin).Cast<object>().ToArray());
            new LabelDGVBaslik(dgvKullanicilar, "Kullanıcılar", Color.Navy, 18);
            KullanicilarLoad();
            Cursor = Cursors.Default;
        }

        private void KullanicilarLoad()
        {
            var liste = WebService.RequestGetAll<Kullanici.Liste>("KullanicilarGetAll", MenuSayfasi.kullanici.SirketId, this, null);
            if (liste == null) return;
            IListKullanici = new BindingList<Kullanici>(liste.Kullanicilar);
            dgvKullanicilar.DataSource = IListKullanici;
            dgvKullanicilar.Columns["Id"].HeaderText = "Kullanıcı No";
            dgvKullanicilar.Columns["Id"].Width = 90;
            dgvKullanicilar.Columns["Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvKullanicilar.Columns["SirketId"].Visible = false;
            dgvKullanicilar.Columns["KullaniciAdi"].HeaderText = "Kullanıcı Adı";
            dgvKullanicilar.Columns["KullaniciAdi"].Width = 180;
            dgvKullanicilar.Columns["GirisYetkisi"].Visible = false;
            dgvKullanicilar.Columns["GirisYetkisiString"].HeaderText = "Giriş Yetkisi";
            dgvKullanicilar.Columns["GirisYetkisiString"].Width = 140;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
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
            if (comboBoxGirisYetkisi.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, comboBoxGirisYetkisi, "Lütfen Bir Giriş Yetkisi Seçiniz");
                return;
            }

            Cursor = Cursors.AppStarting;
            try
            {
                var response = WebService.GetResponse(new NameValueCollection
                {
                    { "request", "KullaniciInsert" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "kullaniciAdi", textBoxKullaniciAdi.Text },
                    { "sifre", textBoxSifre.Text },
                    { "girisYetkisi", ((int)(GirisYetkisi)comboBoxGirisYetkisi.SelectedItem).ToString() },
                    { "keyword", Program.Keyword }
                }, this);
                if (response.State == 1)
                {
                    // The list is read again so the new user shows with the role name the server
                    // gives.
                    KullanicilarLoad();
                    ControlHelpers.SendNotification(this, "Eklendi");
                    textBoxKullaniciAdi.Text = "";
                    textBoxSifre.Text = "";
                    Cursor = Cursors.Default;
                }
                else if (response.State == 2)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show($"{textBoxKullaniciAdi.Text} daha önceden kaydedildiği için lütfen farklı bir kullanıcı adı yazınız.", "Kullanıcı Adı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (response.State == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Kullanıcı Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        private void sagMenuKullaniciDelete_Click(object sender, EventArgs e)
        {
            var selectedKullanici = (Kullanici)dgvKullanicilar.SelectedRows[0].DataBoundItem;
            if (MessageBox.Show(selectedKullanici.KullaniciAdi + " İsimli Kullanıcıyı Silmek İstediğinize Emin Misiniz?", "Kullanıcı Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor = Cursors.AppStarting;
                try
                {
                    var reqparm = new NameValueCollection { { "request", "KullaniciDelete" }, { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() }, { "id", selectedKullanici.Id.ToString() }, { "keyword", Program.Keyword } };
                    var response = WebService.GetResponse(reqparm, this);
                    if (response.State == 1)
                    {
                        IListKullanici.Remove(selectedKullanici);
                        ControlHelpers.SendNotification(this, "Silindi");
                        Cursor = Cursors.Default;
                    }
                    else if (response.State == 0)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("Kullanıcı Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
}
