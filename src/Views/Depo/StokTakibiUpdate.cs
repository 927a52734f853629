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
    public partial class StokTakibiUpdate : Form
    {
        private DepoModulu senderPage;
        private StokKaydi stokKaydi;
        ErrorProvider errorProvider = new ErrorProvider();

        public StokTakibiUpdate(DepoModulu sender, StokKaydi stokKaydi)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.senderPage = sender;
            this.stokKaydi = stokKaydi;
        }

        private void StokTakibiUpdate_Load(object sender, EventArgs e)
        {
            textBoxMiktari.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;
            textBoxBirimFiyati.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;

            textBoxFirma.Text = stokKaydi.Firma;
            dateTimePickerTarih.Value = Convert.ToDateTime(stokKaydi.FaturaTarihi);
            textBoxMiktari.Text = stokKaydi.Miktari.ToString();
            lblBirimi.Text = stokKaydi.MiktarBirimi;
            textBoxFaturaNo.Text = stokKaydi.FaturaNo;
            textBoxBirimFiyati.Text = stokKaydi.BirimFiyati.ToString();

            if (stokKaydi.KayitTuru == "Giriş")
            {
                this.Text = "Malzeme Girişini Düzenle";
            }
            else
            {
                // An exit has a customer and a date only, as in the Çıkış list.
                this.Text = "Malzeme Çıkışını Düzenle";
                lblFirma.Text = "Müşteri";
                lblFirma.Left = textBoxFirma.Left - lblFirma.Width - 9;
                lblTarih.Text = "Tarih";
                lblTarih.Left = dateTimePickerTarih.Left - lblTarih.Width - 9;
                lblFaturaNo.Visible = false;
                textBoxFaturaNo.Visible = false;
                lblBirimFiyati.Visible = false;
                textBoxBirimFiyati.Visible = false;
                lblTL.Visible = false;
                btnKaydet.Top = textBoxFaturaNo.Top;
                this.ClientSize = new System.Drawing.Size(ClientSize.Width, btnKaydet.Bottom + 30);
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            if (textBoxMiktari.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMiktari, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;
            string birimFiyati = textBoxBirimFiyati.Text == "" ? "0" : textBoxBirimFiyati.Text;
            double miktari = Convert.ToDouble(textBoxMiktari.Text);
            var malzeme = senderPage.IListMalzeme.Single(m => m.Id == stokKaydi.MalzemeId);
            // The old record is undone and the new one applied, as the delete handler undoes a
            // record. With a stock of 100, an entry edited from 30 to 50 gives 120 and an exit
            // edited from 30 to 50 gives 80.
            double depoMiktari = malzeme.Miktari;
            double guncelMiktar = 0;
            if (stokKaydi.KayitTuru == "Giriş") guncelMiktar = depoMiktari - stokKaydi.Miktari + miktari;
            if (stokKaydi.KayitTuru == "Çıkış") guncelMiktar = depoMiktari + stokKaydi.Miktari - miktari;

            try
            {
                var reqparm = new NameValueCollection
                {
                    { "request", "StokTakibiUpdate" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "id", stokKaydi.Id.ToString() },
                    { "malzemeId", stokKaydi.MalzemeId.ToString() },
                    { "firma", textBoxFirma.Text },
                    { "faturaTarihi", dateTimePickerTarih.Value.ToShortDateString() },
                    { "faturaNo", textBoxFaturaNo.Text },
                    { "miktari", textBoxMiktari.Text },
                    { "birimFiyati", birimFiyati },
                    { "depoMiktari", guncelMiktar.ToString() },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    stokKaydi.Firma = reqparm["firma"];
                    stokKaydi.FaturaTarihi = reqparm["faturaTarihi"];
                    stokKaydi.FaturaNo = reqparm["faturaNo"];
                    stokKaydi.Miktari = miktari;
                    stokKaydi.BirimFiyati = Convert.ToDouble(birimFiyati);
                    stokKaydi.ToplamTutari = stokKaydi.Miktari * stokKaydi.BirimFiyati;

                    malzeme.Miktari = guncelMiktar;
                    // The material's unit price is that of its latest entry.
                    if (stokKaydi.KayitTuru == "Giriş" && stokKaydi.Id == senderPage.ListStokTakibi.Where(s => s.MalzemeId == malzeme.Id && s.KayitTuru == "Giriş").Max(s => s.Id))
                        malzeme.BirimFiyati = stokKaydi.BirimFiyati;

                    ControlHelpers.SendNotification(this, "Kaydedildi");
                    new TimerFormKapatma(this);
                    senderPage.dgvDepo.Refresh();
                    senderPage.MalzemeGirisCikisGoster(stokKaydi.MalzemeId);
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Kayıt Düzenlenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
