/*
 * Shows the company's warehouse materials in a grid loaded from the web service, narrows the grid
 * by name as the user types, and, for the selected row, lists that material's incoming and
 * outgoing stock records in two list views. Stock records are fetched one material at a time on
 * its first selection and kept in ListStokTakibi, while selectedMalzemeIds records which materials
 * are already cached. Child forms for inserting, updating, sending to production and editing a
 * record are each handed this form. Its public members, such as StokKaydiEkle and
 * MalzemeGirisCikisGoster, keep the grid, the cache and the list views in step. Deleting a
 * material or a stock record first sends a request to the server, and local data changes only when
 * the reply's State is 1.
 */
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ElneVio.Views.Depo
{
    public partial class DepoModulu : Form
    {
        /// <summary>
        /// Full material list from the last successful load. The grid shows either this list itself
        /// or a filtered or sorted copy of it, and quantity changes are written to these objects.
        /// It stays null if the first load returns nothing.
        /// </summary>
        public BindingList<Malzeme> IListMalzeme;
        /// <summary>
        /// Records of every cached material are mixed together here and are separated by MalzemeId
        /// only when they are shown.
        /// </summary>
        public List<StokKaydi> ListStokTakibi = new List<StokKaydi>();
        LoadingHelper loadingHelper = new LoadingHelper();
        /// <summary>
        /// An id is added only after a fetch returns a non-null list, so a failed fetch is tried
        /// again the next time that row is selected.
        /// </summary>
        public List<int> selectedMalzemeIds = new List<int>();

        public DepoModulu()
        {
            InitializeComponent();
            Icon = Program.Icon;
        }

        /// <summary>
        /// The tab pages are removed first, so the only page shown is the one KayitliMalzemelerLoad
        /// passes to ControlHelpers.SayfaAc. The designer starts the search label, search box and
        /// grid hidden, and they are shown only after the load has run.
        /// </summary>
        private void DepoModulu_Load(object sender, EventArgs e)
        {
            Cursor = Cursors.AppStarting;
            tabControlDepo.TabPages.Clear();
            KayitliMalzemelerLoad();

            lblAra.Visible = true;
            textBoxAra.Visible = true;
            textBoxAra.Focus();
            dgvDepo.Visible = true;
            // Forces a garbage collection once the form has closed.
            this.FormClosed += (s, ee) => { GC.Collect(); };
            Cursor = Cursors.Default;
        }

        /// <summary>
        /// Runs both from Load and from the top menu. It lays out the search box, grid and list
        /// views relative to lblAra and its parent tab page, fetches the materials, binds them,
        /// names and sizes the columns, and widens everything on large forms.
        /// </summary>
        void KayitliMalzemelerLoad() // *Kayıtlı Malzemeler ListView'i
        {
            ControlHelpers.SayfaAc(tabControlDepo, tabPageKayitliMalzemeler);
            loadingHelper.OpenLoading();
            Control pnlAra = lblAra.Parent;

            lblAra.Location = new System.Drawing.Point(10, 10);
            // The box sits 1 px right of the label and 3 px higher, so the two line up by their
            // text.
            textBoxAra.Location = new System.Drawing.Point(lblAra.Right + 1, lblAra.Top - 3);
            textBoxAra.Width = 220;
            textBoxAra.Text = "";

            new ToolTipExcelButton() { ToolTipTitle = "Malzeme Ara" }.SetToolTip(textBoxAra, "Aramak istediğiniz malzeme adını yazınız.");

            // The grid starts 70 px below the label, and its height fills the parent less a 20 px
            // bottom margin. For example, with the designer's 439 px page and the label at top 10,
            // the grid's top is 80 and its height is 439 - 80 - 20 = 339.
            dgvDepo.Location = new System.Drawing.Point(lblAra.Left, lblAra.Top + 70);
            dgvDepo.Size = new System.Drawing.Size(560, pnlAra.Height - dgvDepo.Top - 20);

            new LabelDGVBaslik(dgvDepo, "Depoda Kayıtlı Malzemeler", System.Drawing.Color.Navy, 18);

            // The request is scoped to the logged-in user's company. On a null result the loading
            // indicator is closed and the method returns before anything is rebound, so the grid
            // keeps whatever it showed before.
            var list = WebService.RequestGetAll<Malzeme.Liste>("DepoGetAll", MenuSayfasi.kullanici.SirketId, null, null);
            if (list == null)
            {
                loadingHelper.CloseLoading();
                return;
            }
            // Wrapping the list in a BindingList lets a later Remove on it also drop the row from
            // a grid bound to it.
            IListMalzeme = new BindingList<Malzeme>(list.Malzemeler);

            dgvDepo.DataSource = IListMalzeme;
            // These names are the Malzeme property names from which the grid generated its
            // columns.
            dgvDepo.Columns["Id"].HeaderText = "Stok Kodu";
            dgvDepo.Columns["Id"].Width = 50;
            dgvDepo.Columns["Id"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDepo.Columns["Adi"].HeaderText = "Malzeme Adı";
            dgvDepo.Columns["Adi"].Width = 200;

            dgvDepo.Columns["Miktari"].HeaderText = "Miktarı";
            dgvDepo.Columns["Miktari"].Width = 60;
            dgvDepo.Columns["Miktari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDepo.Columns["MiktarBirimi"].HeaderText = "Birimi";
            dgvDepo.Columns["MiktarBirimi"].Width = 50;

            dgvDepo.Columns["BirimFiyati"].HeaderText = "Birim Fiyatı";
            dgvDepo.Columns["BirimFiyati"].Width = 85;
            dgvDepo.Columns["BirimFiyati"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDepo.Columns["BirimFiyati"].DefaultCellStyle.Format = "0.00 TL";

            dgvDepo.Columns["ToplamTutari"].HeaderText = "Toplam Tutarı";
            dgvDepo.Columns["ToplamTutari"].Width = 95;
            dgvDepo.Columns["ToplamTutari"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            dgvDepo.Columns["ToplamTutari"].DefaultCellStyle.Format = "0.00 TL";

            // Half of any form width beyond 1382 px goes to the grid. Integer division makes a
            // form width of 1383 give 0, and narrower forms give a negative value, so nothing is
            // widened or shrunk. For example, width 1936 gives 277: the grid grows by 277, column
            // 1 by 110, columns 2 and 3 by 27 each, and columns 4 and 5 by 55 each. Column 0 keeps
            // its width.
            int deltaWidth = (this.Width - 1382) / 2;
            if (deltaWidth > 0)
            {
                dgvDepo.Width += deltaWidth;
                dgvDepo.Columns[1].Width += (int)(deltaWidth * 0.4);
                dgvDepo.Columns[2].Width += (int)(deltaWidth * 0.1);
                dgvDepo.Columns[3].Width += (int)(deltaWidth * 0.1);
                dgvDepo.Columns[4].Width += (int)(deltaWidth * 0.2);
                dgvDepo.Columns[5].Width += (int)(deltaWidth * 0.2);
            }
            // The suggestion list is filled anew with the names, as this method also runs from
            // the top menu.
            textBoxAra.AutoCompleteCustomSource.Clear();
            textBoxAra.AutoCompleteCustomSource.AddRange(IListMalzeme.Select(m => m.Adi).ToArray());
            ExcelHelper.ExcelButonOlustur(dgvDepo, -1, "Depodaki Malzemeler", Pozisyon.SolUst);

            textBoxAra.Focus();


            // The list views are placed just right of the grid and take the grid's current height,
            // so this has to run after the grid is sized.
            listViewMalzemeGiris.Location = new System.Drawing.Point(dgvDepo.Right + 10, dgvDepo.Top);
            listViewMalzemeGiris.Size = new System.Drawing.Size(485, dgvDepo.Height);

            listViewMalzemeCikis.Location = new System.Drawing.Point(listViewMalzemeGiris.Right + 5, listViewMalzemeGiris.Top);
            listViewMalzemeCikis.Size = new System.Drawing.Size(280, listViewMalzemeGiris.Height);

            // This method also runs from the top menu, so the columns are made again at their first
            // widths before they are widened below.
            listViewMalzemeGiris.Columns.Clear();
            listViewMalzemeCikis.Columns.Clear();
            if (listViewMalzemeGiris.Columns.Count == 0)
            {
                // These seven columns match the label plus the six subitems that
                // MalzemeGirisCikisGoster and ListViewAddStokKaydi add, in the same order.
                listViewMalzemeGiris.Columns.Add("S.N.", 40, HorizontalAlignment.Right);
                listViewMalzemeGiris.Columns.Add("Üretici", 80);
                listViewMalzemeGiris.Columns.Add("Fatura Tarihi", 80, HorizontalAlignment.Center);
                listViewMalzemeGiris.Columns.Add("Fatura No", 70);
                listViewMalzemeGiris.Columns.Add("Miktarı", 50, HorizontalAlignment.Center);
                listViewMalzemeGiris.Columns.Add("Birim Fiyatı", 70, HorizontalAlignment.Center);
                listViewMalzemeGiris.Columns.Add("Toplam Tutarı", 90, HorizontalAlignment.Center);
            }

            if (listViewMalzemeCikis.Columns.Count == 0)
            {
                // The label plus three subitems fill these four columns. Firma is shown under
                // "Müşteri" and FaturaTarihi under "Üretime G. Tarihi".
                listViewMalzemeCikis.Columns.Add("S.N.", 40, HorizontalAlignment.Right);
                listViewMalzemeCikis.Columns.Add("Müşteri", 80);
                listViewMalzemeCikis.Columns.Add("Üretime G. Tarihi", 100, HorizontalAlignment.Center);
                listViewMalzemeCikis.Columns.Add("Miktarı", 50, HorizontalAlignment.Right);
            }

            if (deltaWidth > 0)
            {
                // The same delta is split 0.65 to the entry list and 0.35 to the exit list. With
                // delta 277, the entry list grows by 180 and the exit list by 96.
                listViewMalzemeGiris.Width += (int)(deltaWidth * 0.65);
                listViewMalzemeGiris.Columns[1].Width += (int)(deltaWidth * 0.15);
                listViewMalzemeGiris.Columns[2].Width += (int)(deltaWidth * 0.1);
                listViewMalzemeGiris.Columns[3].Width += (int)(deltaWidth * 0.1);
                listViewMalzemeGiris.Columns[4].Width += (int)(deltaWidth * 0.1);
                listViewMalzemeGiris.Columns[5].Width += (int)(deltaWidth * 0.1);
                listViewMalzemeGiris.Columns[6].Width += (int)(deltaWidth * 0.1);

                // The entry list has just grown, so the exit list is moved to stay 5 px to its
                // right instead of overlapping it.
                listViewMalzemeCikis.Left = listViewMalzemeGiris.Right + 5;
                listViewMalzemeCikis.Width += (int)(deltaWidth * 0.35);
                listViewMalzemeCikis.Columns[1].Width += (int)(deltaWidth * 0.15);
                listViewMalzemeCikis.Columns[2].Width += (int)(deltaWidth * 0.1);
                listViewMalzemeCikis.Columns[3].Width += (int)(deltaWidth * 0.1);
            }

            new LabelDGVBaslik(listViewMalzemeGiris, "Malzeme Girişleri", System.Drawing.Color.Black, 14);
            new LabelDGVBaslik(listViewMalzemeCikis, "Malzeme Çıkışları", System.Drawing.Color.Black, 14);
            ExcelHelper.ExcelButonOlustur(listViewMalzemeGiris, 6, "Malzeme Girişleri", Pozisyon.SolUst);
            ExcelHelper.ExcelButonOlustur(listViewMalzemeCikis, -1, "Malzeme Çıkışları", Pozisyon.SolUst);

            loadingHelper.CloseLoading();
        }

        /// <summary>
        /// Posts the request name, company id, material id and keyword as form values to
        /// Program.JsonUrl, then reads the reply as UTF-8. A WebException shows a message and
        /// returns null.
        /// </summary>
        List<StokKaydi> StokTakibiGet(int malzemeId)
        {
            try
            {
                using (var client = new WebClient())
                {
                    var reqparm = new NameValueCollection { { "request", "StokTakibiGet" }, { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() }, { "malzemeId", malzemeId.ToString() }, { "keyword", Program.Keyword } };
                    byte[] responsebytes = client.UploadValues(Program.JsonUrl, reqparm);
                    string responsebody = Encoding.UTF8.GetString(responsebytes);
                    // A body with no JSON, empty or plain text, counts as a failure and returns
                    // null, so the caller does not mark this material as fetched.
                    if (responsebody.Contains("{"))
                    {
                        // Any text before the first brace is cut off before parsing. For example,
                        // "ok{...}" becomes "{...}".
                        responsebody = responsebody.Substring(responsebody.IndexOf("{"));
                        // The reply is parsed into a StokKaydi.Liste, and its StokTakipKayitlari
                        // list is the method's result.
                        var list = OtherHelpers.DeserializeObject<StokKaydi.Liste>(responsebody);
                        return list.StokTakipKayitlari;
                    }
                    else
                    {
                        MessageBox.Show("Veriler Çekilemedi!!");
                        return null;
                    }
                }
            }
            catch (WebException)
            {
                MessageBox.Show("İnternete Bağlanılamadı!");
                return null;
            }
        }

        #region Depo ContextMenuStrip
        private void ustMenuMalzemeInsert_Click(object sender, EventArgs e)
        {
            // Opens non-modally with a new, empty Malzeme, unlike the context menu, which passes
            // the selected row's object.
            var form = new MalzemeInsert(this, new Malzeme());
            form.Show();
        }
        private void sagMenuDepoInsert_Click(object sender, EventArgs e)
        {
            // The grid is single-select with full-row selection, so index 0 is the only selected
            // row. Without one (after a delete, or an empty search) the menu does nothing.
            if (dgvDepo.SelectedRows.Count == 0) return;
            var selectedMalzeme = (Malzeme)dgvDepo.SelectedRows[0].DataBoundItem;
            // The form gets this form and the grid's bound Malzeme object itself, not a copy made
            // here.
            var form = new MalzemeInsert(this, selectedMalzeme);
            form.Show();
        }

        private void sagMenuDepoUpdate_Click(object sender, EventArgs e)
        {
            if (dgvDepo.SelectedRows.Count == 0) return;
            var selectedMalzeme = (Malzeme)dgvDepo.SelectedRows[0].DataBoundItem;
            var form = new MalzemeUpdate(this, selectedMalzeme);
            form.Show();
        }

        private void ustMenuKayitliMalzemeler_Click(object sender, EventArgs e)
        {
            // Rebuilds the whole page and fetches the material list again from the server.
            KayitliMalzemelerLoad();
        }

        /// <summary>
        /// An empty box rebinds the full BindingList. Otherwise the grid is bound to a new List of
        /// names containing the typed text, compared in lower case, so "vida" matches "Ahşap Vida".
        /// </summary>
        private void textBoxAra_TextChanged(object sender, EventArgs e)
        {
            if (textBoxAra.Text == "")
            {
                dgvDepo.DataSource = IListMalzeme;
                return;
            }
            dgvDepo.DataSource = IListMalzeme.Where(m => m.Adi.ToLower().Contains(textBoxAra.Text.ToLower())).ToList();
            // With no matching row nothing is selected, so the selection handler does not redraw
            // the lists. They are cleared here instead of still showing the last material's
            // records.
            if (dgvDepo.RowCount == 0)
            {
                listViewMalzemeGiris.Items.Clear();
                listViewMalzemeCikis.Items.Clear();
            }
        }
        #endregion

        private void ustMenuUretimeMalzemeGonder_Click(object sender, EventArgs e)
        {
            // Passing null leaves the material unchosen for the production form.
            var form = new UretimeGonder(this, null);
            form.Show();
        }

        private void sagMenuDepoUretimeGonder_Click(object sender, EventArgs e)
        {
            if (dgvDepo.SelectedRows.Count == 0) return;
            var selectedMalzeme = (Malzeme)dgvDepo.SelectedRows[0].DataBoundItem;
            var form = new UretimeGonder(this, selectedMalzeme);
            form.Show();
        }

        #region Stok Takibi - Kayıtlı Malzemeler ContextMenuStrip
        /// <summary>
        /// Rebuilds both list views from the cache only, without a server call. Records with
        /// KayitTuru "Giriş" go to the entry list and "Çıkış" to the exit list, and any other kind
        /// is skipped. Each list numbers its rows from 1. Each item's Name holds the record Id,
        /// which the context-menu handlers use to find the record again.
        /// </summary>
        public void MalzemeGirisCikisGoster(int malzemeId)
        {
            listViewMalzemeGiris.Items.Clear();
            listViewMalzemeCikis.Items.Clear();
            int girisCounter = 0;
            int cikisCounter = 0;
            foreach (var kayit in ListStokTakibi)
            {
                if (kayit.MalzemeId == malzemeId)
                {
                    if (kayit.KayitTuru == "Giriş")
                    {
                        // After the Clear above, the counter always equals the new item's index,
                        // so Items[girisCounter] is the row just added.
                        listViewMalzemeGiris.Items.Add((girisCounter + 1).ToString());
                        listViewMalzemeGiris.Items[girisCounter].Name = kayit.Id.ToString();
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(kayit.Firma);
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(kayit.FaturaTarihi);
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(kayit.FaturaNo);
                        // Quantity and unit are joined into one cell, for example "5 kg".
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(kayit.Miktari + " " + kayit.MiktarBirimi);
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(StringHelper.ParaDuzenle(kayit.BirimFiyati) + " TL");
                        listViewMalzemeGiris.Items[girisCounter].SubItems.Add(StringHelper.ParaDuzenle(kayit.ToplamTutari) + " TL");
                        girisCounter++;
                    }
                    else if (kayit.KayitTuru == "Çıkış")
                    {
                        listViewMalzemeCikis.Items.Add((cikisCounter + 1).ToString());
                        listViewMalzemeCikis.Items[cikisCounter].Name = kayit.Id.ToString();
                        listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(kayit.Firma);
                        listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(kayit.FaturaTarihi);
                        listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(kayit.Miktari + " " + kayit.MiktarBirimi);
                        cikisCounter++;
                    }
                }
            }
            // The designer starts both lists hidden, and they are shown from the first display on.
            if (!listViewMalzemeGiris.Visible || !listViewMalzemeCikis.Visible)
            {
                listViewMalzemeGiris.Visible = true;
                listViewMalzemeCikis.Visible = true;
            }
        }

        /// <summary>
        /// Appends a single row to the list chosen by the enum, continuing the numbering from the
        /// current item count. The cache is not touched here.
        /// </summary>
        public void ListViewAddStokKaydi(StokKaydi stokKaydi, StokKaydiTuru stokKaydiTuru)
        {
            switch (stokKaydiTuru)
            {
                case StokKaydiTuru.Giris:
                    int girisCounter = listViewMalzemeGiris.Items.Count;
                    listViewMalzemeGiris.Items.Add((girisCounter + 1).ToString());
                    listViewMalzemeGiris.Items[girisCounter].Name = stokKaydi.Id.ToString();
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(stokKaydi.Firma);
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(stokKaydi.FaturaTarihi);
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(stokKaydi.FaturaNo);
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(stokKaydi.Miktari + " " + stokKaydi.MiktarBirimi);
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(StringHelper.ParaDuzenle(stokKaydi.BirimFiyati) + " TL");
                    listViewMalzemeGiris.Items[girisCounter].SubItems.Add(StringHelper.ParaDuzenle(stokKaydi.ToplamTutari) + " TL");
                    break;
                case StokKaydiTuru.Cikis:
                    int cikisCounter = listViewMalzemeCikis.Items.Count;
                    listViewMalzemeCikis.Items.Add((cikisCounter + 1).ToString());
                    listViewMalzemeCikis.Items[cikisCounter].Name = stokKaydi.Id.ToString();
                    listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(stokKaydi.Firma);
                    listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(stokKaydi.FaturaTarihi);
                    listViewMalzemeCikis.Items[cikisCounter].SubItems.Add(stokKaydi.Miktari + " " + stokKaydi.MiktarBirimi);
                    break;
            }
        }

        /// <summary>
        /// Adds a record the server has just saved. Only a material whose records are cached gets
        /// it; any other one fetches it with the rest when it is selected.
        /// </summary>
        public void StokKaydiEkle(Malzeme malzeme, StokKaydi stokKaydi, StokKaydiTuru turu)
        {
            // Adding the record to a material that is not yet cached would duplicate it, since the
            // first selection fetches all of that material's records from the server.
            if (selectedMalzemeIds.Contains(malzeme.Id)) ListStokTakibi.Add(stokKaydi);
            // This is a reference comparison: the row is appended only when the selected row is
            // bound to this very Malzeme object.
            if (dgvDepo.SelectedRows.Count > 0 && dgvDepo.SelectedRows[0].DataBoundItem == malzeme)
                ListViewAddStokKaydi(stokKaydi, turu);
            dgvDepo.Refresh();
        }

        /// <summary>
        /// The first selection of a material fetches its records synchronously, with a busy cursor
        /// over the lists. Display then always comes from the cache, so a failed fetch leaves both
        /// lists empty for that material.
        /// </summary>
        private void dgvDepo_SelectionChanged(object sender, EventArgs e)
        {
            if (dgvDepo.SelectedRows.Count > 0)
            {
                Malzeme selectedMalzeme = (Malzeme)dgvDepo.SelectedRows[0].DataBoundItem;
                if (!selectedMalzemeIds.Contains(selectedMalzeme.Id))
                {
                    listViewMalzemeGiris.Cursor = Cursors.AppStarting;
                    listViewMalzemeCikis.Cursor = Cursors.AppStarting;
                    var stokKayitlari = StokTakibiGet(selectedMalzeme.Id);
                    if (stokKayitlari != null)
                    {
                        ListStokTakibi.AddRange(stokKayitlari);
                        selectedMalzemeIds.Add(selectedMalzeme.Id);
                    }
                    listViewMalzemeGiris.Cursor = Cursors.Default;
                    listViewMalzemeCikis.Cursor = Cursors.Default;
                }
                MalzemeGirisCikisGoster(selectedMalzeme.Id);
            }
        }
        #endregion

        #region listViewMalzemeGiris listViewMalzemeCikis ContextMenuStrip
        private void SagMenuStokTakibiDuzenle_Click(object sender, EventArgs e)
        {
            if (sender == null) return;

            // Both list views share one context menu, and its SourceControl tells which of them
            // was right-clicked.
            var listView = (ListView)(((ToolStripMenuItem)sender).Owner as ContextMenuStrip).SourceControl;
            if (listView.SelectedItems.Count == 0) return;
            ListViewItem selectedItem = listView.SelectedItems[0];
            // The item's Name is the record Id. Single throws unless exactly one cached record has
            // that Id.
            StokKaydi selectedStokKaydi = ListStokTakibi.Single(s => s.Id == Convert.ToInt32(selectedItem.Name));
            StokTakibiUpdate form = new StokTakibiUpdate(this, selectedStokKaydi);
            // Shown modally, so this handler waits until the edit form closes.
            form.ShowDialog();
        }
        /// <summary>
        /// Asks for confirmation naming the record's kind. It then works out the warehouse quantity
        /// the material will have once the record is gone and sends the deletion together with that
        /// quantity.
        /// </summary>
        private void SagMenuStokTakibiSil_Click(object sender, EventArgs e)
        {
            if (sender == null) return;
            var listView = (ListView)(((ToolStripMenuItem)sender).Owner as ContextMenuStrip).SourceControl;
            if (listView.SelectedItems.Count == 0) return;
            ListViewItem selectedItem = listView.SelectedItems[0];
            StokKaydi selected = ListStokTakibi.Single(s => s.Id == Convert.ToInt32(selectedItem.Name));
            if (MessageBox.Show("Bu " + selected.KayitTuru + " Kaydını Silmek İstediğinize Emin Misiniz?", "Kayıt Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor = Cursors.AppStarting;
                var malzeme = IListMalzeme.Single(m => m.Id == selected.MalzemeId);
                double depoMiktari = malzeme.Miktari;
                double guncelMiktar = 0;
                // Removing an entry lowers the stock and removing an exit raises it. With stock
                // 100, deleting a 30 entry gives 70, and deleting a 20 exit gives 120. Any other
                // kind leaves 0.
                if (selected.KayitTuru == "Giriş") guncelMiktar = depoMiktari - selected.Miktari;
                if (selected.KayitTuru == "Çıkış") guncelMiktar = depoMiktari + selected.Miktari;
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        // guncelMiktar.ToString() is formatted with the current culture's decimal
                        // separator.
                        var reqparm = new NameValueCollection
                        {
                            { "request", "StokTakibiDelete" },
                            { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() },
                            { "id", selected.Id.ToString() },
                            { "malzemeId", selected.MalzemeId.ToString() },
                            { "depoMiktari", guncelMiktar.ToString() },
                            { "keyword", Program.Keyword }
                        };
                        var response = WebService.GetResponse(reqparm, this);
                        if (response.State == 1)
                        {
                            // The local quantity, the cache and the lists change only after the
                            // server reports success.
                            IListMalzeme.Single(m => m.Id == selected.MalzemeId).Miktari = guncelMiktar;
                            ListStokTakibi.Remove(selected);
                            ControlHelpers.SendNotification(this, "Silindi");
                            dgvDepo.Refresh();
                            MalzemeGirisCikisGoster(selected.MalzemeId);
                            Cursor = Cursors.Default;
                        }
                        else if (response.State == 0)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Malzeme Üretime Gönderilemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                Cursor = Cursors.Default;
            }
        }
        #endregion

        private void dgvDepo_ColumnHeaderMouseClick(object sender, DataGridViewCellMouseEventArgs e)
        {
            // Sorting is left to ControlEvents.DgvSort, which is given the clicked column's index.
            ControlEvents.DgvSort<Malzeme>(dgvDepo, e.ColumnIndex);
        }

        /// <summary>
        /// Asks for confirmation by material name, then sends the delete. State 1 removes the
        /// material locally, 0 and 2 show separate error messages, and any other state shows the
        /// raw reply.
        /// </summary>
        private void sagMenuDepoDelete_Click(object sender, EventArgs e)
        {
            if (dgvDepo.SelectedRows.Count == 0) return;
            var selectedMalzeme = (Malzeme)dgvDepo.SelectedRows[0].DataBoundItem;
            if (MessageBox.Show(selectedMalzeme.Adi + " İsimli Malzemeyi Silmek İstediğinize Emin Misiniz?", "Malzeme Siliniyor", MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor = Cursors.AppStarting;
                using (WebClient client = new WebClient())
                {
                    try
                    {
                        var reqparm = new NameValueCollection { { "request", "DepoDelete" }, { "sirketId", MenuSayfasi.kullanici.SirketId.ToString() }, { "id", selectedMalzeme.Id.ToString() }, { "keyword", Program.Keyword } };
                        var response = WebService.GetResponse(reqparm, this);
                        if (response.State == 1)
                        {
                            // The material is looked up again in the full list by Id, because the
                            // selected object came from whatever list the grid is currently bound
                            // to.
                            var selected = IListMalzeme.Single(m => m.Id == selectedMalzeme.Id);
                            // The current row is cleared first, so no other row gets selected while this one is
                            // removed (a row selected then has no bound item yet).
                            dgvDepo.CurrentCell = null;
                            IListMalzeme.Remove(selected);
                            // After a column sort the grid shows a sorted copy, which loses the row
                            // too. The material's cached records go, so the lists below are cleared.
                            (dgvDepo.DataSource as BindingList<Malzeme>)?.Remove(selected);
                            ListStokTakibi.RemoveAll(s => s.MalzemeId == selected.Id);
                            ControlHelpers.SendNotification(this, "Silindi");
                            dgvDepo.Refresh();
                            // The material's cached records were just removed, so this leaves both
                            // list views empty.
                            MalzemeGirisCikisGoster(selectedMalzeme.Id);
                            Cursor = Cursors.Default;
                        }
                        else if (response.State == 0)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Malzeme Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        }
                        else if (response.State == 2)
                        {
                            Cursor = Cursors.Default;
                            MessageBox.Show("Malzeme Tam Silinemedi", "", MessageBoxButtons.OK, MessageBoxIcon.Error);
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
                // The cursor is reset here once more, after whichever branch ran.
                Cursor = Cursors.Default;
            }
        }
    }
}
