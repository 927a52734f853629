using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Windows.Forms;

namespace ElneVio.Views
{
    /// <summary>
    /// Depo edits a material's name, unit and unit price; Üretim edits the quantity of a machine's
    /// material.
    /// </summary>
    public partial class MalzemeUpdate : Form
    {
        private Depo.DepoModulu depoModulu;
        private Uretim.UretimModulu uretimModulu;
        private Malzeme malzeme;
        ErrorProvider errorProvider = new ErrorProvider();

        public MalzemeUpdate(Depo.DepoModulu depoModulu, Malzeme malzeme)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.depoModulu = depoModulu;
            this.malzeme = malzeme;
        }

        public MalzemeUpdate(Uretim.UretimModulu uretimModulu, Makina.Malzeme malzeme)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.uretimModulu = uretimModulu;
            this.malzeme = malzeme;
        }

        private void MalzemeUpdate_Load(object sender, EventArgs e)
        {
            textBoxMiktari.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;
            textBoxBirimFiyati.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;

            textBoxMalzemeAdi.Text = malzeme.Adi;
            textBoxBirimi.Text = malzeme.MiktarBirimi;
            textBoxMiktari.Text = malzeme.Miktari.ToString();
            textBoxBirimFiyati.Text = malzeme.BirimFiyati.ToString();

            // The stock follows the entries and exits, so Depo leaves the quantity alone; a
            // machine's material takes only its quantity here.
            if (depoModulu != null)
            {
                textBoxMiktari.ReadOnly = true;
            }
            else
            {
                textBoxMalzemeAdi.ReadOnly = true;
                textBoxBirimi.ReadOnly = true;
                textBoxBirimFiyati.ReadOnly = true;
                textBoxMiktari.Select();
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            errorProvider.Clear();

            if (depoModulu != null)
            {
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
            }
            else if (textBoxMiktari.Text == "")
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, textBoxMiktari, "Bu Alan Boş Bırakılamaz", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;
            if (depoModulu != null)
                DepoUpdate(textBoxBirimFiyati.Text == "" ? "0" : textBoxBirimFiyati.Text);
            else
                MakinaMalzemeUpdate(textBoxMiktari.Text);
            this.Cursor = Cursors.Default;
        }

        private void DepoUpdate(string birimFiyati)
        {
            try
            {
                var reqparm = new NameValueCollection
                {
                    { "request", "DepoUpdate" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "id", malzeme.Id.ToString() },
                    { "adi", textBoxMalzemeAdi.Text.Trim() },
                    { "miktarBirimi", textBoxBirimi.Text.Trim() },
                    { "birimFiyati", birimFiyati },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    depoModulu.textBoxAra.AutoCompleteCustomSource.Remove(malzeme.Adi);
                    malzeme.Adi = reqparm["adi"];
                    malzeme.MiktarBirimi = reqparm["miktarBirimi"];
                    malzeme.BirimFiyati = Convert.ToDouble(birimFiyati);
                    depoModulu.textBoxAra.AutoCompleteCustomSource.Add(malzeme.Adi);
                    // The records show the quantity with the material's unit.
                    foreach (var stokKaydi in depoModulu.ListStokTakibi.Where(s => s.MalzemeId == malzeme.Id))
                    {
                        stokKaydi.MiktarBirimi = malzeme.MiktarBirimi;
                    }

                    ControlHelpers.SendNotification(this, "Kaydedildi");
                    new TimerFormKapatma(this);
                    depoModulu.dgvDepo.Refresh();
                    if (depoModulu.dgvDepo.SelectedRows.Count > 0 && depoModulu.dgvDepo.SelectedRows[0].DataBoundItem == malzeme)
                        depoModulu.MalzemeGirisCikisGoster(malzeme.Id);
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 2)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show($"{reqparm["adi"]} daha önceden kaydedildiği için lütfen farklı bir malzeme ismi yazınız.", "Malzeme Adı", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Düzenlenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        private void MakinaMalzemeUpdate(string miktari)
        {
            try
            {
                var reqparm = new NameValueCollection
                {
                    { "request", "MakinaMalzemeUpdate" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "id", malzeme.Id.ToString() },
                    { "miktari", miktari },
                    { "keyword", Program.Keyword }
                };
                var response = WebService.GetResponse(reqparm, this);
                if (response.State == 1)
                {
                    var makinaMalzemesi = (Makina.Malzeme)malzeme;
                    makinaMalzemesi.Miktari = Convert.ToDouble(miktari);
                    uretimModulu.ListViewUpdateMalzeme(makinaMalzemesi);
                    // The machine's cost line is the sum of its cached materials.
                    uretimModulu.MalzemeMaliyetiTutariUpdate(uretimModulu.ListMakina.Single(m => m.Id == makinaMalzemesi.MakinaId), makinaMalzemesi.MaliyetId);

                    ControlHelpers.SendNotification(this, "Kaydedildi");
                    new TimerFormKapatma(this);
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Düzenlenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
