/*
 * Shows the company's expense records from the web service in a grid, filters them by a chosen
 * month and year, and lists every record with the same expense name in a list view beside the
 * grid. On load the form places its controls relative to the grid and fetches all records once
 * into ListAllGider. It then wires the period combo boxes: DonemSec builds the Donem string and
 * ShowList rebinds the grid to the matching subset. Selecting a grid row refills the side list.
 * Update and delete come from the grid's context menu; a successful delete removes the record from
 * ListAllGider and filters again.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Net;
using System.ComponentModel;
using System.Linq;
using System.Collections.Specialized;
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;

namespace ElneVio.Views.Finans
{
    public partial class FinansModulu : Form
    {
        /// <summary>
        /// Rebuilt from ListAllGider on every ShowList call, so removing an item here would not
        /// remove it from the master list; OnDelete therefore removes from ListAllGider and filters
        /// again.
        /// </summary>
        BindingList<Gider> IListGider;
        /// <summary>
        /// Holds every record for the company, loaded once in FinansLoad; it stays null if the
        /// fetch returned nothing, which ShowList and DonemSec check.
        /// </summary>
        public List<Gider> ListAllGider;
        /// <summary>
        /// Month item and year item joined by one space, compared exactly with each record's
        /// Donemi, including spacing and case.
        /// </summary>
        public string Donem;
        /// <summary>
        /// Assigned only near the end of a successful FinansLoad, so it is null after a failed
        /// fetch; the selection handler checks for that.
        /// </summary>
        LabelDGVBaslik lblGecmisGiderlerBaslik;
        LabelToplamTutar lblLstViewToplamTutar;
        LoadingHelper loadingHelper = new LoadingHelper();

        public FinansModulu()
        {
            InitializeComponent();
            this.Icon = Program.Icon;
        }

        private void FinansModulu_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.AppStarting;
            // Runs before the combo handlers are attached, so any selection change raised by
            // AyYilEkle reaches DonemSec with ListAllGider already loaded.
            FinansLoad();
            cBoxAy.SelectedIndexChanged += new EventHandler(DonemSec);
            cBoxYil.SelectedIndexChanged += new EventHandler(DonemSec);
            OtherHelpers.AyYilEkle(cBoxAy, cBoxYil);
            SagMenu sagMenu = new SagMenu();
            dgvFinans.ContextMenuStrip = sagMenu;
            sagMenu.SagMenuUpdate.Click += new EventHandler(OnUpdate);
            sagMenu.SagMenuDelete.Click += new EventHandler(OnDelete);
            // Overrides the single-selection setting made in the designer.
            listViewGiderGecmisKayitlar.MultiSelect = true;
            this.FormClosed += (s, ee) => { GC.Collect(); };
            this.Cursor = Cursors.Default;
        }

        private void FinansLoad()
        {
            loadingHelper.OpenLoading();
            // Each control is placed from the one before: the grid's right edge is 15 + 680 = 695,
            // so the year box (65 wide) starts at 630, the month box (85 wide) at 630 - 85 - 3 =
            // 542, and the label 2 pixels to the left of that.
            dgvFinans.Location = new Point(15, ustMenu.Bottom + 50);
            dgvFinans.Size = new Size(680, dgvFinans.Parent.Height - dgvFinans.Top - 80);
            cBoxYil.Location = new Point(dgvFinans.Right - cBoxYil.Width, dgvFinans.Top - cBoxYil.Height - 5);
            cBoxAy.Location = new Point(cBoxYil.Left - cBoxAy.Width - 3, cBoxYil.Top);
            lblDonemSec.Location = new Point(cBoxAy.Left - lblDonemSec.Width - 2, cBoxAy.Top + 3);
            new LabelDGVBaslik(dgvFinans, "Giderler", Color.Navy, 18);
            // If this returns null, the method stops and the grid, combo boxes and label keep the
            // hidden state set in the designer.
            Models.Gider.Liste listeGider = WebService.RequestGetAll<Models.Gider.Liste>("FinansGetAll", MenuSayfasi.kullanici.SirketId, null, null);
            if (listeGider == null)
            {
                loadingHelper.CloseLoading();
                return;
            }
            ListAllGider = listeGider.Giderler;
            // Until a period is chosen, the grid shows every record unfiltered.
            dgvFinans.DataSource = ListAllGider;
            dgvFinans.Columns["Id"].HeaderText = "Kayıt No";
            dgvFinans.Columns["Id"].Width = 90;
            dgvFinans.Columns["Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFinans.Columns["Adi"].HeaderText = "Gider Adı";
            dgvFinans.Columns["Adi"].Width = 130;
            dgvFinans.Columns["Tutari"].HeaderText = "Tutarı";
            dgvFinans.Columns["Tutari"].Width = 110;
            dgvFinans.Columns["Tutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvFinans.Columns["Tutari"].DefaultCellStyle.Format = "0.00 TL";
            dgvFinans.Columns["Turu"].HeaderText = "Türü";
            dgvFinans.Columns["Turu"].Width = 100;
            dgvFinans.Columns["Donemi"].HeaderText = "Dönemi";
            dgvFinans.Columns["Donemi"].Width = 105;
            dgvFinans.Columns["Tarihi"].Visible = false;
            dgvFinans.Columns["Aciklamasi"].HeaderText = "Açıklama";
            dgvFinans.Columns["Aciklamasi"].Width = 140;
            // Hidden columns still exist in the grid; TutaraEkle is passed to LabelToplamTutar
            // below.
            dgvFinans.Columns["MakinaMaliyeti"].Visible = false;
            dgvFinans.Columns["TutaraEkle"].Visible = false;
            ExcelHelper.ExcelButonOlustur(dgvFinans, 2, "Giderler", Pozisyon.SolUst);
            new LabelToplamTutar(dgvFinans, dgvFinans.Columns["Tutari"], dgvFinans.Columns["TutaraEkle"], "");
            listViewGiderGecmisKayitlar.Location = new Point(dgvFinans.Right + 50, dgvFinans.Top);
            listViewGiderGecmisKayitlar.Size = new Size(600, dgvFinans.Height);
            listViewGiderGecmisKayitlar.Columns.Add("S.N.", 40, HorizontalAlignment.Right);
            listViewGiderGecmisKayitlar.Columns.Add("Gider Adı", 120);
            listViewGiderGecmisKayitlar.Columns.Add("Tutarı", 100, HorizontalAlignment.Right);
            listViewGiderGecmisKayitlar.Columns.Add("Dönemi", 90, HorizontalAlignment.Right);
            listViewGiderGecmisKayitlar.Columns.Add("Açıklama", 220);
            // The title text is replaced with the selected expense name on the first row
            // selection.
            lblGecmisGiderlerBaslik = new LabelDGVBaslik(listViewGiderGecmisKayitlar, "Nisan 1992 Gider Kayıtları", Color.Black, 14);
            ExcelHelper.ExcelButonOlustur(listViewGiderGecmisKayitlar, 2, "Gider Kayıtları", Pozisyon.SolUst);
            lblLstViewToplamTutar = new LabelToplamTutar(listViewGiderGecmisKayitlar, 2, true,"",true);
            dgvFinans.Visible = true;
            cBoxYil.Visible = true;
            cBoxAy.Visible = true;
            lblDonemSec.Visible = true;
            loadingHelper.CloseLoading();
        }

        public void ShowList()
        {
            // ShowList is public, so it repeats the guard in DonemSec and does nothing before a
            // period is chosen or records are loaded.
            if (cBoxAy.SelectedItem == null || cBoxYil.SelectedItem == null || ListAllGider == null) return;
            IListGider = new BindingList<Gider>((from gider in ListAllGider
                                                 where gider.Donemi == Donem
                                                 select gider).ToList());
            dgvFinans.DataSource = IListGider;
        }

        private void DonemSec(object sender, EventArgs e)
        {
            if (cBoxAy.SelectedItem == null || cBoxYil.SelectedItem == null || ListAllGider == null) return;
            Donem = cBoxAy.SelectedItem.ToString() + " " + cBoxYil.SelectedItem.ToString();
            ShowList();
        }
        
        private void ustMenuGiderEkle_Click(object sender, EventArgs e)
        {
            FinansInsert finansInsert = new FinansInsert(this, Islem.Insert, null);
            finansInsert.ShowDialog();
        }

        private void OnUpdate(object sender, EventArgs e)
        {
            // The grid allows only one selected row, so index 0 is the chosen record, if any.
            if (dgvFinans.SelectedRows.Count == 0) return;
            // The cast holds because the grid is bound only to lists of Gider.
            FinansInsert finansInsert = new FinansInsert(this, Islem.Update, (Gider)dgvFinans.SelectedRows[0].DataBoundItem);
            finansInsert.ShowDialog();
        }

        private void OnDelete(object sender, EventArgs e)
        {
            // OnDelete does nothing when it is called with no sender or no selected row.
            if (sender == null || dgvFinans.SelectedRows.Count == 0) return;
            Gider g = (Gider)dgvFinans.SelectedRows[0].DataBoundItem;
            DialogResult dialogResult = MessageBox.Show(g.Donemi + " dönemi " + g.Adi + " gider kaydını silmek istediğinizden emin misiniz?", "Gider Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question);

            if (dialogResult == DialogResult.Yes)
            {
                this.Cursor = Cursors.AppStarting;
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        NameValueCollection postData = new NameValueCollection()
                        {
                            {"request", "FinansDelete" },
                            {"sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                            {"id", g.Id.ToString() },
                            {"keyword", Program.Keyword}
                        };
                        Response response = WebService.GetResponse(postData, this);
                        // State 1 means deleted, 0 means refused; any other value shows the raw
                        // response text.
                        if (response.State == 1)
                        {
                            ControlHelpers.SendNotification(this, "Silindi");
                            // The grid is not edited directly; ShowList rebuilds it from the
                            // updated master list.
                            ListAllGider.Remove(g);
                            ShowList();
                            this.Cursor = Cursors.Default;
                        }
                        else if (response.State == 0)
                        {
                            this.Cursor = Cursors.Default;
                            MessageBox.Show("Gider Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                        return;
                    }
                }
            }

        }

        private void dgvFinans_SelectionChanged(object sender, EventArgs e)
        {
            // Binding the grid in FinansLoad happens before lblLstViewToplamTutar is assigned, so
            // selection events raised during loading, or after a failed fetch, are ignored; this
            // also keeps GecmisGiderKayitlariniGoster from running while ListAllGider is null.
            if (dgvFinans.SelectedRows.Count > 0 && lblLstViewToplamTutar != null)
            {
                Gider g = (Gider)dgvFinans.SelectedRows[0].DataBoundItem;
                if (lblGecmisGiderlerBaslik != null)
                {
                    lblGecmisGiderlerBaslik.Text = g.Adi + " Gider Kayıtları";
                }
                GecmisGiderKayitlariniGoster(g.Adi);
                if (!listViewGiderGecmisKayitlar.Visible)
                {
                    listViewGiderGecmisKayitlar.Visible = true;
                }
                // Totals are recomputed only after the list has been refilled for the new
                // selection.
                listViewGiderGecmisKayitlar.ToplamTutarHesapla();
            }
        }

        private void GecmisGiderKayitlariniGoster(string giderAdi)
        {
            // count is the index of the next item to add; skipped records do not advance it, so
            // the serial numbers stay continuous (three matches with the second skipped give rows
            // 1 and 2).
            int count = 0;
            listViewGiderGecmisKayitlar.Items.Clear();
            foreach (var gider in ListAllGider)
            {
                if (gider.Adi == giderAdi)
                {
                    // Records whose Donemi is "1" and whose Aciklamasi is "Default" are left out
                    // of the history and its numbering.
                    if (gider.Donemi == "1" && gider.Aciklamasi == "Default") continue;
                    // Set again for each added record, so the label ends up holding the flag of
                    // the last record added.
                    lblLstViewToplamTutar.TutaraEkle = gider.TutaraEkle;
                    listViewGiderGecmisKayitlar.Items.Add((count + 1).ToString());
                    listViewGiderGecmisKayitlar.Items[count].SubItems.Add(gider.Adi);
                    // When TutaraEkle is true, the amount is formatted by ParaDuzenle with " TL"
                    // appended; otherwise the raw value is shown as is.
                    if (gider.TutaraEkle)
                    {
                        listViewGiderGecmisKayitlar.Items[count].SubItems.Add(StringHelper.ParaDuzenle(gider.Tutari) + " TL");
                    }
                    else
                    {
                        listViewGiderGecmisKayitlar.Items[count].SubItems.Add(gider.Tutari.ToString());
                    }
                    listViewGiderGecmisKayitlar.Items[count].SubItems.Add(gider.Donemi);
                    listViewGiderGecmisKayitlar.Items[count].SubItems.Add(gider.Aciklamasi);
                    count++;
                }
            }
        }

        private void dgvFinans_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting is handed off with the clicked column's index; the grid's bound list type is
            // given as Gider.
            ControlEvents.DgvSort<Gider>(dgvFinans, e.ColumnIndex);
        }
    }
}
