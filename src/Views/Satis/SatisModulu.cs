/*
 * Loads the company's machines from the web service, lists them in a grid built in code, and fills
 * in TL, dollar and euro prices on a background task using exchange rates read from an XML feed.
 * ListMakina keeps every machine. DgvSource is what the grid binds to, and the group menu clears
 * and refills it from ListMakina with the same Makina objects. Selecting a row shows that
 * machine's media tiles, cached in a local Media folder, and its properties grid. SatisLoad must
 * fill ListMakina before SetPrices and DownloadGroups run, because both read it.
 */
using ElneVio.Models;
using ElneVio.Utilities;
using Newtonsoft.Json;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Threading;
using System.Threading.Tasks;
using System.Windows.Forms;
using System.Xml;

namespace ElneVio.Views.Satis
{
    public partial class SatisModulu : Form
    {
        public SatisModulu()
        {
            InitializeComponent();
            this.Icon = Program.Icon;
        }

        /// <summary>
        /// Created here rather than in the designer; SatisLoad adds it to Controls, places it under
        /// UstMenu and binds it to DgvSource.
        /// </summary>
        readonly CustomControls.CustomDataGridView DgvMakinalar = new CustomControls.CustomDataGridView { Name = "DgvMakinalar" };
        /// <summary>
        /// Full machine list from the service, never filtered; pricing and group filtering both
        /// read from it.
        /// </summary>
        BindingList<Makina> ListMakina;
        BindingList<Makina> DgvSource = new BindingList<Makina>();
        /// <summary>
        /// Half of the form width beyond 1382 pixels; for example, a width of 1600 gives 109. When
        /// it is zero or negative, the extra column widening in SatisLoad is skipped.
        /// </summary>
        int GenislikFarki;
        /// <summary>
        /// Absolute path of the Media cache folder, set in SatisLoad; GetLocalMediaPath resolves
        /// every cached file against it.
        /// </summary>
        string localMediaFolder;
        /// <summary>
        /// Set by GetDovizKurlari on the worker thread and read by SetPrices after the await; null
        /// means the rates were read without error.
        /// </summary>
        string dovizKurlariHatasi;
        /// <summary>
        /// Height of the media strip; thumbnails are sized and spaced from it, for example 100
        /// gives 80x80 tiles placed 100 pixels apart.
        /// </summary>
        const int panelMediaHeight = 100;


        /// <summary>
        /// The loading indicator closes as soon as SatisLoad returns, while SetPrices and
        /// DownloadGroups may still be waiting on their background tasks.
        /// </summary>
        private void SatisModulu_Load(object sender, EventArgs e)
        {
            this.Cursor = Cursors.AppStarting;

            var loading = new Utilities.LoadingHelper();
            loading.OpenLoading();
            SatisLoad();
            loading.CloseLoading();

            this.Cursor = Cursors.Default;
        }

        void SatisLoad()
        {
            #region Dgv Ayarları

            Controls.Add(DgvMakinalar);

            DgvMakinalar.Location = new Point(10, UstMenu.Bottom + 40);
            // Height runs from the grid's top to 50 pixels above the form's bottom edge.
            DgvMakinalar.Size = new Size(670, Height - DgvMakinalar.Top - 50);

            new CustomControls.LabelDGVBaslik(DgvMakinalar, "MAKiNALAR", Color.Navy, 18);

            #endregion

            // CreateDirectory returns the existing folder when it is already there, so this also
            // works on later openings.
            localMediaFolder = Directory.CreateDirectory((Path.Combine(Program.LocalFolderPath, "Media"))).FullName;
            
            // On failure, SatisLoad returns before binding, so prices, groups and the selection
            // handler are never set up.
            if (!MakinalarGetAll())
            {
                MessageBox.Show("Makinalar Alınamadı!");
                return;
            }

            // Binding generates one column per Makina property, and the lookups below find those
            // columns by property name.
            DgvMakinalar.DataSource = DgvSource;
            // Mono names generated columns by DisplayName and a rename resets the header; the
            // names below are the property names, as .NET gives them.
            foreach (DataGridViewColumn column in DgvMakinalar.Columns)
            {
                string baslik = column.HeaderText;
                column.Name = column.DataPropertyName;
                column.HeaderText = baslik;
            }
            DgvMakinalar.ColumnHeadersHeightSizeMode = DataGridViewColumnHeadersHeightSizeMode.DisableResizing;
            DgvMakinalar.ColumnHeadersHeight = 30;
            DgvMakinalar.RowHeadersVisible = true;

            // The Columns indexer returns null for an unknown name, so renaming a Makina property
            // makes these lines throw.
            DgvMakinalar.Columns["Adi"].Width = 190;
            DgvMakinalar.Columns["PriceTl"].Width = panelMediaHeight;
            DgvMakinalar.Columns["PriceTl"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // "C2" with the tr, en-US and de cultures gives two decimals with the lira, dollar and
            // euro symbols.
            DgvMakinalar.Columns["PriceTl"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.GetCultureInfo("tr");
            DgvMakinalar.Columns["PriceTl"].DefaultCellStyle.Format = "C2";
            DgvMakinalar.Columns["PriceDollar"].Width = 100;
            DgvMakinalar.Columns["PriceDollar"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DgvMakinalar.Columns["PriceDollar"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.GetCultureInfo("en-US");
            DgvMakinalar.Columns["PriceDollar"].DefaultCellStyle.Format = "C2";
            DgvMakinalar.Columns["PriceEuro"].Width = 100;
            DgvMakinalar.Columns["PriceEuro"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            DgvMakinalar.Columns["PriceEuro"].DefaultCellStyle.FormatProvider = System.Globalization.CultureInfo.GetCultureInfo("de");
            DgvMakinalar.Columns["PriceEuro"].DefaultCellStyle.Format = "C2";
            DgvMakinalar.Columns["Aciklamasi"].Width = 120;
            DgvMakinalar.Columns["Aciklamasi"].DefaultCellStyle.Alignment = DataGridViewContentAlignment.MiddleRight;
            // Moves the description column to the fifth position, whatever order the properties
            // have.
            DgvMakinalar.Columns["Aciklamasi"].DisplayIndex = 4;

            // Overrides the designer's placement: 20 pixels to the right of the machine grid, with
            // the same top and height.
            DgvMakinaOzellikleri.Location = new Point(DgvMakinalar.Right + 20, DgvMakinalar.Top);
            DgvMakinaOzellikleri.Size = new Size(660, DgvMakinalar.Height);
            DgvMakinaOzellikleri.Columns[0].Width = 330;
            DgvMakinaOzellikleri.Columns[1].Width = 280;

            // Example: a width of 1600 gives 109, so Adi gains 54, PriceTl gains 10 and Aciklamasi
            // gains 43 pixels, and each properties column gains 54.
            GenislikFarki = (Width - 1382) / 2;
            if (GenislikFarki > 0)
            {
                DgvMakinalar.Width += GenislikFarki;
                DgvMakinalar.Columns["Adi"].Width += (int)(GenislikFarki * .5);
                DgvMakinalar.Columns["PriceTl"].Width += (int)(GenislikFarki * .1);
                DgvMakinalar.Columns["Aciklamasi"].Width += (int)(GenislikFarki * .4);

                DgvMakinaOzellikleri.Left = DgvMakinalar.Right + 20;
                DgvMakinaOzellikleri.Width += GenislikFarki;
                DgvMakinaOzellikleri.Columns[0].Width += (int)(GenislikFarki * .5);
                DgvMakinaOzellikleri.Columns[1].Width += (int)(GenislikFarki * .5);
            }

            // The media strip sits at the top of the right-hand column; the selection handler
            // moves the properties grid below it when a machine has media.
            panelMedia.Location = new Point(DgvMakinaOzellikleri.Left, DgvMakinalar.Top);
            panelMedia.Size = new Size(DgvMakinaOzellikleri.Width, panelMediaHeight);

            Utilities.ExcelHelper.ExcelButonOlustur(DgvMakinalar, -1, " Makinalar", Pozisyon.SolUst);

            // SetPrices is async void and returns at its first await, so the grid is shown and
            // usable before prices are filled in.
            SetPrices();
            
            DgvMakinalar.Visible = true;
            DgvMakinalar.SelectionChanged += DgvMakinalar_SelectionChanged;

            DownloadGroups();
        }

        bool MakinalarGetAll()
        {
            var response = Utilities.WebService.RequestGetAll<Makina.Liste>("MakinalarGetAll", MenuSayfasi.kullanici.SirketId);
            if (response == null)
                return false;

            // DgvSource receives the same Makina instances, so prices set on ListMakina's items
            // are the values the grid's rows hold.
            ListMakina = new BindingList<Makina>(response.Makinalar);
            foreach (Makina makina in ListMakina)
                DgvSource.Add(makina);

            return true;
        }

        /// <summary>
        /// Each machine's TL price is the sum of GetMaliyetTutari over its Maliyetler; for example,
        /// costs of 1000 and 500 give 1500. Each Para's Hesapla then converts that figure to
        /// dollars and euros.
        /// </summary>
        async void SetPrices()
        {
            try
            {
                // Assigned inside the task and read only after the await, once the task has
                // finished.
                var paralar = new List<Para>();

                await Task.Factory.StartNew(() =>
                {
                    paralar = GetDovizKurlari();
                    var guncelGiderler = Uretim.UretimModulu.GetGuncelGiderler();

                    foreach (var makina in ListMakina)
                    {
                        double makinaPrice = 0;
                        foreach (Makina.Maliyet maliyet in makina.Maliyetler)
                        {
                            double maliyetTutari = Uretim.UretimModulu.GetMaliyetTutari(makina, maliyet, guncelGiderler);
                            makinaPrice += maliyetTutari;
                        }

                        makina.PriceTl = makinaPrice;
                        // Single needs exactly one matching entry; GetDovizKurlari always adds one
                        // Dolar and one Euro entry, even when the feed fails.
                        makina.PriceDollar = paralar.Single(p => p.Birimi == "Dolar").Hesapla(makinaPrice);
                        makina.PriceEuro = paralar.Single(p => p.Birimi == "Euro").Hesapla(makinaPrice);
                    }
                });

                // After the await, execution is back on the UI thread, so the label and message
                // box are created there.
                lblKurlarEkle(DgvMakinalar, paralar);
                if (dovizKurlariHatasi != null)
                    MessageBox.Show(dovizKurlariHatasi, "Döviz Kurları Alınamadı!", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
            catch (Exception ex)
            {
                // Exceptions thrown inside the task, such as from the cost lookups, come back out
                // at the await and are shown here.
                MessageBox.Show(ex.Message);
            }
        }

        void ShowMakinalar2()
        {
        }

        /// <summary>
        /// Fetches the groups on a worker thread, then adds a checkable menu item per group on the
        /// UI thread.
        /// </summary>
        async void DownloadGroups()
        {
            List<MakinaGroup> makinaGroups = null;
            await Task.Factory.StartNew(() =>
            {
                var response = Utilities.WebService.RequestGetAll<MakinaGroup.Liste>("MakinaGroupsGetAll", MenuSayfasi.kullanici.SirketId);
                makinaGroups = response?.Groups;
            });
            // RequestGetAll has told the user of a failed request; the menu keeps its "all" item.
            if (makinaGroups == null) return;

            // Machines with GroupId 0 get a group with Id 0 so they can be filtered too; its item
            // Name "0" matches their GroupId.ToString().
            if (ListMakina.ToList().Exists(m => m.GroupId == 0))
                makinaGroups.Add(new MakinaGroup { Id = 0, Name = "Diğer Makinalar" });

            foreach (var group in makinaGroups)
            {
                // Name carries the group Id as text, which the handler compares with each
                // machine's GroupId.ToString().
                var item = new ToolStripMenuItem(group.Name) { Name = group.Id.ToString(), CheckOnClick = true };
                item.CheckedChanged += GroupToolStripItem_CheckedChanged;
                UstMenuMakinaGroup.DropDownItems.Add(item);
            }
        }

        /// <summary>
        /// Makes the group items behave like radio buttons. The item that was just checked gets
        /// CheckOnClick false, so clicking it again cannot uncheck it. The one other checked item
        /// is unchecked and becomes clickable again. Unchecking it fires this handler again, which
        /// then returns at the Checked test, so only a newly checked item rebuilds the list.
        /// </summary>
        private void GroupToolStripItem_CheckedChanged(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
    
            if (!item.Checked)
                return;

            item.CheckOnClick = false;
            foreach (ToolStripMenuItem ddItem in UstMenuMakinaGroup.DropDownItems)
            {
                if (ddItem.Name != item.Name)
                {
                    if (ddItem.Checked)
                    {
                        ddItem.Checked = false;
                        ddItem.CheckOnClick = true;
                        break;
                    }
                }
            }

            // "All" keeps the service order; a single group is sorted by Order, so machines with
            // Order 2 and 1 are shown as 1 then 2.
            DgvSource.Clear();

            // Name of the "Tüm Gruplar" item from the designer.
            if (item.Name == "UstMenuMakinaGroupsAll")
            {
                foreach (Makina makina in ListMakina)
                    DgvSource.Add(makina);
            }
            else
            {
                List<Makina> showList = new List<Makina>();
                foreach (Makina makina in ListMakina)
                {
                    if (makina.GroupId.ToString() == item.Name)
                        showList.Add(makina);
                }

                showList = showList.OrderBy(m => m.Order).ToList();
                foreach (Makina makina in showList)
                    DgvSource.Add(makina);
            }
        }

        private void DgvMakinalar_SelectionChanged(object sender, EventArgs e)
        {
            // With no row selected, the right-hand column is hidden.
            DataGridViewSelectedRowCollection selectedRows = (sender as DataGridView).SelectedRows;
            if (selectedRows.Count == 0)
            {
                DgvMakinaOzellikleri.Visible = false;//visible false
                panelMedia.Visible = false;
                return;
            }

            // DataBoundItem is the Makina object from DgvSource behind the row.
            Makina makina = (Makina)selectedRows[0].DataBoundItem;

            // The previous machine's tiles and their images are released before the panel is
            // cleared below.
            foreach (CustomControls.CustomPictureBox pBox in panelMedia.Controls.OfType<CustomControls.CustomPictureBox>().ToList())
            {
                pBox.Image?.Dispose();
                pBox.Dispose();
            }

            // Without media, the properties grid takes the full height; with media, it moves 50
            // pixels below the strip and still ends at the machine grid's bottom.
            if (makina.Medias == null || makina.Medias.Count == 0)
            {
                panelMedia.Controls.Clear();
                panelMedia.Visible = false;

                DgvMakinaOzellikleri.Top = DgvMakinalar.Top;
                DgvMakinaOzellikleri.Height = DgvMakinalar.Height;
            }
            else
            {
                panelMedia.Controls.Clear();
                panelMedia.Visible = true;
                // x is the tile index passed to AddPictureBox, which uses it to place tiles left
                // to right.
                int x = 0;
                foreach (Media item in makina.Medias)
                {
                    AddPictureBox(item, x);
                    x++;
                }

                DgvMakinaOzellikleri.Top = panelMedia.Bottom + 50;
                DgvMakinaOzellikleri.Height = DgvMakinalar.Bottom - DgvMakinaOzellikleri.Top;
            }

            // Rows are rebuilt for every selection from the machine's Ozellikler.
            DgvMakinaOzellikleri.Rows.Clear();
            if (makina.Ozellikler != null && makina.Ozellikler.Count > 0)
            {
                foreach (var ozellik in makina.Ozellikler)
                {
                    DgvMakinaOzellikleri.Rows.Add(new object[] { ozellik.Baslik, ozellik.Deger });
                }
                new CustomControls.LabelDGVBaslik(DgvMakinaOzellikleri, "Makina Özellikleri", Color.Navy, 16);
                Utilities.ExcelHelper.ExcelButonOlustur(DgvMakinaOzellikleri, -1, makina.Adi + " Özellikleri", Pozisyon.SolUst);

                DgvMakinaOzellikleri.Visible = true;
            }
            else
                DgvMakinaOzellikleri.Visible = false;
        }

        /// <summary>
        /// Adds a placeholder tile, then loads the media. Images come from the cache file when it
        /// exists; otherwise they are downloaded, shown and written to the cache on a separate
        /// thread. Videos get a fixed thumbnail, are cached, and their Url is pointed at the local
        /// file. Being async void, each call runs on its own, so the tiles of one machine load
        /// concurrently.
        /// </summary>
        async void AddPictureBox(Media media, int index)
        {
            CustomControls.CustomPictureBox pBox = new CustomControls.CustomPictureBox();

            try
            {
                // With AutoScroll, child locations are relative to the scrolled view, so scrolling
                // back to the origin makes index * Height the tile's real offset.
                panelMedia.AutoScrollPosition = new Point(0);

                pBox.Size = new Size(panelMedia.Height - 20, panelMedia.Height - 20);
                pBox.Location = new Point(index * panelMedia.Height, 0);
                pBox.UseWaitCursor = true;
                pBox.Media = media;

                // Animated placeholder that stays until the real image arrives, or stays when
                // loading fails.
                pBox.Image = Properties.Resources.giphy;
                panelMedia.Controls.Add(pBox);

                if (media.Type == Media.Types.Image)
                {
                    using (WebClient client = new WebClient())
                    {
                        var path = GetLocalMediaPath(media.Name);
                        if (File.Exists(path))
                        {
                            var image = await Task.Run(() => (MediaHelper.ReadImageFile(path)));
                            pBox.Image = image;
                        }
                        else
                        {
                            byte[] imageData = await client.DownloadDataTaskAsync(media.Url);
                            pBox.Image = Image.FromStream(new MemoryStream(imageData));
                            
                            Thread thread = new Thread(() =>
                            {
                                using (Stream f = File.OpenWrite(path))
                                {
                                    f.Write(imageData, 0, imageData.Length);
                                }
                            });
                            thread.Start();
                        }    
                    }
                }
                else if (media.Type == Media.Types.Video)
                {
                    pBox.Image = Properties.Resources.Video_Dar;
                    using (WebClient client = new WebClient())
                    {
                        var path = GetLocalMediaPath(media.Name);
                        if (File.Exists(path))
                        {
                            // After this, the media's Url points at the cached file rather than
                            // the remote address.
                            pBox.Media.Url = path;
                        }
                        else
                        {
                            byte[] videoData = await client.DownloadDataTaskAsync(media.Url);
                            await Task.Run(() =>
                            {
                                using (Stream f = File.OpenWrite(path))
                                {
                                    f.Write(videoData, 0, videoData.Length);
                                }
                            });
                            pBox.Media.Url = path;
                        }
                    }
                }

                pBox.UseWaitCursor = false;
            }
            catch (Exception ex)
            {
                // Any failure (download, file access, or a name GetLocalMediaPath rejects) leaves
                // the placeholder, notifies the user and sends an error report.
                Utilities.ControlHelpers.SendNotification(this, "Resim Gösterilemedi!");
                Utilities.OtherHelpers.SendErrorReport(nameof(AddPictureBox), ex.ToString(), this);
            }
        }

        /// <summary>
        /// Resolves a media name inside the cache folder and throws when it resolves outside it.
        /// For example, under C:\L\Media, "a.jpg" gives C:\L\Media\a.jpg, while "..\a.jpg" gives
        /// C:\L\a.jpg and is rejected. The trailing separator keeps a sibling such as C:\L\Media2
        /// from passing the prefix check.
        /// </summary>
        private string GetLocalMediaPath(string name)
        {
            var baseFolder = Path.GetFullPath(localMediaFolder).TrimEnd(Path.DirectorySeparatorChar, Path.AltDirectorySeparatorChar) + Path.DirectorySeparatorChar;
            var path = Path.GetFullPath(Path.Combine(baseFolder, name));
            if (!path.StartsWith(baseFolder, StringComparison.OrdinalIgnoreCase))
                throw new InvalidOperationException("Geçersiz medya adı: " + name);
            return path;
        }

        /// <summary>
        /// Takes ForexBuying for each Currency element whose Isim matches a ResmiAdi, parsing it
        /// with the invariant culture, so a dot is the decimal separator. The default URL is used
        /// when Program.DovizKurlariUrl is null.
        /// </summary>
        private List<Para> GetDovizKurlari()
        {
            string url = Program.DovizKurlariUrl ?? "http://www.tcmb.gov.tr/kurlar/today.xml";

            var paralar = new List<Para>();
            paralar.Add(new Para { Birimi = "Dolar", ResmiAdi = "ABD DOLARI", Simgesi = '$' });
            paralar.Add(new Para { Birimi = "Euro", ResmiAdi = "EURO", Simgesi = '€' });

            var xml = new XmlDocument();
            try
            {
                // Ignoring the DTD lets a feed that carries a DOCTYPE load; the default setting
                // would throw on it.
                using (var reader = XmlReader.Create(url, new XmlReaderSettings { DtdProcessing = DtdProcessing.Ignore }))
                    xml.Load(reader);
                foreach (XmlNode item in xml.DocumentElement.SelectNodes("Currency"))
                {
                    foreach (var para in paralar)
                    {
                        // A Currency element without Isim or ForexBuying throws here; the catch
                        // keeps any rates already read.
                        if (item["Isim"].InnerText == para.ResmiAdi)
                        {
                            para.Kuru = Convert.ToDouble(item["ForexBuying"].InnerText, System.Globalization.CultureInfo.InvariantCulture);
                        }
                    }
                }
            }
            catch (Exception ex)
            {
                // An empty or unreachable feed leaves the rates at 0, so the TL prices are still
                // set; SetPrices reports it after the grid is filled.
                dovizKurlariHatasi = ex.Message;
            }

            // TL is inserted after parsing, at index 0 with a rate of 1, so the feed loop never
            // compares it.
            paralar.Insert(0, new Para { Birimi = "TL", ResmiAdi = "TÜRK LİRASI", Kuru = 1.0, Simgesi = '₺' });

            return paralar;
        }

        /// <summary>
        /// Builds one label listing each foreign rate, such as "  Dolar: 30.5  Euro: 33.1". It
        /// aligns the label's right edge with the control's right edge, 25 pixels above its top,
        /// and anchors it so it stays there when the form resizes.
        /// </summary>
        private void lblKurlarEkle(Control kontrol, List<Para> paralar)
        {
            Label lbl = new Label()
            {
                Text = "",
                Font = new Font("Times New Roman", 12),
                AutoSize = true
            };
            foreach (var para in paralar)
            {
                if (para.Birimi == "TL")
                    continue;

                lbl.Text += "  " + para.Birimi + ": " + para.Kuru;
            }

            kontrol.Parent.Controls.Add(lbl);
            lbl.Location = new Point(kontrol.Right - lbl.Width, kontrol.Top - 25);
            lbl.Anchor = AnchorStyles.Top | AnchorStyles.Right;
        }

        /// <summary>
        /// Releases the images of the media tiles still on the panel when the form closes.
        /// </summary>
        private void SatisModulu_FormClosing(object sender, FormClosingEventArgs e)
        {
            foreach (Control control in panelMedia.Controls)
            {
                if (control is CustomControls.CustomPictureBox)
                {
                    (control as CustomControls.CustomPictureBox).Image.Dispose();
                }
            }

            GC.Collect();
        }
    }
}
