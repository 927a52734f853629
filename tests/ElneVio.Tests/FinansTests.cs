using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using ElneVio.Views.Finans;
using ElneVio.Views.Uretim;
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows.Forms;
using Xunit;

namespace ElneVio.Tests
{
    // The seed's company 1 has the entries of "Kasım 2026": İşçi Maaşları 99000 (Id 12), Personel
    // Sayısı 5 (13, not money), Elektrik Sarfiyatı 1200 (14), Amortisman 24000 (15).
    public class FinansTests
    {
        static FinansModulu Ac(string ay)
        {
            var modul = new FinansModulu();
            modul.Show();
            Assert.True(Ortam.Bekle(() => modul.ListAllGider != null));
            Ortam.Alan<ComboBox>(modul, "cBoxYil").SelectedItem = "2026";
            Ortam.Alan<ComboBox>(modul, "cBoxAy").SelectedItem = ay;
            return modul;
        }

        static List<Gider> Satirlar(FinansModulu modul) =>
            modul.dgvFinans.Rows.Cast<DataGridViewRow>().Select(r => (Gider)r.DataBoundItem).ToList();

        static string Toplam(FinansModulu modul) => modul.Controls.Find("lbldgvFinansToplamTutar", true)[0].Text;

        static void Sec(FinansModulu modul, string adi) =>
            modul.dgvFinans.CurrentCell = modul.dgvFinans.Rows.Cast<DataGridViewRow>().Single(r => ((Gider)r.DataBoundItem).Adi == adi).Cells["Adi"];

        static List<Gider> Sunucudakiler() =>
            WebService.RequestGetAll<Gider.Liste>("FinansGetAll", 1).Giderler.Where(g => g.Aciklamasi != "Default").ToList();

        // Opens the expense dialog the way the user does (menu item or right-click menu), fills it
        // when it is shown and saves; returns when the dialog closes itself after saving.
        static void Diyalog(ToolStripItem menu, string adi, string tutar, string ay, string aciklama, bool kapat = false)
        {
            bool kaydedildi = false;
            var baslangic = DateTime.Now;
            var zamanlayici = new Timer { Interval = 50 };
            zamanlayici.Tick += (s, e) =>
            {
                var form = Application.OpenForms.OfType<FinansInsert>().FirstOrDefault(f => f.Visible);
                if (form == null) return;
                if (kaydedildi) { if (DateTime.Now - baslangic > TimeSpan.FromSeconds(15)) form.Close(); return; }
                kaydedildi = true;
                var giderAdi = Ortam.Alan<ComboBox>(form, "comboBoxGiderAdi");
                if (adi != null) giderAdi.SelectedItem = giderAdi.Items.Cast<Gider>().Single(g => g.Adi == adi);
                Ortam.Alan<TextBox>(form, "textBoxTutari").Text = tutar;
                Ortam.Alan<ComboBox>(form, "comboBoxAy").SelectedItem = ay;
                Ortam.Alan<ComboBox>(form, "comboBoxYil").SelectedItem = "2026";
                Ortam.Alan<TextBox>(form, "textBoxAciklama").Text = aciklama;
                Ortam.Alan<Button>(form, "btnKaydet").PerformClick();
                if (kapat) form.Close();
            };
            zamanlayici.Start();
            menu.PerformClick();
            zamanlayici.Stop();
            Assert.True(kaydedildi);
        }

        static ToolStripItem GiderEkle(FinansModulu modul) => Ortam.Alan<ToolStripMenuItem>(modul, "ustMenuGiderEkle");

        [Fact]
        public void Finans_DonemSecilenDonemiGosterir()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Kasım");
                Assert.Equal(new[] { 12, 13, 14, 15 }, Satirlar(modul).Select(g => g.Id));
                // Personel Sayısı is a count: it stays out of the money total.
                Assert.Equal("Toplam Tutar: 124.200,00 TL", Toplam(modul));

                Ortam.Alan<ComboBox>(modul, "cBoxAy").SelectedItem = "Ekim";
                Assert.Empty(Satirlar(modul));
                Assert.Equal("Toplam Tutar: 0,00 TL", Toplam(modul));
                // With no row, the right-click menu's edit and delete do nothing.
                ((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuUpdate.PerformClick();
                ((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuDelete.PerformClick();
                Assert.Empty(o.Mesajlar);

                // No list from the server: the loading form closes.
                Program.JsonUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/";
                new FinansModulu().Show();
                Assert.Contains(o.Mesajlar, m => m.Contains("İnternete Bağlanılamadı!"));
                Assert.True(Ortam.Bekle(() => !Application.OpenForms.OfType<LoadingForm>().Any(f => f.Visible)));
            }
        }

        [Fact]
        public void Finans_SecilenGiderinGecmisiVeToplami()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Kasım");
                Diyalog(GiderEkle(modul), "Elektrik Sarfiyatı", "1500", "Aralık", "Aralık faturası");

                Sec(modul, "Elektrik Sarfiyatı");
                var liste = Ortam.Alan<CustomListView>(modul, "listViewGiderGecmisKayitlar");
                Assert.True(liste.Visible);
                Assert.Equal("Elektrik Sarfiyatı Gider Kayıtları", Ortam.Alan<Label>(modul, "lblGecmisGiderlerBaslik").Text);
                // The template (Donemi "1", "Default") is not part of the history.
                Assert.Equal(new[] { "1|1.200,00 TL|Kasım 2026", "2|1.500,00 TL|Aralık 2026" },
                    liste.Items.Cast<ListViewItem>().Select(i => i.Text + "|" + i.SubItems[2].Text + "|" + i.SubItems[3].Text));
                var toplam = Ortam.Alan<LabelToplamTutar>(modul, "lblLstViewToplamTutar");
                Assert.Equal("Toplam Tutar: 2.700,00 TL - Ortalama Tutar: 1.350,00 TL", toplam.Text);

                // A count is shown and totalled as a plain number.
                Sec(modul, "Personel Sayısı");
                Assert.Equal("5", liste.Items[0].SubItems[2].Text);
                Assert.Equal("Toplam: 5 - Ortalama: 5", toplam.Text);
            }
        }

        [Fact]
        public void Finans_GiderEkle()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Aralık");

                // Without an expense chosen nothing is sent.
                Diyalog(GiderEkle(modul), null, "10", "Aralık", "", kapat: true);
                Assert.DoesNotContain(Sunucudakiler(), g => g.Donemi == "Aralık 2026");

                Diyalog(GiderEkle(modul), "Elektrik Sarfiyatı", "1500,5", "Aralık", "Aralık faturası");
                var yeni = Sunucudakiler().Single(g => g.Donemi == "Aralık 2026");
                Assert.Equal(("Elektrik Sarfiyatı", 1500.5, "Genel Üretim Giderleri", "Aralık faturası", "Elektrik Sarfiyatı", true),
                    (yeni.Adi, yeni.Tutari, yeni.Turu, yeni.Aciklamasi, yeni.MakinaMaliyeti, yeni.TutaraEkle));

                // The period on screen shows only the new entry; the template keeps its period.
                Assert.Equal(new[] { yeni.Id }, Satirlar(modul).Select(g => g.Id));
                Assert.Equal("Toplam Tutar: 1.500,50 TL", Toplam(modul));
                Assert.Equal("1", modul.ListAllGider.Single(g => g.Adi == "Elektrik Sarfiyatı" && g.Aciklamasi == "Default").Donemi);

                // Another period's entry is kept but not shown here.
                Diyalog(GiderEkle(modul), "Su Sarfiyatı", "300", "Ekim", "");
                Assert.Contains(Sunucudakiler(), g => g.Adi == "Su Sarfiyatı" && g.Donemi == "Ekim 2026" && g.Tutari == 300);
                Assert.Equal(new[] { yeni.Id }, Satirlar(modul).Select(g => g.Id));
                Assert.Empty(o.Mesajlar);
            }
        }

        [Fact]
        public void Finans_AyniGiderVeDonemIlkKaydiGunceller()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Kasım");

                o.Onay = DialogResult.No;
                Diyalog(GiderEkle(modul), "Elektrik Sarfiyatı", "1350", "Kasım", "ikinci");
                Assert.Contains(o.Mesajlar, m => m.Contains("Aynı Gider kaydı daha önce yapıldı. Gider tutarı güncellensin mi?"));
                Assert.Equal(1200, Sunucudakiler().Single(g => g.Id == 14).Tutari);

                o.Onay = DialogResult.Yes;
                Diyalog(GiderEkle(modul), "Elektrik Sarfiyatı", "1350", "Kasım", "ikinci");
                var kasim = Sunucudakiler().Where(g => g.Adi == "Elektrik Sarfiyatı" && g.Donemi == "Kasım 2026").ToList();
                Assert.Equal((14, 1350.0, "ikinci"), (kasim.Single().Id, kasim.Single().Tutari, kasim.Single().Aciklamasi));
                Assert.Equal(1350, Satirlar(modul).Single(g => g.Id == 14).Tutari);
                Assert.Equal(4, Satirlar(modul).Count);
                Assert.Equal("Toplam Tutar: 124.350,00 TL", Toplam(modul));
            }
        }

        [Fact]
        public void Finans_GiderDuzenle()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Kasım");
                Sec(modul, "İşçi Maaşları");
                // An unreachable server is told and the dialog stays open.
                string adres = Program.JsonUrl;
                Program.JsonUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/";
                Diyalog(((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuUpdate, null, "1", "Kasım", "", kapat: true);
                Assert.Equal(new[] { ": İnternete Bağlanılamadı!" }, o.Mesajlar);
                o.Mesajlar.Clear();
                Program.JsonUrl = adres;
                Diyalog(((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuUpdate, null, "101500,25", "Kasım", "Kasım maaşları + prim");

                var g = Sunucudakiler().Single(x => x.Id == 12);
                Assert.Equal((101500.25, "Kasım 2026", "Kasım maaşları + prim"), (g.Tutari, g.Donemi, g.Aciklamasi));
                Assert.Equal(101500.25, Satirlar(modul).Single(x => x.Id == 12).Tutari);
                Assert.Equal("Toplam Tutar: 126.700,25 TL", Toplam(modul));
                Assert.Empty(o.Mesajlar);
            }
        }

        [Fact]
        public void Finans_GiderSil()
        {
            using (var o = new Ortam("finans"))
            {
                var modul = Ac("Kasım");
                Sec(modul, "Amortisman");
                o.Onay = DialogResult.No;
                ((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuDelete.PerformClick();
                Assert.Equal(4, Sunucudakiler().Count);

                o.Onay = DialogResult.Yes;
                ((SagMenu)modul.dgvFinans.ContextMenuStrip).SagMenuDelete.PerformClick();
                Assert.Contains(o.Mesajlar, m => m.Contains("Kasım 2026 dönemi Amortisman gider kaydını silmek istediğinizden emin misiniz?"));
                Assert.DoesNotContain(Sunucudakiler(), g => g.Id == 15);
                Assert.Equal(new[] { 12, 13, 14 }, Satirlar(modul).Select(g => g.Id));
                Assert.Equal("Toplam Tutar: 100.200,00 TL", Toplam(modul));
            }
        }
    }
}
