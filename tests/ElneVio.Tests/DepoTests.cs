using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using ElneVio.Views.Depo;
using ElneVio.Views.Uretim;
using System;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using static ElneVio.Tests.Ortam;

namespace ElneVio.Tests
{
    public class DepoTests
    {
        static string Hata(Form form, string alan) => Ortam.Alan<ErrorProvider>(form, "errorProvider").GetError(Ortam.Alan<Control>(form, alan));
        static ListView Giris(DepoModulu depo) => Ortam.Alan<ListView>(depo, "listViewMalzemeGiris");
        static ListView Cikis(DepoModulu depo) => Ortam.Alan<ListView>(depo, "listViewMalzemeCikis");
        static T Acilan<T>() where T : Form => Application.OpenForms.OfType<T>().Last();

        static DepoModulu DepoAc()
        {
            var depo = new DepoModulu();
            depo.Show();
            Assert.True(Ortam.Bekle(() => depo.dgvDepo.Rows.Count > 0));
            return depo;
        }

        /// <summary>
        /// Selects the material's row, as a click does: its records are fetched and listed.
        /// </summary>
        static Malzeme Sec(DepoModulu depo, string adi)
        {
            var satir = depo.dgvDepo.Rows.Cast<DataGridViewRow>().Single(r => ((Malzeme)r.DataBoundItem).Adi == adi);
            depo.dgvDepo.CurrentCell = satir.Cells[0];
            return (Malzeme)satir.DataBoundItem;
        }

        [Fact]
        public void MalzemeInsert_YeniMalzemeIlkGirisiyle_SonraIkinciGiris_AyniAdReddedilir()
        {
            using (var ortam = new Ortam("depo"))
            {
                var depo = DepoAc();
                Ortam.Cagir(depo, "ustMenuMalzemeInsert_Click", null, EventArgs.Empty);
                var form = Acilan<MalzemeInsert>();
                // An empty unit is marked and nothing is sent.
                Yaz(form, "textBoxMalzemeAdi", "Vida M8");
                Tikla(form, "btnKaydet");
                Assert.Equal("Bu Alan Boş Bırakılamaz", Hata(form, "textBoxBirimi"));
                Assert.Equal(4, depo.IListMalzeme.Count);

                Yaz(form, "textBoxBirimi", "Adet");
                Yaz(form, "textBoxFirma", "Demir Ticaret");
                Yaz(form, "textBoxFaturaNo", "F-100");
                Yaz(form, "textBoxMiktari", "100");
                Yaz(form, "textBoxBirimFiyati", "2,5");
                Tikla(form, "btnKaydet");
                var vida = depo.IListMalzeme.Single(m => m.Adi == "Vida M8");
                Assert.Equal(new[] { 100, 2.5, 250 }, new[] { vida.Miktari, vida.BirimFiyati, vida.ToplamTutari });
                Assert.Contains("Vida M8", depo.textBoxAra.AutoCompleteCustomSource.Cast<string>());
                Sec(depo, "Vida M8");
                Assert.Equal(new[] { "1", "Demir Ticaret", DateTime.Today.ToShortDateString(), "F-100", "100 Adet", "2,50 TL", "250,00 TL" },
                    Giris(depo).Items[0].SubItems.Cast<ListViewItem.ListViewSubItem>().Select(s => s.Text));

                // The second entry from the row's menu: name and unit are fixed, the price is the last one.
                Ortam.Cagir(depo, "sagMenuDepoInsert_Click", null, EventArgs.Empty);
                form = Acilan<MalzemeInsert>();
                Assert.True(Ortam.Alan<TextBox>(form, "textBoxMalzemeAdi").ReadOnly);
                Assert.Equal("2,5", Ortam.Alan<TextBox>(form, "textBoxBirimFiyati").Text);
                Yaz(form, "textBoxMiktari", "50");
                Yaz(form, "textBoxBirimFiyati", "3");
                Tikla(form, "btnKaydet");
                Assert.Equal(new[] { 150, 3.0 }, new[] { vida.Miktari, vida.BirimFiyati });
                Assert.Equal(new[] { "2", "150,00 TL" }, new[] { Giris(depo).Items[1].Text, Giris(depo).Items[1].SubItems[6].Text });

                // A taken name: State 2, no new material.
                Ortam.Cagir(depo, "ustMenuMalzemeInsert_Click", null, EventArgs.Empty);
                form = Acilan<MalzemeInsert>();
                Yaz(form, "textBoxMalzemeAdi", "Vida M8");
                Yaz(form, "textBoxBirimi", "Adet");
                Yaz(form, "textBoxMiktari", "1");
                Tikla(form, "btnKaydet");
                Assert.Contains(ortam.Mesajlar, m => m.Contains("Vida M8 daha önceden kaydedildiği için"));
                Assert.Equal(5, depo.IListMalzeme.Count);

                depo.Close();
                depo = DepoAc();
                vida = Sec(depo, "Vida M8");
                Assert.Equal(new[] { 150, 3.0 }, new[] { vida.Miktari, vida.BirimFiyati });
                Assert.Equal(2, Giris(depo).Items.Count);
            }
        }

        [Fact]
        public void UretimeGonder_StokDuser_CikisListelenir_FazlasiReddedilir()
        {
            using (var ortam = new Ortam("depo"))
            {
                var depo = DepoAc();
                var rulman = Sec(depo, "Rulman 6204");
                Ortam.Cagir(depo, "ustMenuUretimeMalzemeGonder_Click", null, EventArgs.Empty);
                var form = Acilan<UretimeGonder>();
                // No material chosen: marked, nothing sent.
                Yaz(form, "textBoxMiktari", "30");
                Tikla(form, "btnKaydet");
                Assert.Equal("Lütfen Bir Malzeme Seçiniz", Hata(form, "comboBoxMalzeme"));
                Assert.Equal(70, rulman.Miktari);

                Ortam.Alan<ComboBox>(form, "comboBoxMalzeme").SelectedItem = rulman;
                Yaz(form, "textBoxFirma", "Hat 1");
                Tikla(form, "btnKaydet");
                Assert.Equal(40, rulman.Miktari);
                Assert.Equal(new[] { "2", "Hat 1", "30 Adet" }, new[] { 0, 1, 3 }.Select(i => Cikis(depo).Items[1].SubItems[i].Text));

                // More than the stock: the server refuses, nothing changes.
                Ortam.Cagir(depo, "sagMenuDepoUretimeGonder_Click", null, EventArgs.Empty);
                form = Acilan<UretimeGonder>();
                Assert.False(Ortam.Alan<ComboBox>(form, "comboBoxMalzeme").Enabled);
                Yaz(form, "textBoxMiktari", "41");
                Tikla(form, "btnKaydet");
                Assert.Contains(ortam.Mesajlar, m => m.Contains("Malzeme Üretime Gönderilemedi!"));
                Assert.Equal(40, rulman.Miktari);
                Assert.Equal(2, Cikis(depo).Items.Count);

                // A material not on screen: its lists stay as they are; fetched or not, it then
                // lists the exit once.
                var sac = depo.IListMalzeme.Single(m => m.Adi == "Sac Levha 2mm");
                foreach (var miktar in new[] { "50", "10" })
                {
                    Ortam.Cagir(depo, "ustMenuUretimeMalzemeGonder_Click", null, EventArgs.Empty);
                    form = Acilan<UretimeGonder>();
                    Ortam.Alan<ComboBox>(form, "comboBoxMalzeme").SelectedItem = sac;
                    Yaz(form, "textBoxMiktari", miktar);
                    Tikla(form, "btnKaydet");
                    Assert.Equal(2, Cikis(depo).Items.Count);
                    Sec(depo, "Sac Levha 2mm");
                    Assert.Equal(miktar == "50" ? 2 : 3, Cikis(depo).Items.Count);
                    Sec(depo, "Rulman 6204");
                }
                Assert.Equal(490, sac.Miktari);

                depo.Close();
                depo = DepoAc();
                Assert.Equal(40, Sec(depo, "Rulman 6204").Miktari);
                Assert.Equal(2, Cikis(depo).Items.Count);
            }
        }

        [Fact]
        public void StokTakibiUpdate_CikisVeGiris_StokYenidenHesaplanir_FiyatSonGiristen()
        {
            using (new Ortam("depo"))
            {
                var depo = DepoAc();
                var rulman = Sec(depo, "Rulman 6204");
                var form = new StokTakibiUpdate(depo, depo.ListStokTakibi.Single(s => s.Id == 2));
                form.Show();
                Assert.False(Ortam.Alan<TextBox>(form, "textBoxFaturaNo").Visible);
                Yaz(form, "textBoxMiktari", "10");
                Tikla(form, "btnKaydet");
                // 70 + 30 (old exit undone) - 10.
                Assert.Equal(90, rulman.Miktari);
                Assert.Equal("10 Adet", Cikis(depo).Items[0].SubItems[3].Text);

                var sac = Sec(depo, "Sac Levha 2mm");
                form = new StokTakibiUpdate(depo, depo.ListStokTakibi.Single(s => s.Id == 4));
                form.Show();
                Yaz(form, "textBoxMiktari", "250");
                Yaz(form, "textBoxBirimFiyati", "40");
                Tikla(form, "btnKaydet");
                // 550 - 200 + 250; the latest entry sets the unit price.
                Assert.Equal(new[] { 600, 40.0 }, new[] { sac.Miktari, sac.BirimFiyati });
                Assert.Equal("10.000,00 TL", Giris(depo).Items[1].SubItems[6].Text);
                // An older entry does not.
                form = new StokTakibiUpdate(depo, depo.ListStokTakibi.Single(s => s.Id == 3));
                form.Show();
                Yaz(form, "textBoxBirimFiyati", "30");
                Tikla(form, "btnKaydet");
                Assert.Equal(new[] { 600, 40.0 }, new[] { sac.Miktari, sac.BirimFiyati });

                depo.Close();
                depo = DepoAc();
                Assert.Equal(90, Sec(depo, "Rulman 6204").Miktari);
                sac = Sec(depo, "Sac Levha 2mm");
                Assert.Equal(new[] { 600, 40.0 }, new[] { sac.Miktari, sac.BirimFiyati });
                Assert.Equal("15.000,00 TL", Giris(depo).Items[0].SubItems[6].Text);
            }
        }

        [Fact]
        public void MalzemeUpdate_Depo_AdBirimFiyat_AyniAdReddedilir()
        {
            using (var ortam = new Ortam("depo"))
            {
                var depo = DepoAc();
                var sac = Sec(depo, "Sac Levha 2mm");
                Ortam.Cagir(depo, "sagMenuDepoUpdate_Click", null, EventArgs.Empty);
                var form = Acilan<MalzemeUpdate>();
                Assert.True(Ortam.Alan<TextBox>(form, "textBoxMiktari").ReadOnly);
                Yaz(form, "textBoxMalzemeAdi", "Sac Levha 3mm");
                Yaz(form, "textBoxBirimi", "Levha");
                Yaz(form, "textBoxBirimFiyati", "36");
                Tikla(form, "btnKaydet");
                Assert.Equal(new object[] { "Sac Levha 3mm", "Levha", 36.0 }, new object[] { sac.Adi, sac.MiktarBirimi, sac.BirimFiyati });
                Assert.Equal("500 Levha", Giris(depo).Items[0].SubItems[4].Text);
                var oneriler = depo.textBoxAra.AutoCompleteCustomSource.Cast<string>();
                Assert.Contains("Sac Levha 3mm", oneriler);
                Assert.DoesNotContain("Sac Levha 2mm", oneriler);

                Ortam.Cagir(depo, "sagMenuDepoUpdate_Click", null, EventArgs.Empty);
                form = Acilan<MalzemeUpdate>();
                Yaz(form, "textBoxMalzemeAdi", "Rulman 6204");
                Tikla(form, "btnKaydet");
                Assert.Contains(ortam.Mesajlar, m => m.Contains("Rulman 6204 daha önceden kaydedildiği için"));
                Assert.Equal("Sac Levha 3mm", sac.Adi);

                depo.Close();
                depo = DepoAc();
                sac = Sec(depo, "Sac Levha 3mm");
                Assert.Equal(new object[] { "Levha", 36.0 }, new object[] { sac.MiktarBirimi, sac.BirimFiyati });
                Assert.Equal("500 Levha", Giris(depo).Items[0].SubItems[4].Text);
            }
        }

        [Fact]
        public void MalzemeSil_SiraliGriddenKalkar_ListelerTemizlenir()
        {
            using (var ortam = new Ortam("depo"))
            {
                var depo = DepoAc();
                // A reply without JSON is told, and the records are fetched at the next selection.
                string adres = Program.JsonUrl;
                Program.JsonUrl = Ortam.MetinSunucusu("Sunucu hatası");
                var malzeme = depo.IListMalzeme.First(m => !depo.selectedMalzemeIds.Contains(m.Id));
                Sec(depo, malzeme.Adi);
                Assert.Contains(": Veriler Çekilemedi!!", ortam.Mesajlar);
                Program.JsonUrl = adres;
                Sec(depo, depo.IListMalzeme.First(m => m != malzeme).Adi);
                Sec(depo, malzeme.Adi);
                Assert.Contains(malzeme.Id, depo.selectedMalzemeIds);

                int sutun = depo.dgvDepo.Columns["Miktari"].Index;
                Ortam.Cagir(depo, "dgvDepo_ColumnHeaderMouseClick", depo.dgvDepo, new DataGridViewCellMouseEventArgs(sutun, -1, 0, 0, new MouseEventArgs(MouseButtons.Left, 1, 0, 0, 0)));
                Assert.NotSame(depo.IListMalzeme, depo.dgvDepo.DataSource);
                Sec(depo, "Rulman 6204");
                Ortam.Cagir(depo, "sagMenuDepoDelete_Click", null, EventArgs.Empty);

                var satirlar = depo.dgvDepo.Rows.Cast<DataGridViewRow>().Select(r => (Malzeme)r.DataBoundItem).ToList();
                Assert.Equal(3, satirlar.Count);
                Assert.DoesNotContain(satirlar, m => m.Adi == "Rulman 6204");
                Assert.DoesNotContain(depo.ListStokTakibi, s => s.MalzemeId == 1);
                Assert.Empty(depo.dgvDepo.SelectedRows);
                Assert.Empty(Giris(depo).Items);
                Assert.Empty(Cikis(depo).Items);
                Assert.DoesNotContain(WebService.RequestGetAll<Malzeme.Liste>("DepoGetAll", 1).Malzemeler, m => m.Id == 1);

                // With no row or record selected, the right-click menus do nothing.
                foreach (string menu in new[] { "sagMenuDepoInsert", "sagMenuDepoUretimeGonder", "sagMenuDepoUpdate", "sagMenuDepoDelete" })
                    Ortam.Alan<ToolStripMenuItem>(depo, menu).PerformClick();
                // As a right-click on the entries list opens its menu.
                Ortam.Cagir(Ortam.Alan<ContextMenuStrip>(depo, "SagMenuStokTakibi"), "SetSourceControl", Giris(depo));
                Ortam.Alan<ToolStripMenuItem>(depo, "SagMenuStokTakibiDuzenle").PerformClick();
                Ortam.Alan<ToolStripMenuItem>(depo, "SagMenuStokTakibiSil").PerformClick();
            }
        }
    }
}
