/*
 * A Windows Forms dialog that creates or edits an expense record through the web service and
 * mirrors the outcome into the parent FinansModulu's in-memory ListAllGider. The constructor
 * stores the mode, the parent and an optional record to edit. Load fills the expense combo with
 * template entries, whose Aciklamasi is "Default" and Donemi is "1", and also fills the month and
 * year combos, then prefills the fields in Update mode. Saving checks that an expense is chosen,
 * builds the period string and hands off to Insert or Update. Each of these posts a
 * NameValueCollection and, on state 1, patches the parent list in place. Insert can pass on to
 * Update when the server reports a duplicate, and it reuses giderUpdate to do so.
 */
using System;
using System.Windows.Forms;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Models.Enums;

namespace ElneVio.Views.Finans
{
    public partial class FinansInsert : Form
    {
        private Islem islem;
        private FinansModulu senderPage;
        /// <summary>
        /// The record being edited. It is null on a plain insert unless Insert assigns it after a
        /// duplicate response.
        /// </summary>
        private Gider giderUpdate;
        ErrorProvider errorProvider = new ErrorProvider();

        public FinansInsert(FinansModulu sender, Islem islem, Gider giderUpdate = null)
        {
            InitializeComponent();
            this.Icon = Program.Icon;
            this.islem = islem;
            this.senderPage = sender;
            this.giderUpdate = giderUpdate;
        }

        private void FinansInsert_Load(object sender, EventArgs e)
        {
            textBoxTutari.KeyPress += ControlEvents.textBox_VirgulluSayiGirisi_KeyPress;
            // Only template entries are offered, so the selected Gider supplies the name, type,
            // cost key and TutaraEkle flag that Insert sends.
            comboBoxGiderAdi.Items.AddRange(senderPage.ListAllGider.Where(g => g.Aciklamasi == "Default" && g.Donemi == "1").ToArray());
            OtherHelpers.AyYilEkle(comboBoxAy, comboBoxYil);

            switch (islem)
            {
                case Islem.Insert:
                    this.Text = "Gider Ekle";
                    break;
                case Islem.Update:
                    this.Text = "Gideri Düzenle";
                    // Single needs exactly one template with the edited record's name, and it
                    // throws otherwise. The dropdown holds the same instances, so selecting by
                    // reference works.
                    comboBoxGiderAdi.SelectedItem = senderPage.ListAllGider.Single(g => g.Adi == giderUpdate.Adi && g.Aciklamasi == "Default" && g.Donemi == "1");
                    textBoxTutari.Text = giderUpdate.Tutari.ToString();
                    // The helpers split Donemi into month and year, which mirrors the "month year"
                    // string that btnKaydet_Click builds.
                    comboBoxAy.SelectedItem = OtherHelpers.GetAy(giderUpdate.Donemi);
                    comboBoxYil.SelectedItem = OtherHelpers.GetYil(giderUpdate.Donemi);
                    textBoxAciklama.Text = giderUpdate.Aciklamasi;
                    break;
            }
        }

        private void btnKaydet_Click(object sender, EventArgs e)
        {
            // Clearing first removes a warning left from an earlier click, so only the current
            // problem is marked.
            errorProvider.Clear();

            if (comboBoxGiderAdi.SelectedItem == null)
            {
                ControlHelpers.ErrorProviderGoster(errorProvider, comboBoxGiderAdi, "Lütfen Bir Gider Seçiniz", ErrorIconAlignment.MiddleRight);
                return;
            }

            this.Cursor = Cursors.AppStarting;
            string tutar = textBoxTutari.Text == "" ? "0" : textBoxTutari.Text;
            // The selected month and year items are joined by one space. Insert and Update compare
            // this string with senderPage.Donem.
            string donem = comboBoxAy.SelectedItem.ToString() + " " + comboBoxYil.SelectedItem.ToString();

            switch (islem)
            {
                case Islem.Insert:
                    Insert(tutar, donem);
                    break;
                case Islem.Update:
                    Update(tutar, donem);
                    break;
            }
            this.Cursor = Cursors.Default;
        }

        private void Insert(string tutar, string donem)
        {
            using (WebClient wb = new WebClient())
            {
                try
                {
                    // maliyetUpdate becomes true when no non-template entry shares the template's
                    // MakinaMaliyeti. It also becomes true when the template's Tarihi is not older
                    // than the newest such entry. For example, if the newest entry is dated the
                    // 10th, a template dated the 12th gives true and one dated the 8th gives
                    // false.
                    bool maliyetUpdate = false;
                    Gider gider = (Gider)comboBoxGiderAdi.SelectedItem;

                    var sonMaliyet = senderPage.ListAllGider.Where(g => g.MakinaMaliyeti == gider.MakinaMaliyeti && g.Aciklamasi != "Default").ToList();
                    if (sonMaliyet == null || sonMaliyet.Count() == 0)
                    {
                        maliyetUpdate = true;
                    }
                    else
                    {
                        DateTime sonMaliyetDate = sonMaliyet.Max(g => g.Tarihi);
                        if (gider.Tarihi >= sonMaliyetDate) maliyetUpdate = true;
                    }


                    NameValueCollection data = new NameValueCollection
                    {
                        { "request", "FinansInsert" },
                        { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                        { "adi", gider.Adi },
                        { "tutari", tutar },
                        { "turu", gider.Turu },
                        { "donemi", donem },
                        { "aciklama", textBoxAciklama.Text },
                        { "makinaMaliyeti", gider.MakinaMaliyeti },
                        { "tutaraEkle", Convert.ToByte(gider.TutaraEkle).ToString() },
                        { "maliyetUpdate", maliyetUpdate.ToString() },
                        { "keyword", Program.Keyword }
                    };

                    // The branches below handle four cases: state 1 is success, 2 is a duplicate,
                    // 0 is a failure, and any other state shows the raw response.
                    Response response = WebService.GetResponse(data, this);
                    if (response.State == 1)
                    {
                        // The local entry is built from response.Id and the values just posted, so
                        // the parent list matches the server without a reload. Tarihi is left
                        // unset.
                        senderPage.ListAllGider.Add(new Gider
                        {
                            Id = response.Id,
                            Adi = data["adi"],
                            Tutari = Convert.ToDouble(data["tutari"]),
                            Turu = data["turu"],
                            Donemi = donem,
                            Aciklamasi = data["aciklama"],
                            MakinaMaliyeti = data["makinaMaliyeti"],
                            TutaraEkle = gider.TutaraEkle
                        });

                        // The grid is rebuilt only when the saved period is the one the parent is
                        // showing. Other periods just gain the entry in the list.
                        if (senderPage.Donem == donem) senderPage.ShowList();
                        ControlHelpers.SendNotification(this, "Eklendi");
                        new TimerFormKapatma(this);
                        senderPage.dgvFinans.Refresh();
                        this.Cursor = Cursors.Default;
                    }
                    else if (response.State == 2)
                    {
                        if (MessageBox.Show("Aynı Gider kaydı daha önce yapıldı. Gider tutarı güncellensin mi?", "", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
                        {
                            // Single needs the duplicate's Id to already be in the parent list.
                            // Update then posts with that Id and the amount and period typed here.
                            giderUpdate = senderPage.ListAllGider.Single(g => g.Id == response.Id);
                            Update(tutar, donem);
                        }
                        this.Cursor = Cursors.Default;
                    }
                    else if (response.State == 0)
                    {
                        this.Cursor = Cursors.Default;
                        MessageBox.Show("Gider Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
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

        private void Update(string tutar, string donem)
        {
            using (WebClient wb = new WebClient())
            {
                // The name comes from the combo item's ToString, and the same string is written
                // back to the local record, so both sides agree.
                NameValueCollection data = new NameValueCollection
                {
                    { "request", "FinansUpdate" },
                    { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                    { "id", giderUpdate.Id.ToString() },
                    { "adi", comboBoxGiderAdi.SelectedItem.ToString() },
                    { "tutari", tutar },
                    { "donemi", donem },
                    { "aciklama", textBoxAciklama.Text },
                    { "keyword", Program.Keyword }
                };


                Response response;
                // Only the request itself is guarded. A WebException restores the cursor and
                // returns before the response is read.
                try
                {
                    response = WebService.GetResponse(data, this);
                }
                catch (WebException)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("İnternete Bağlanılamadı!");
                    return;
                }
                if (response.State == 1)
                {
                    // The record is changed in place: name, amount, period and description. Turu,
                    // MakinaMaliyeti and TutaraEkle keep their earlier values.
                    Gider g = senderPage.ListAllGider.Single(g2 => g2.Id == giderUpdate.Id);
                    g.Adi = data["adi"];
                    g.Tutari = Convert.ToDouble(tutar);
                    g.Donemi = donem;
                    g.Aciklamasi = data["aciklama"];

                    if (senderPage.Donem == donem) senderPage.ShowList();
                    ControlHelpers.SendNotification(this, "Kaydedildi");
                    new TimerFormKapatma(this);
                    senderPage.dgvFinans.Refresh();
                    this.Cursor = Cursors.Default;
                }
                else if (response.State == 0)
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show("Gider Düzenlenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                else
                {
                    this.Cursor = Cursors.Default;
                    MessageBox.Show(response.ResponseString, "Tanımlanamayan Response");
                }
            }
        }

        private void comboBoxGiderAdi_SelectedIndexChanged(object sender, EventArgs e)
        {
            // When TutaraEkle is true, the amount box shrinks to 148 so that it ends at 315, just
            // before the TL label at 322. When it is false, the box takes the combo's width of 183
            // and the label is hidden.
            if (((Gider)comboBoxGiderAdi.SelectedItem).TutaraEkle)
            {
                textBoxTutari.Width = 148;
                lblTL.Visible = true;
            }
            else
            {
                textBoxTutari.Width = comboBoxGiderAdi.Width;
                lblTL.Visible = false;
            }
        }
    }
}
