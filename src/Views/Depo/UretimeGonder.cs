using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    public partial class UretimeGonder : Form
    {
        private DepoModulu senderPage;
        /// <summary>
        /// Null when the form is opened from the top menu; the material is then chosen in the
        /// form.
        /// </summary>
        private Malzeme malzeme;
        ErrorProvider errorProvider = new ErrorProvider();

        public UretimeGonder(DepoModulu sender, Malzeme malzeme)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.senderPage = sender;
            this.malzeme = malzeme;
        }

        private void UretimeGonder_Load(object sender, EventArgs e)
        {
            textBoxMiktari.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;
            comboBoxMalzeme.Items.AddRange(senderPage.IListMalzeme.ToArray());

            if (malzeme != null)
            {
                comboBoxMalzeme.SelectedItem = malzeme;
                comboBoxMalzeme.Enabled = false;
                textBoxFirma.Select();
            }
        }

        private void comboBoxMalzeme_SelectedIndexChanged(object sender, EventArgs e)
        {
            lblBirimi.Text = (comboBoxMalzeme.SelectedItem as Malzeme)?.MiktarBirimi;
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            if (comboBoxMalzeme.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, comboBoxMalzeme, "Lütfen Bir Malzeme Seçiniz", ErrorIconAlignment.MiddleRight);
                return;
            }
            if (textBoxMiktari.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMiktari, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;
            var secilenMalzeme = (Malzeme)comboBoxMalzeme.SelectedItem;
            try
            {
                // An exit carries the material's current unit price.
                var reqparm = new NameValueCollection
                {
                    { "request", "StokTakibiInsert" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "malzemeId", secilenMalzeme.Id.ToString() },
                    { "kayitTuru", "Çıkış" },
                    { "firma", textBoxFirma.Text },
                    { "faturaTarihi", dateTimePickerTarih.Value.ToShortDateString() },
                    { "faturaNo", "" },
                    { "miktari", textBoxMiktari.Text },
                    { "birimFiyati", secilenMalzeme.BirimFiyati.ToString() },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    var stokKaydi = new StokKaydi
                    {
                        Id = response.Id,
                        MalzemeId = secilenMalzeme.Id,
                        KayitTuru = "Çıkış",
                        Firma = reqparm["firma"],
                        FaturaTarihi = reqparm["faturaTarihi"],
                        FaturaNo = "",
                        Miktari = Convert.ToDouble(reqparm["miktari"]),
                        MiktarBirimi = secilenMalzeme.MiktarBirimi,
                        BirimFiyati = secilenMalzeme.BirimFiyati
                    };
                    stokKaydi.ToplamTutari = stokKaydi.Miktari * stokKaydi.BirimFiyati;

                    secilenMalzeme.Miktari -= stokKaydi.Miktari;
                    senderPage.StokKaydiEkle(secilenMalzeme, stokKaydi, StokKaydiTuru.Cikis);

                    ControlHelpers.SendNotification(this, "Gönderildi");
                    new TimerFormKapatma(this);
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Üretime Gönderilemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
            this.Cursor = Cursors.Default;
        }
    }
}
