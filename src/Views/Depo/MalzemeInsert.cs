using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    public partial class MalzemeInsert : Form
    {
        private DepoModulu senderPage;
        /// <summary>
        /// A blank Malzeme (Id 0) is a new material: DepoInsert gives it its Id before the entry is
        /// sent.
        /// </summary>
        private Malzeme malzeme;
        ErrorProvider errorProvider = new ErrorProvider();

        public MalzemeInsert(DepoModulu sender, Malzeme malzeme)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.senderPage = sender;
            this.malzeme = malzeme;
        }

        private void MalzemeInsert_Load(object sender, EventArgs e)
        {
            textBoxMiktari.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;
            textBoxBirimFiyati.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;

            if (malzeme.Id == 0)
            {
                this.Text = "Yeni Malzeme Girişi";
            }
            else
            {
                this.Text = "Malzeme Girişi Yap";
                textBoxMalzemeAdi.Text = malzeme.Adi;
                textBoxBirimi.Text = malzeme.MiktarBirimi;
                textBoxMalzemeAdi.ReadOnly = true;
                textBoxBirimi.ReadOnly = true;
                textBoxBirimFiyati.Text = malzeme.BirimFiyati.ToString();
                textBoxFirma.Select();
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            if (string.IsNullOrEmpty(textBoxMalzemeAdi.Text.Trim()))
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMalzemeAdi, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }
            if (string.IsNullOrEmpty(textBoxBirimi.Text.Trim()))
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxBirimi, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }
            if (textBoxMiktari.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMiktari, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;
            string birimFiyati = textBoxBirimFiyati.Text == "" ? "0" : textBoxBirimFiyati.Text;

            // A new material is registered first. If its entry then fails, the material stays in
            // the list and the next click only sends the entry.
            if (malzeme.Id != 0 || DepoInsert())
            {
                StokTakibiInsert(textBoxMiktari.Text, birimFiyati);
            }
            this.Cursor = Cursors.Default;
        }

        private bool DepoInsert()
        {
            try
            {
                var reqparm = new NameValueCollection
                {
                    { "request", "DepoInsert" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "adi", textBoxMalzemeAdi.Text.Trim() },
                    { "miktarBirimi", textBoxBirimi.Text.Trim() },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    malzeme.Id = response.Id;
                    malzeme.Adi = reqparm["adi"];
                    malzeme.MiktarBirimi = reqparm["miktarBirimi"];
                    senderPage.IListMalzeme.Add(malzeme);
                    // After a column sort the grid shows its own sorted copy of the list.
                    var gridListesi = senderPage.dgvDepo.DataSource as BindingList<Malzeme>;
                    if (gridListesi != null && gridListesi != senderPage.IListMalzeme) gridListesi.Add(malzeme);
                    senderPage.textBoxAra.AutoCompleteCustomSource.Add(malzeme.Adi);
                    // A new material has no records on the server yet, so its records need no
                    // fetch: the entry below is added to the cache.
                    senderPage.selectedMalzemeIds.Add(malzeme.Id);
                    textBoxMalzemeAdi.ReadOnly = true;
                    textBoxBirimi.ReadOnly = true;
                    return true;
                }
                else if (response.State == 2)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show($"{reqparm["adi"]} daha önceden kaydedildiği için lütfen farklı bir malzeme ismi yazınız.", "Malzeme Adı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                }
            }
            catch (WebException)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("İnternete Bağlanılamadı!");
            }
            return false;
        }

        private void StokTakibiInsert(string miktari, string birimFiyati)
        {
            try
            {
                var reqparm = new NameValueCollection
                {
                    { "request", "StokTakibiInsert" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "malzemeId", malzeme.Id.ToString() },
                    { "kayitTuru", "Giriş" },
                    { "firma", textBoxFirma.Text },
                    { "faturaTarihi", dateTimePickerFaturaTarihi.Value.ToShortDateString() },
                    { "faturaNo", textBoxFaturaNo.Text },
                    { "miktari", miktari },
                    { "birimFiyati", birimFiyati },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    var stokKaydi = new StokKaydi
                    {
                        Id = response.Id,
                        MalzemeId = malzeme.Id,
                        KayitTuru = "Giriş",
                        Firma = reqparm["firma"],
                        FaturaTarihi = reqparm["faturaTarihi"],
                        FaturaNo = reqparm["faturaNo"],
                        Miktari = Convert.ToDouble(miktari),
                        MiktarBirimi = malzeme.MiktarBirimi,
                        BirimFiyati = Convert.ToDouble(birimFiyati)
                    };
                    stokKaydi.ToplamTutari = stokKaydi.Miktari * stokKaydi.BirimFiyati;

                    // An entry raises the stock and sets the material's unit price.
                    malzeme.Miktari += stokKaydi.Miktari;
                    malzeme.BirimFiyati = stokKaydi.BirimFiyati;
                    senderPage.StokKaydiEkle(malzeme, stokKaydi, StokKaydiTuru.Giris);

                    ControlHelpers.SendNotification(this, "Eklendi");
                    new TimerFormKapatma(this);
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Girişi Yapılamadı!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                }
            }
            catch (WebException)
            {
                this.Cursor = Cursors.Default;
                MessageBox.Show("İnternete Bağlanılamadı!");
            }
        }
    }
}
