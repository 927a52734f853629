using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using ElneVio.Views.Admin;
using ElneVio.Views.Yonetim;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ElneVio.Tests.Ortam;

namespace ElneVio.Tests
{
    public class AdminTests
    {

        [Fact]
        public void SirketInsert_SirketVeYoneticisiEklenir_AlinmisAdReddedilir()
        {
            using (var ortam = new Ortam("admin"))
            {
                var form = new SirketInsert();
                form.Show();
                // An empty field is marked and nothing is sent.
                Yaz(form, "textBoxSirketAdi", "Yeni Makina Ltd.");
                Tikla(form, "btnKaydet");
                Assert.Single(WebService.RequestGetAll<Sirket.Liste>("SirketlerGetAll", 1).Sirketler);

                Yaz(form, "textBoxKullaniciAdi", "yeniyonetici");
                Yaz(form, "textBoxSifre", "5678");
                Tikla(form, "btnKaydet");
                var sirket = WebService.RequestGetAll<Sirket.Liste>("SirketlerGetAll", 1).Sirketler.Single(s => s.Adi == "Yeni Makina Ltd.");
                var yonetici = Ortam.Giris("yeniyonetici", "5678");
                Assert.Equal(GirisYetkisi.Yonetici, yonetici.GirisYetkisi);
                Assert.Equal(sirket.Id, yonetici.SirketId);
                // The new company has its expense templates, which FinansInsert offers.
                Assert.Contains(WebService.RequestGetAll<Gider.Liste>("FinansGetAll", sirket.Id).Giderler, g => g.Adi == "İşçi Maaşları" && g.Aciklamasi == "Default" && g.Donemi == "1");

                form = new SirketInsert();
                form.Show();
                Yaz(form, "textBoxSirketAdi", "Yeni Makina Ltd.");
                Yaz(form, "textBoxKullaniciAdi", "baska");
                Yaz(form, "textBoxSifre", "1");
                Tikla(form, "btnKaydet");
                Assert.Contains(ortam.Mesajlar, m => m.Contains("daha önceden kaydedildiği için"));
                Assert.Equal(2, WebService.RequestGetAll<Sirket.Liste>("SirketlerGetAll", 1).Sirketler.Count);
            }
        }

        [Fact]
        public void AdminKullaniciGirisi_SecilenKullaniciylaMenuAcilir()
        {
            using (new Ortam("admin"))
            {
                var form = new AdminKullaniciGirisi();
                form.Show();
                var sirketler = Ortam.Alan<ComboBox>(form, "comboBoxSirket");
                var kullanicilar = Ortam.Alan<ComboBox>(form, "comboBoxKullanici");
                Assert.True(Ortam.Bekle(() => sirketler.Items.Count == 1));

                // Nothing is chosen: no menu opens.
                Tikla(form, "btnGiris");
                Assert.Equal(GirisYetkisi.Admin, MenuSayfasi.kullanici.GirisYetkisi);

                sirketler.SelectedIndex = 0;
                Assert.Equal(6, kullanicilar.Items.Count);
                kullanicilar.SelectedItem = kullanicilar.Items.Cast<Kullanici>().Single(k => k.KullaniciAdi == "depo");
                Tikla(form, "btnGiris");

                Assert.Equal("depo", MenuSayfasi.kullanici.KullaniciAdi);
                Assert.Single(Application.OpenForms.OfType<MenuSayfasi>());
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void KullaniciModulu_Listele_Ekle_AlinmisAdReddedilir_Sil()
        {
            using (var ortam = new Ortam("yonetici"))
            {
                var form = new KullaniciModulu();
                form.Show();
                var dgv = Ortam.Alan<DataGridView>(form, "dgvKullanicilar");
                Assert.True(Ortam.Bekle(() => dgv.Rows.Count == 6));
                Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["KullaniciAdi"].Value == "uretim" && (string)r.Cells["GirisYetkisiString"].Value == "Üretim");
                var yetkiler = Ortam.Alan<ComboBox>(form, "comboBoxGirisYetkisi");
                Assert.DoesNotContain(GirisYetkisi.Admin, yetkiler.Items.Cast<GirisYetkisi>());
                Assert.Equal(5, yetkiler.Items.Count);

                Yaz(form, "textBoxKullaniciAdi", "yenidepo");
                Yaz(form, "textBoxSifre", "4321");
                yetkiler.SelectedItem = GirisYetkisi.Depo;
                Tikla(form, "btnKaydet");
                Assert.Equal(7, dgv.Rows.Count);
                Assert.Contains(dgv.Rows.Cast<DataGridViewRow>(), r => (string)r.Cells["KullaniciAdi"].Value == "yenidepo" && (string)r.Cells["GirisYetkisiString"].Value == "Depo");
                var yeni = Ortam.Giris("yenidepo", "4321");
                Assert.Equal(GirisYetkisi.Depo, yeni.GirisYetkisi);
                Assert.Equal(1, yeni.SirketId);

                // A taken name (of any company) is refused: State 2.
                Yaz(form, "textBoxKullaniciAdi", "depo");
                Yaz(form, "textBoxSifre", "1");
                Tikla(form, "btnKaydet");
                Assert.Contains(ortam.Mesajlar, m => m.Contains("depo daha önceden kaydedildiği için"));
                Assert.Equal(7, dgv.Rows.Count);

                // Delete asks first; "No" keeps the user.
                dgv.Rows.Cast<DataGridViewRow>().Single(r => (string)r.Cells["KullaniciAdi"].Value == "yenidepo").Selected = true;
                ortam.Onay = DialogResult.No;
                Ortam.Cagir(form, "sagMenuKullaniciDelete_Click", null, EventArgs.Empty);
                Assert.Equal(7, dgv.Rows.Count);
                ortam.Onay = DialogResult.Yes;
                Ortam.Cagir(form, "sagMenuKullaniciDelete_Click", null, EventArgs.Empty);
                Assert.Equal(6, dgv.Rows.Count);
                Assert.DoesNotContain(WebService.RequestGetAll<Kullanici.Liste>("KullanicilarGetAll", 1).Kullanicilar, k => k.KullaniciAdi == "yenidepo");
                Assert.Null(Ortam.Giris("yenidepo", "4321"));
            }
        }

        [Fact]
        public void DbTasima_DosyalardanMakinaVeMalzemeleriGonderir()
        {
            string eskiKlasor = Environment.CurrentDirectory;
            string klasor = Path.Combine(Path.GetTempPath(), "elne-dbtasima-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(Path.Combine(klasor, "Tablolar"));
            File.WriteAllText(Path.Combine(klasor, "Tablolar", "Makinalar.txt"),
                "{\"Makinalar\":[{\"Id\":101,\"Adi\":\"Taşınan TM-1\",\"Adedi\":1,\"IslemeZamani\":30,\"GroupId\":1,\"Order\":3},{\"Id\":102,\"Adi\":\"Taşınan TM-2\",\"Adedi\":2,\"GroupId\":2,\"Order\":2}]}");
            File.WriteAllText(Path.Combine(klasor, "Tablolar", "makinaMalzemeTum.txt"),
                "{\"makinaMalzemeTum\":[{\"id\":1,\"malzemeAdi\":\"Rulman 6204\",\"Miktari\":6,\"maliyetAdi\":\"Mekanik Malzeme Maliyeti\",\"makinaAdi\":\"Taşınan TM-1\"}," +
                "{\"id\":2,\"malzemeAdi\":\"Kablo\",\"Miktari\":20,\"maliyetAdi\":\"Elektrik Malzeme Maliyeti\",\"makinaAdi\":\"Taşınan TM-2\"}," +
                "{\"id\":3,\"malzemeAdi\":\"Sac Levha 2mm\",\"Miktari\":8,\"maliyetAdi\":\"Mekanik Malzeme Maliyeti\",\"makinaAdi\":\"Eski Makina\"}]}");
            try
            {
                Environment.CurrentDirectory = klasor;
                using (var ortam = new Ortam("admin"))
                {
                    var panel = new AdminPaneli();
                    panel.Show();
                    // A table that can't be read is told, and nothing is sent.
                    Ortam.Cagir(panel, "menuButtonDBMove_Click", null, EventArgs.Empty);
                    Assert.Contains("Depo.txt", Assert.Single(ortam.Mesajlar));
                    ortam.Mesajlar.Clear();

                    File.WriteAllText(Path.Combine(klasor, "Tablolar", "Depo.txt"),
                        "{\"Malzemeler\":[{\"Id\":1,\"Adi\":\"Rulman 6204\"},{\"Id\":2,\"Adi\":\"Sac Levha 2mm\"}]}");
                    // An unreachable server is told for the machines and for the materials.
                    string adres = Program.JsonUrl;
                    Program.JsonUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/";
                    Ortam.Cagir(panel, "menuButtonDBMove_Click", null, EventArgs.Empty);
                    Assert.Equal(2, ortam.Mesajlar.Count(m => m == ": İnternete Bağlanılamadı!"));
                    ortam.Mesajlar.Clear();
                    Program.JsonUrl = adres;
                    Ortam.Cagir(panel, "menuButtonDBMove_Click", null, EventArgs.Empty);

                    Assert.Equal(new[] { ": Makina Malzemleri: 2", ": Sahipsiz Malzemeler: 1", ": Kayıp Makinalar: 1", ": Kayıp Malzemeler: 1" }, ortam.Mesajlar.Take(4));
                    Assert.Contains(ortam.Mesajlar, m => m.StartsWith("Malzemeler Ekleniyor"));

                    var makinalar = WebService.RequestGetAll<Makina.Liste>("MakinalarGetAllWithoutMaliyet", 1).Makinalar;
                    Assert.Contains(makinalar, m => m.Id == 101 && m.Adi == "Taşınan TM-1" && m.GroupId == 1);
                    Assert.Contains(makinalar, m => m.Id == 102 && m.GroupId == 2);
                    var rulman = SunucudakiMalzemeler(101, 1).Single();
                    Assert.Equal(("Rulman 6204", 6d, 1, 45d), (rulman.Adi, rulman.Miktari, rulman.MalzemeId, rulman.BirimFiyati));
                    // A material missing from Depo.txt is kept on its machine without a stock id.
                    Assert.Equal(0, SunucudakiMalzemeler(102, 3).Single(m => m.Adi == "Kablo").MalzemeId);
                    Assert.DoesNotContain(makinalar, m => m.Adi == "Eski Makina");
                }
            }
            finally
            {
                Environment.CurrentDirectory = eskiKlasor;
                Directory.Delete(klasor, true);
            }
        }
    }
}
