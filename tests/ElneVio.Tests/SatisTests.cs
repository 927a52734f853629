using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views.Satis;
using Newtonsoft.Json;
using System;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;

namespace ElneVio.Tests
{
    public class SatisTests
    {
        const string PM200 = "Paketleme Makinası PM-200";

        /// <summary>
        /// Opens the Satış module and waits until the prices are set (the rates line is added
        /// after them) and the group menu is filled.
        /// </summary>
        static SatisModulu Ac()
        {
            var form = new SatisModulu();
            form.Show();
            var menu = Ortam.Alan<ToolStripMenuItem>(form, "UstMenuMakinaGroup");
            Assert.True(Ortam.Bekle(() => KurSatiri(form) != null && menu.DropDownItems.Count > 1, 15000));
            return form;
        }

        static Label KurSatiri(Form form) => form.Controls.OfType<Label>().FirstOrDefault(l => l.Text.Contains("Dolar:"));
        static CustomDataGridView Makinalar(Form form) => Ortam.Alan<CustomDataGridView>(form, "DgvMakinalar");
        static BindingList<Makina> Gosterilen(Form form) => Ortam.Alan<BindingList<Makina>>(form, "DgvSource");

        static void Sec(Form form, string makinaAdi)
        {
            var dgv = Makinalar(form);
            dgv.ClearSelection();
            dgv.Rows.Cast<DataGridViewRow>().Single(r => ((Makina)r.DataBoundItem).Adi == makinaAdi).Selected = true;
        }

        static string[] ExceleGonder(Form form, string tablo)
        {
            form.Controls.OfType<Button>().Single(b => b.Name == "btn_" + tablo).PerformClick();
            // The Excel stand-in writes the sheet to the newest Excel_*.csv in the temp folder.
            return File.ReadAllLines(new DirectoryInfo(Path.GetTempPath()).GetFiles("Excel_*.csv").OrderBy(f => f.LastWriteTime).Last().FullName);
        }

        [Fact]
        public void Fiyatlar_MaliyetSatirlarindanVeKurlardan()
        {
            using (var ortam = new Ortam("satis"))
            {
                var form = Ac();
                var makina = Gosterilen(form).Single(m => m.Adi == PM200);
                // By hand: Mekanik 4 × 45 + 12,5 × 35; Boya 3 × 180,5; Elektrik Sarfiyatı 1200 / 2
                // adet; Amortisman 24000 / 12 / 2 adet; İşçilik 99000 / (5 kişi × 198) = 100 TL/saat
                // × 40 saat.
                double tl = (4 * 45 + 12.5 * 35) + 3 * 180.5 + 1200 / 2.0 + 24000 / 12.0 / 2 + 100 * 40;
                Assert.Equal(tl, makina.PriceTl, 6);
                Assert.Equal(tl / 34.5, makina.PriceDollar, 6);
                Assert.Equal(tl / 36.25, makina.PriceEuro, 6);

                var dgv = Makinalar(form);
                Assert.Contains("6.759,00", dgv.Rows[0].Cells["PriceTl"].FormattedValue.ToString());
                Assert.Equal("Tutarı ₺", dgv.Columns["PriceTl"].HeaderText);
                var kurSatiri = KurSatiri(form);
                Assert.Equal("  Dolar: 34,5  Euro: 36,25", kurSatiri.Text);
                Assert.True(kurSatiri.Bottom <= dgv.Top);
                Assert.Empty(ortam.Mesajlar);
            }
        }

        [Fact]
        public void MakinaGrubu_GrubaGoreSirayla_TumGruplarHepsi()
        {
            using (var ortam = new Ortam("satis"))
            {
                // SM-50 is put before PM-200 in their group.
                var cevap = WebService.GetResponse(new NameValueCollection
                {
                    ["request"] = "MakinaOrdersUpdate", ["sirketId"] = "1", ["keyword"] = Program.Keyword,
                    ["makinalar"] = JsonConvert.SerializeObject(new[] { new d<int, int>(2, 1), new d<int, int>(1, 2) })
                }, null);
                Assert.Equal(1, cevap.State);

                var form = Ac();
                var menu = Ortam.Alan<ToolStripMenuItem>(form, "UstMenuMakinaGroup");
                Assert.Equal(new[] { "Tüm Gruplar", "Paketleme", "Dolum" }, menu.DropDownItems.Cast<ToolStripItem>().Select(i => i.Text));
                Func<string[]> adlar = () => Gosterilen(form).Select(m => m.Adi).ToArray();

                menu.DropDownItems[1].PerformClick();
                Assert.Equal(new[] { "Shrink Makinası SM-50", PM200 }, adlar());
                menu.DropDownItems[2].PerformClick();
                Assert.Equal(new[] { "Sıvı Dolum Makinası DM-8" }, adlar());
                Assert.Equal(1, Makinalar(form).Rows.Count);
                menu.DropDownItems[0].PerformClick();
                Assert.Equal(new[] { PM200, "Shrink Makinası SM-50", "Sıvı Dolum Makinası DM-8" }, adlar());

                // A failed group request is told and adds nothing.
                Program.JsonUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/";
                var hatalar = Ortam.AsyncHatalari();
                Ortam.Cagir(form, "DownloadGroups");
                Assert.True(Ortam.Bekle(() => ortam.Mesajlar.Contains(": İnternete Bağlanılamadı!")));
                Ortam.Bekle(() => false, 300);
                Assert.Empty(hatalar);
                Assert.Equal(3, menu.DropDownItems.Count);
            }
        }

        [Fact]
        public void Makina_OzellikleriVeMedyasi_ResimBuyukAcilir()
        {
            using (var ortam = new Ortam("satis"))
            {
                // A picture and a video are uploaded the way MakinaInsert does, then named on the
                // machine.
                string klasor = Directory.CreateDirectory(Path.Combine(Path.GetTempPath(), "satis-" + Guid.NewGuid().ToString("N"))).FullName;
                var resim = new Media { Url = Path.Combine(klasor, "resim.png"), Name = "1_resim.png" };
                using (var bmp = new Bitmap(320, 200)) bmp.Save(resim.Url, ImageFormat.Png);
                var video = new Media { Url = Path.Combine(klasor, "video.mp4"), Name = "1_video.mp4" };
                File.WriteAllBytes(video.Url, new byte[] { 0, 0, 0, 24, 102, 116, 121, 112 });
                Assert.Equal(1, MediaHelper.ImageUpload(resim).State);
                Assert.Equal(1, MediaHelper.ImageUpload(video).State);
                var cevap = WebService.GetResponse(new NameValueCollection
                {
                    ["request"] = "MakinaUpdate", ["sirketId"] = "1", ["keyword"] = Program.Keyword, ["id"] = "1",
                    ["adi"] = PM200, ["adedi"] = "2", ["islemeZamani"] = "40", ["aciklama"] = "Yatay akışlı paketleme", ["groupId"] = "1",
                    ["ozellikler"] = "[{\"Baslik\":\"Kapasite\",\"Deger\":\"60 paket/dk\"},{\"Baslik\":\"Güç\",\"Deger\":\"3 kW\"}]",
                    ["media"] = "[\"1_resim.png\",\"1_video.mp4\"]"
                }, null);
                Assert.Equal(1, cevap.State);

                var form = Ac();
                Sec(form, PM200);
                var ozellikler = Ortam.Alan<DataGridView>(form, "DgvMakinaOzellikleri");
                Assert.True(ozellikler.Visible);
                Assert.Equal(new[] { "Kapasite: 60 paket/dk", "Güç: 3 kW" }, ozellikler.Rows.Cast<DataGridViewRow>().Select(r => r.Cells[0].Value + ": " + r.Cells[1].Value));

                // The tiles are filled from the server through the local cache.
                var panel = Ortam.Alan<Panel>(form, "panelMedia");
                string onbellek = Path.Combine(Program.LocalFolderPath, "Media");
                Func<string, CustomPictureBox> kutu = ad => panel.Controls.OfType<CustomPictureBox>().SingleOrDefault(p => p.Media.Name == ad);
                Assert.True(Ortam.Bekle(() => kutu("1_resim.png")?.Image.Width == 320 && kutu("1_video.mp4")?.Media.Url == Path.Combine(onbellek, "1_video.mp4")));
                Assert.True(Ortam.Bekle(() => File.Exists(Path.Combine(onbellek, "1_resim.png"))));
                Assert.Equal(File.ReadAllBytes(video.Url), File.ReadAllBytes(Path.Combine(onbellek, "1_video.mp4")));

                // Clicking the picture opens MediaDisplayer with it at full size.
                string gosterilen = null;
                using (var izleyici = new Timer { Interval = 50 })
                {
                    izleyici.Tick += (s, e) =>
                    {
                        var md = Application.OpenForms.OfType<MediaDisplayer>().FirstOrDefault();
                        if (md == null) return;
                        gosterilen = md.Text + " " + Ortam.Alan<PictureBox>(md, "pictureBoxMedia").Image.Size + " " + md.ClientSize;
                        md.Close();
                    };
                    izleyici.Start();
                    Ortam.Cagir(kutu("1_resim.png"), "OnClick", EventArgs.Empty);
                }
                Assert.Equal("1_resim.png {Width=320, Height=200} {Width=320, Height=200}", gosterilen);
                Assert.Empty(ortam.Mesajlar);

                // Another machine's selection releases the tiles.
                var tile = kutu("1_resim.png");
                Sec(form, "Shrink Makinası SM-50");
                Assert.True(tile.IsDisposed);
                Assert.Empty(panel.Controls);
            }
        }

        [Fact]
        public void Excel_MakinalarVeOzelliklerYazilir()
        {
            using (new Ortam("satis"))
            {
                var form = Ac();
                var makinalar = ExceleGonder(form, "DgvMakinalar");
                Assert.Equal("Makina Adı;Açıklama;Tutarı ₺;Tutarı $;Tutarı €", makinalar[0]);
                Assert.StartsWith(PM200 + ";Yatay akışlı paketleme;6759;", makinalar[1]);
                Assert.Equal(4, makinalar.Length);

                Sec(form, PM200);
                Assert.Equal(new[] { "Başlık;Değer", "Kapasite;60 paket/dk", "Güç;3 kW" }, ExceleGonder(form, "DgvMakinaOzellikleri"));
            }
        }

        [Fact]
        public void KurBeslemesi_Ulasilamaz_BildirilirTlFiyatKalir()
        {
            using (var ortam = new Ortam("satis"))
            {
                Program.DovizKurlariUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/kurlar/today.xml";
                var form = new SatisModulu();
                form.Show();
                Assert.True(Ortam.Bekle(() => ortam.Mesajlar.Count > 0, 15000));
                Assert.StartsWith("Döviz Kurları Alınamadı!", Assert.Single(ortam.Mesajlar));

                var makina = Gosterilen(form).Single(m => m.Adi == PM200);
                Assert.Equal(6759, makina.PriceTl, 6);
                Assert.Equal(0, makina.PriceDollar);
                Assert.True(Makinalar(form).Visible);
                Assert.Equal(3, Makinalar(form).Rows.Count);
                Assert.Equal("  Dolar: 0  Euro: 0", KurSatiri(form).Text);
            }
        }
    }
}
