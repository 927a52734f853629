using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using ElneVio.Views.Uretim;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;
using System.Linq;
using System.Net;
using System.Windows.Forms;
using Xunit;
using static ElneVio.Tests.Ortam;

namespace ElneVio.Tests
{
    public class UretimTests
    {
        const string PM = "PAKETLEME MAKİNASI PM-200", SM = "SHRİNK MAKİNASI SM-50", DM = "SIVI DOLUM MAKİNASI DM-8";
        static T A<T>(object form, string ad) => Ortam.Alan<T>(form, ad);
        static TreeView Agac(UretimModulu m) => A<TreeView>(m, "treeViewMakinalar");
        static ListView Liste(UretimModulu m) => A<ListView>(m, "listViewMalzemeler");
        static string Tutar(UretimModulu m, int maliyetId) => Liste(m).Items[maliyetId.ToString()].SubItems[2].Text;
        static string[] Adlar(TreeNode grup) => grup.Nodes.Cast<TreeNode>().Select(n => n.Text).ToArray();
        static void Sec(UretimModulu m, TreeNode node) => Agac(m).SelectedNode = node;

        static UretimModulu Modul()
        {
            var m = new UretimModulu();
            m.Show();
            Assert.True(Ortam.Bekle(() => Agac(m).Visible));
            return m;
        }

        // Opening a group node loads its machines' costs.
        static TreeNode Grup(UretimModulu m, int id)
        {
            var node = Agac(m).Nodes[id.ToString()];
            node.Expand();
            Assert.True(Ortam.Bekle(() => m.ListMakinaGroup.Single(g => g.Id == id).Displayed));
            return node;
        }

        static MakinaInsert MakinaFormu(MakinaInsert form, string adi, string adedi, string islemeZamani)
        {
            form.Show();
            Assert.True(Ortam.Bekle(() => A<ComboBox>(form, "cmbBoxGroup").SelectedItem != null));
            A<TextBox>(form, "textBoxMakinaAdi").Text = adi;
            A<TextBox>(form, "textBoxAdedi").Text = adedi;
            A<TextBox>(form, "textBoxIslemeZamani").Text = islemeZamani;
            return form;
        }

        static Makina YeniMakina(UretimModulu m, int grupId, string adi, string adedi = "", string islemeZamani = "")
        {
            A<Button>(MakinaFormu(new MakinaInsert(m, grupId), adi, adedi, islemeZamani), "btnKaydet").PerformClick();
            return m.ListMakina.Single(x => x.Adi == adi);
        }

        static List<Makina> Sunucudakiler() => WebService.RequestGetAll<Makina.Liste>("MakinalarGetAll", 1).Makinalar;

        [Fact]
        public void Kurallar_MaliyetTutari_IscilikSaatUcreti_GuncelGiderler()
        {
            var giderler = new List<Gider> { new Gider { Adi = "İşçi Maaşları", Tutari = 99000 }, new Gider { Adi = "Personel Sayısı", Tutari = 5 } };
            Assert.Equal(100, UretimModulu.GetIscilikSaatUcreti(giderler));
            giderler.Add(new Gider { Adi = "Sigorta(Sgk)", Tutari = 19800 });
            Assert.Equal(120, UretimModulu.GetIscilikSaatUcreti(giderler));
            // Without a personnel count there is no hourly rate.
            Assert.Equal(0, UretimModulu.GetIscilikSaatUcreti(giderler.Where(g => g.Adi != "Personel Sayısı").ToList()));

            var makina = new Makina { Adedi = 4, IslemeZamani = 3 };
            double Tutari(int id, double tutar, Makina mk = null)
            {
                var maliyet = (mk ?? makina).GetMaliyet(id);
                maliyet.Tutari = tutar;
                return UretimModulu.GetMaliyetTutari(mk ?? makina, maliyet, giderler.Take(2).ToList());
            }
            // Sarf Malzemeler and Amortisman / 12 / Adedi; general costs per unit; a materials cost as it is; labour: rate * IslemeZamani.
            Assert.Equal(new[] { 50, 500, 25, 617.5, 300 }, new[] { (5, 2400), (9, 24000), (11, 100), (1, 617.5), (10, 0) }.Select(x => Tutari(x.Item1, x.Item2)));
            Assert.Equal(100, makina.GetMaliyet(10).Miktari);
            Assert.Equal(2000, Tutari(9, 24000, new Makina()));   // Adedi 0: not split per unit

            using (new Ortam("uretim"))
            {
                // The templates are left out; of two entries of one expense the latest counts.
                var cevap = WebService.GetResponse(new NameValueCollection
                {
                    ["request"] = "FinansInsert", ["sirketId"] = "1", ["keyword"] = Program.Keyword, ["adi"] = "Elektrik Sarfiyatı", ["tutari"] = "1800", ["turu"] = "",
                    ["donemi"] = "Aralık 2026", ["aciklama"] = "", ["makinaMaliyeti"] = "Elektrik Sarfiyatı", ["tutaraEkle"] = "True", ["maliyetUpdate"] = "True"
                }, null);
                Assert.Equal(1, cevap.State);
                var guncel = UretimModulu.GetGuncelGiderler();
                Assert.Equal(new[] { "İşçi Maaşları:99000", "Personel Sayısı:5", "Elektrik Sarfiyatı:1800", "Amortisman:24000" }, guncel.Select(g => g.Adi + ":" + g.Tutari));
            }
        }

        [Fact]
        public void MakinaEkle_DepodanSarfMalzemesi_MaliyetDokumu()
        {
            using (var ortam = new Ortam("uretim"))
            {
                var m = Modul();
                // Groups that cannot be loaded close the form once the user is told.
                string adres = Program.JsonUrl;
                Program.JsonUrl = "http://127.0.0.1:" + BosPort() + "/";
                var kapanan = new MakinaInsert(m, 1);
                kapanan.Show();
                Assert.True(Ortam.Bekle(() => kapanan.IsDisposed));
                Assert.Contains(ortam.Mesajlar, x => x.Contains("İnternete Bağlanılamadı!"));
                Program.JsonUrl = adres;
                Assert.Equal(new[] { "1 - Paketleme (2)", "2 - Dolum (1)", "3 - Diğer Makinalar (0)" }, Agac(m).Nodes.Cast<TreeNode>().Select(n => n.Text));
                var paketleme = Grup(m, 1);
                // A processing time that is not a whole number is refused before anything is sent.
                var form = MakinaFormu(new MakinaInsert(m, 1), "Kesim Km-1", "4", "1,5");
                Tikla(form, "btnKaydet");
                Assert.NotEmpty(A<ErrorProvider>(form, "errorProvider").GetError(A<TextBox>(form, "textBoxIslemeZamani")));
                Yaz(form, "textBoxIslemeZamani", "3");
                Tikla(form, "btnKaydet");
                var makina = m.ListMakina.Single(x => x.Adi == "Kesim Km-1");
                Assert.Equal(new[] { PM, SM, "KESİM KM-1" }, Adlar(paketleme));
                Assert.Equal("1 - Paketleme (3)", paketleme.Text);

                // Sarf Malzemeler from stock: 16 x 45 + 4 x 420 = 2400.
                Sec(m, paketleme.Nodes[makina.Id.ToString()].Nodes["5"]);
                Ortam.Cagir(m, "DepodanMalzemeEkle");
                var depo = A<DataGridView>(m, "dgvDepo");
                foreach (var (stokId, miktar) in new[] { (1, "16"), (3, "4") })
                {
                    var satir = depo.Rows.Cast<DataGridViewRow>().Single(r => ((Malzeme)r.DataBoundItem).Id == stokId);
                    depo.CurrentCell = satir.Cells["EklenecekMiktar"];
                    satir.Cells["EklenecekMiktar"].Value = miktar;
                }
                A<Button>(m, "btnMalzemeEkle").PerformClick();
                Assert.Equal(2400, SunucudakiMalzemeler(makina.Id, 5).Sum(x => x.ToplamTutari));

                // Expenses that cannot be loaded show no breakdown; the next machine asks again.
                Program.JsonUrl = "http://127.0.0.1:" + BosPort() + "/";
                Sec(m, paketleme.Nodes["2"]);
                Assert.False(Liste(m).Visible);
                Program.JsonUrl = adres;
                // From another machine's breakdown to this one.
                Sec(m, paketleme.Nodes["1"]);
                Assert.Equal("4.000,00 TL", Tutar(m, 10));
                Sec(m, paketleme.Nodes[makina.Id.ToString()]);
                // Sarf 2400 / 12 / 4, Elektrik 1200 / 4, Amortisman 24000 / 12 / 4, İşçilik 100 * 3.
                Assert.Equal(new[] { "50,00 TL", "300,00 TL", "500,00 TL", "300,00 TL" }, new[] { 5, 6, 9, 10 }.Select(id => Tutar(m, id)));
                Assert.Equal("100", Liste(m).Items["10"].SubItems[1].Text);
                Assert.Equal("4 adet", A<Label>(m, "lblAdedi").Text);

                // Search selects the first machine whose name holds the text.
                Assert.True(A<Button>(m, "btnMakinaAra").Visible && A<Button>(m, "btnMakinaSort").Visible);
                A<Button>(m, "btnMakinaAra").PerformClick();
                A<TextBox>(m, "tBoxMakinaAra").Text = "shrink";
                Assert.Equal("2", Agac(m).SelectedNode.Name);
            }
        }

        [Fact]
        public void MaliyetMalzemeleri_KopyalaYapistirDuzenle_TekVeCokluSil()
        {
            using (var ortam = new Ortam("uretim"))
            {
                var m = Modul();
                var paketleme = Grup(m, 1);
                var mekanik = paketleme.Nodes["1"].Nodes["1"];
                Sec(m, mekanik);
                Assert.Equal(new[] { "Rulman 6204:4", "Sac Levha 2mm:12,5" }, Liste(m).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ":" + i.SubItems[2].Text));
                foreach (ListViewItem item in Liste(m).Items) item.Selected = true;
                Ortam.Cagir(m, "sagMenuMalzemeCopy_Click", null, EventArgs.Empty);

                // Into SM-50's cost, which holds Rulman already: only Sac Levha is added.
                var hedef = paketleme.Nodes["2"].Nodes["1"];
                Sec(m, hedef);
                // Sorted by a column, the list shows each pasted material on its own row.
                Ortam.Cagir(Liste(m), "OnColumnClick", new ColumnClickEventArgs(1));
                Ortam.Cagir(m, "sagMenuMalzemePaste_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Rulman 6204:2", "Sac Levha 2mm:12,5" }, SunucudakiMalzemeler(2, 1).Select(x => x.Adi + ":" + x.Miktari));
                Assert.Equal(new[] { "Rulman 6204:2", "Sac Levha 2mm:12,5" }, Liste(m).Items.Cast<ListViewItem>().Select(i => i.SubItems[1].Text + ":" + i.SubItems[2].Text));
                Ortam.Cagir(m, "sagMenuMalzemePaste_Click", null, EventArgs.Empty);
                Assert.Contains(ortam.Mesajlar, x => x.Contains("Seçtiğiniz malzemeler zaten eklenmiş!"));

                // The pasted one edited (MalzemeUpdate): 2 x 45 + 10 x 35.
                Liste(m).Items[1].Selected = true;
                Ortam.Cagir(m, "sagMenuMalzemeUpdate_Click", null, EventArgs.Empty);
                var form = Application.OpenForms.OfType<MalzemeUpdate>().Single();
                A<TextBox>(form, "textBoxMiktari").Text = "10";
                A<Button>(form, "btnKaydet").PerformClick();
                Sec(m, paketleme.Nodes["2"]);
                Assert.Equal("440,00 TL", Tutar(m, 1));

                Sec(m, hedef);
                Liste(m).Items[1].Selected = true;
                Ortam.Cagir(m, "sagMenuMalzemeDelete_Click", null, EventArgs.Empty);
                Assert.Equal(new[] { "Rulman 6204" }, SunucudakiMalzemeler(2, 1).Select(x => x.Adi));

                Sec(m, mekanik);
                foreach (ListViewItem item in Liste(m).Items) item.Selected = true;
                Ortam.Cagir(m, "sagMenuMalzemeDelete_Click", null, EventArgs.Empty);
                Assert.Empty(SunucudakiMalzemeler(1, 1));
                Assert.Equal(0, Liste(m).Items.Count);
                Sec(m, paketleme.Nodes["1"]);
                Assert.Equal("0,00 TL", Tutar(m, 1));
            }
        }

        [Fact]
        public void MakinaDuzenleVeSil_OzellikResimVideo()
        {
            using (var ortam = new Ortam("uretim"))
            {
                string klasor = Directory.CreateDirectory(Path.Combine(Program.LocalFolderPath, "Secilen")).FullName;
                string resim = Path.Combine(klasor, "on.png"), video = Path.Combine(klasor, "tanitim.mp4");
                using (var bmp = new Bitmap(30, 20)) bmp.Save(resim, ImageFormat.Png);
                File.WriteAllBytes(video, new byte[] { 1, 2, 3, 4, 5 });

                var m = Modul();
                var paketleme = Grup(m, 1);
                var makina = YeniMakina(m, 1, "Deneme Makinası", "1", "2");
                YeniMakina(m, 1, "Son Makina");

                // Files picked as ChooseMedia_Click adds them after the file dialog.
                var form = MakinaFormu(new MakinaInsert(m, makina, m.ListMakinaGroup), "Deneme Makinası", "2", "5");
                Assert.True(A<Button>(form, "btnVideoSec").Visible);
                var ozellikler = A<DataGridView>(form, "dgvMakinaOzellikleri");
                ozellikler.Rows.Add("Güç", "5 kW");
                // A file dropped on a feature row moves nothing.
                var satir = ozellikler.PointToScreen(ozellikler.GetCellDisplayRectangle(0, 0, false).Location);
                Ortam.Cagir(form, "DGV_DragDrop", ozellikler, new DragEventArgs(new DataObject(DataFormats.FileDrop, new[] { resim }), 0, satir.X + 5, satir.Y + 5, DragDropEffects.All, DragDropEffects.Move));
                Ortam.Cagir(form, "AddPictureBox", new Media { Url = resim, Type = Media.Types.Image }, 0);
                Ortam.Cagir(form, "AddPictureBox", new Media { Url = video, Type = Media.Types.Video }, 1);
                Assert.Empty(A<System.Collections.IList>(ortam.Sunucu, "hataRaporlari"));
                // Out of range, the processing time is refused before anything is sent.
                Yaz(form, "textBoxIslemeZamani", "40000");
                Tikla(form, "btnKaydet");
                Assert.Equal(2, Sunucudakiler().Single(x => x.Id == makina.Id).IslemeZamani);
                Yaz(form, "textBoxIslemeZamani", "5");
                A<Button>(form, "btnKaydet").PerformClick();
                var kayit = Sunucudakiler().Single(x => x.Id == makina.Id);
                Assert.Equal((2d, 5), (kayit.Adedi, kayit.IslemeZamani));
                Assert.Equal("Güç: 5 kW", kayit.Ozellikler.Single().ToString());
                Assert.Equal(new[] { ".png", ".mp4" }, kayit.Medias.Select(x => Path.GetExtension(x.Name)));
                using (var wc = new WebClient()) Assert.Equal(5, wc.DownloadData(kayit.Medias[1].Url).Length);

                // The picture is taken off and the machine saved again: the file goes too.
                form = new MakinaInsert(m, makina, m.ListMakinaGroup);
                form.Show();
                var panel = A<Panel>(form, "panelMedia");
                Assert.True(Ortam.Bekle(() => panel.Controls.Count == 2));
                Ortam.Cagir(form, "RemovePictureBox", panel.Controls[0], panel);
                A<Button>(form, "btnKaydet").PerformClick();
                Assert.Equal(new[] { kayit.Medias[1].Name }, Sunucudakiler().Single(x => x.Id == makina.Id).Medias.Select(x => x.Name));
                Assert.True(Ortam.Bekle(() => !File.Exists(Path.Combine(ortam.Sunucu.MediaFolder, kayit.Medias[0].Name))));

                Sec(m, paketleme.Nodes[makina.Id.ToString()]);
                Ortam.Cagir(m, "OnDelete", m, EventArgs.Empty);
                Assert.DoesNotContain(Sunucudakiler(), x => x.Id == makina.Id);
                Assert.Equal(new[] { PM, SM, "SON MAKİNA" }, Adlar(paketleme));
                Assert.Equal("1 - Paketleme (3)", paketleme.Text);
                // Opened again, the machine after the deleted one keeps its place.
                Assert.Equal(Adlar(paketleme), Adlar(Agac(Modul()).Nodes["1"]));
            }
        }

        [Fact]
        public void MakinaGruplari_EkleAdDegistirSiralaSil_SiralamaDugmesi()
        {
            using (var ortam = new Ortam("uretim"))
            {
                var m = Modul();
                var paketleme = Grup(m, 1);
                // The sort button orders machines that have a saved order: A–Z, then Z–A. It saves nothing.
                Ortam.Cagir(m, "MoveMakinaInGroup", paketleme.Nodes["2"], 0);
                A<Button>(m, "btnMakinaSort").PerformClick();
                Assert.Equal(new[] { PM, SM }, Adlar(paketleme));
                Assert.Equal(new[] { SM, PM }, Adlar(Agac(Modul()).Nodes["1"]));
                A<Button>(m, "btnMakinaSort").PerformClick();
                Assert.Equal(new[] { SM, PM }, Adlar(paketleme));
                Sec(m, paketleme.Nodes["1"].Nodes["1"]);

                var form = new MakinaGroups(m);
                form.Show();
                var liste = A<ListBox>(form, "lstBoxGroups");
                Assert.True(Ortam.Bekle(() => liste.Items.Count == 2));
                // A save with nothing changed (moved up and back) warns; a later save still goes
                // through.
                liste.SelectedIndex = 1;
                Tikla(form, "BtnUp");
                Tikla(form, "BtnDown");
                Tikla(form, "BtnSave");
                Assert.Contains(ortam.Mesajlar, x => x.Contains("herhangi bir değişiklik yapmadınız"));
                A<TextBox>(form, "txtBoxGroup").Text = "Kesim";
                A<Button>(form, "BtnAdd").PerformClick();
                liste.SelectedIndex = 2;
                A<Button>(form, "BtnUp").PerformClick();
                liste.SelectedIndex = 2;
                Ortam.Cagir(form, "RightMenuRename_Click", null, EventArgs.Empty);
                // The name of another group, even a new one, is refused.
                A<TextBox>(form, "txtBoxGroup").Text = "kesim";
                A<Button>(form, "BtnRename").PerformClick();
                Assert.Equal("Bu isimde bir grup zaten var!", A<ErrorProvider>(form, "errorProvider").GetError(A<TextBox>(form, "txtBoxGroup")));
                A<TextBox>(form, "txtBoxGroup").Text = "Dolum Hattı";
                A<Button>(form, "BtnRename").PerformClick();
                liste.SelectedIndex = 0;
                Ortam.Cagir(form, "RightMenuDelete_Click", null, EventArgs.Empty);
                A<Button>(form, "BtnSave").PerformClick();

                Assert.Equal(new[] { "1:Kesim", "2:Dolum Hattı" }, WebService.RequestGetAll<MakinaGroup.Liste>("MakinaGroupsGetAll", 1).Groups.Select(g => g.Order + ":" + g.Name));
                // The deleted group's machines stand in "Diğer Makinalar".
                Assert.Equal(new[] { "1 - Kesim (0)", "2 - Dolum Hattı (1)", "3 - Diğer Makinalar (2)" }, Agac(m).Nodes.Cast<TreeNode>().Select(n => n.Text));

                // Costs load again in the new group; a cost's materials are not cached twice.
                var diger = Grup(m, 0);
                Sec(m, diger.Nodes["1"].Nodes["1"]);
                Assert.Equal(2, m.ListMalzeme.Count(x => x.MakinaId == 1 && x.MaliyetId == 1));
                Liste(m).Items[0].Selected = true;
                Ortam.Cagir(m, "sagMenuMalzemeCopy_Click", null, EventArgs.Empty);
                Assert.Single(m.PanoMalzeme);
            }
        }

        [Fact]
        public void MakinaTasima_SurukleVeTasiMenusu_SiraKorunur()
        {
            using (new Ortam("uretim"))
            {
                var m = Modul();
                var paketleme = Grup(m, 1);
                var dolum = Grup(m, 2);
                var kesim = YeniMakina(m, 1, "Kesim Km-1");
                const string KM = "KESİM KM-1";

                // Dropped on the first machine of its own group.
                Ortam.Cagir(m, "MoveMakinaInGroup", paketleme.Nodes[kesim.Id.ToString()], 0);
                Assert.Equal(new[] { KM, PM, SM }, Adlar(paketleme));
                // The Taşı menu appends to the chosen group.
                Sec(m, paketleme.Nodes["2"]);
                Ortam.Cagir(m, "ToolStripItemMoveToGroup_Click", new ToolStripMenuItem { Name = "2" }, EventArgs.Empty);
                // Dropped on a machine of another group: it takes that machine's place.
                Ortam.Cagir(m, "MoveMakinaToGroup", paketleme.Nodes[kesim.Id.ToString()], dolum, 0);
                Assert.Equal(new[] { KM, DM, SM }, Adlar(dolum));
                // Moving down, a machine lands before the one it was dropped on.
                Ortam.Cagir(m, "MoveMakinaInGroup", dolum.Nodes[kesim.Id.ToString()], 2);
                Assert.Equal(new[] { DM, KM, SM }, Adlar(dolum));
                // Moved to another group in its edit form, it goes to the end.
                var form = MakinaFormu(new MakinaInsert(m, m.ListMakina.Single(x => x.Id == 1), m.ListMakinaGroup), "Paketleme Makinası PM-200", "2", "40");
                A<ComboBox>(form, "cmbBoxGroup").SelectedItem = m.ListMakinaGroup.Single(g => g.Id == 2);
                A<Button>(form, "btnKaydet").PerformClick();

                IEnumerable<string> DolumSiralari() => Sunucudakiler().Where(x => x.GroupId == 2).OrderBy(x => x.Order).Select(x => x.Id + ":" + x.Order);
                Assert.Equal(new[] { "3:1", "4:2", "2:3", "1:4" }, DolumSiralari());
                Assert.Equal(new[] { DM, KM, SM, PM }, Adlar(Agac(Modul()).Nodes["2"]));

                // After a sort, a move saves the whole order shown: within the group (DM-8 dropped on
                // SM-50), then, sorted again, out of the group (SM-50 by the Taşı menu) and back in at the end.
                A<Button>(m, "btnMakinaSort").PerformClick();
                // With no node selected after the sort, a right click on the tree opens no menu.
                var menu = A<ContextMenuStrip>(m, "sagMenuMakinalar");
                menu.Show(Agac(m), Point.Empty);
                Assert.False(menu.Visible);
                Ortam.Cagir(m, "MoveMakinaInGroup", dolum.Nodes["3"], 2);
                Assert.Equal(new[] { KM, PM, DM, SM }, Adlar(dolum));
                Assert.Equal(new[] { "4:1", "1:2", "3:3", "2:4" }, DolumSiralari());
                A<Button>(m, "btnMakinaSort").PerformClick();
                Sec(m, dolum.Nodes["2"]);
                Ortam.Cagir(m, "ToolStripItemMoveToGroup_Click", new ToolStripMenuItem { Name = "1" }, EventArgs.Empty);
                Assert.Equal(new[] { DM, PM, KM }, Adlar(dolum));
                Assert.Equal(new[] { "3:1", "1:2", "4:3" }, DolumSiralari());
                A<Button>(m, "btnMakinaSort").PerformClick();
                Ortam.Cagir(m, "MoveMakinaToGroup", Agac(m).Nodes["1"].Nodes["2"], dolum, 3);
                Assert.Equal(new[] { KM, PM, DM, SM }, Adlar(dolum));
                // Opened again, the module shows the same order.
                Assert.Equal(Adlar(dolum), Adlar(Agac(Modul()).Nodes["2"]));
            }
        }
    }
}
