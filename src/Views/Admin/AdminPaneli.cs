/*
 * Admin panel form whose buttons open a company-entry form or an admin user-login form, or run a
 * one-off data move. The move reads JSON text files from a Tablolar folder through
 * tablolariOlustur, which stores each result in a list field. The click handler then matches
 * material records to machines and depot materials by name, shows the counts, and posts the
 * machines and the matched materials to the web service. The list fields are shared state and are
 * null until their load succeeds, so the loads must run before the matching. A separate
 * hand-written parser fills string grids for two other table names.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Windows.Forms;
using ElneVio.Models;
using ElneVio.Utilities;
using System.Collections.Specialized;

namespace ElneVio.Views.Admin
{
    public partial class AdminPaneli : Form
    {
        /// <summary>
        /// Grid filled by the hand parser for "üretim_makina": one row per JSON object and
        /// makinalarSutunSayisi columns, each cell holding one quoted value in file order.
        /// </summary>
        string[,] makinalarTablo;

        /// <summary>
        /// Grid for "üretim_makinaOzellikler", laid out the same way with
        /// makinaOzelliklerSutunSayisi columns.
        /// </summary>
        string[,] makinaOzellikleriTablo;

        /// <summary>
        /// Grid for "üretim_makinaMalzemeler" with makinaMalzemelerSutunSayisi columns; that name
        /// returns from the JSON branch before the hand parser runs.
        /// </summary>
        string[,] makinaMalzemelerTablo;

        /// <summary>
        /// These counts size the grids and tell the parser when to start a new row, so each must
        /// equal the number of quoted values per object in its file.
        /// </summary>
        int makinalarSutunSayisi = 7;
        int makinaOzelliklerSutunSayisi = 4;
        int makinaMalzemelerSutunSayisi = 7;

        /// <summary>
        /// Set by the Makinalar, üretim_makinaMalzemeler and depo loads in tablolariOlustur and
        /// replaced on every new load.
        /// </summary>
        List<Models.Makina> ListMakina;
        List<NorvonixMalzeme> ListNorvonixMalzeme;
        List<Models.Malzeme> ListDepoMalzeme;

        public AdminPaneli()
        {
            InitializeComponent();
            this.Icon = Program.Icon;
        }

        private void AdminPaneli_Load(object sender, EventArgs e)
        {
        }

        private void menuBtnSirketEkle_Click(object sender, EventArgs e)
        {
            // Show opens the form modelessly, so the panel stays usable and repeated clicks open
            // more copies.
            SirketInsert form = new SirketInsert();
            form.Show();
        }

        private void menuButtonKullaniciGirisi_Click(object sender, EventArgs e)
        {
            AdminKullaniciGirisi form = new AdminKullaniciGirisi();
            form.Show();
        }

        private void menuButtonDBMove_Click(object sender, EventArgs e)
        {
            // Makinaları oluşturma
            bool yuklendi = tablolariOlustur("Makinalar");
            // This must come after the load above, because it reads the field that the load fills.
            List<Makina> listMakina = ListMakina;
            // Malzemeleri oluşturma
            yuklendi &= tablolariOlustur("üretim_makinaMalzemeler");
            // Receives only records whose machine name matches a loaded machine; these are what
            // InsertMakinaMalzemeList posts.
            List<Makina.Malzeme> listMakinaMalzemeleri = new List<Makina.Malzeme>();
            // Depo
            yuklendi &= tablolariOlustur("depo");
            // A table that could not be loaded stops the move before any list is used.
            if (!yuklendi)
            {
                // The &= steps do not short-circuit, so all three files are read, and their error
                // messages shown, even after an earlier one fails. tablolariOlustur resets the
                // cursor only when it catches an exception, so it is reset here.
                Cursor = Cursors.Default;
                return;
            }
            // listsahipsiz holds each missing machine name once, while listkayip gets one entry
            // per record with no depot match, so a repeated name is counted again.
            List<string> listsahipsiz = new List<string>();
            List<string> listkayip = new List<string>();

            // Counts every record whose machine is missing. For example, three records naming the
            // same unknown machine give 3 here and 1 in listsahipsiz.
            int MSahipsiz = 0;
            foreach (NorvonixMalzeme norvonixMalzeme in ListNorvonixMalzeme)
            {
                // Id, name and amount come from the record; MalzemeId, MakinaId and MaliyetId are
                // set below only when a match is found.
                Makina.Malzeme makinaMalzeme = new Makina.Malzeme()
                {
                    Id = norvonixMalzeme.id,
                    Adi = norvonixMalzeme.malzemeAdi,
                    Miktari = norvonixMalzeme.Miktari
                };
                // The name match is exact and case-sensitive. SingleOrDefault throws
                // InvalidOperationException if two depot entries share a name, and that ends the
                // handler before anything is posted.
                Models.Malzeme depoMalzeme = ListDepoMalzeme.SingleOrDefault(dm => dm.Adi == makinaMalzeme.Adi);
                if (depoMalzeme == null)
                {
                    // The record is still kept if its machine matches, with MalzemeId left at its
                    // default.
                    listkayip.Add(makinaMalzeme.Adi);
                }
                else
                {
                    makinaMalzeme.MalzemeId = depoMalzeme.Id;
                }
                // A duplicate machine name throws here in the same way.
                Makina makina = listMakina.SingleOrDefault(m => m.Adi == norvonixMalzeme.makinaAdi);
                if (makina != null)
                {
                    makinaMalzeme.MakinaId = makina.Id;
                    // The cost id is looked up on the matched machine by the record's cost name.
                    makinaMalzeme.MaliyetId = makina.GetMaliyet(norvonixMalzeme.maliyetAdi).Id;
                    listMakinaMalzemeleri.Add(makinaMalzeme);
                }
                else
                {
                    if (!listsahipsiz.Contains(norvonixMalzeme.makinaAdi))
                    {
                        listsahipsiz.Add(norvonixMalzeme.makinaAdi);
                    }
                    MSahipsiz++;
                }
            }
            // Four separate message boxes follow; the "Kayıp Makinalar" count is the number of
            // distinct missing machine names.
            Cursor = Cursors.Default;
            MessageBox.Show("Makina Malzemleri: " + listMakinaMalzemeleri.Count);
            MessageBox.Show("Sahipsiz Malzemeler: " + MSahipsiz);
            MessageBox.Show("Kayıp Makinalar: " + listsahipsiz.Count);
            MessageBox.Show("Kayıp Malzemeler: " + listkayip.Count);
            // Machines are posted first, exactly as loaded from the file. The outcome of that post
            // does not stop the material post, which asks for its own confirmation.
            InsertMakinaList(listMakina);
            InsertMakinaMalzemeList(listMakinaMalzemeleri);
        }

        /// <summary>
        /// Maps an operation name to a file under Tablolar. Three names are deserialized into list
        /// fields and return true only when both the wrapper and its inner list are non-null; two
        /// names go through the hand parser; any other name shows a message and returns false. An
        /// exception, such as a missing file, shows its text, resets the cursor and returns false.
        /// </summary>
        private bool tablolariOlustur(string islem)
        {
            try
            {
                Cursor = Cursors.AppStarting;
                string tabloAdi = "";
                int sutunSayisi = 0;
                if (islem.ToLower() == "üretim_makina")
                {
                    tabloAdi = "makinaTum";
                    sutunSayisi = makinalarSutunSayisi;
                }
                else if (islem == "Makinalar")
                {
                    // sutunSayisi stays 0 here and for "depo" because both return before the hand
                    // parser reads it.
                    tabloAdi = "Makinalar";
                }
                else if (islem == "üretim_makinaOzellikler")
                {
                    tabloAdi = "makinaOzellikTum";
                    sutunSayisi = makinaOzelliklerSutunSayisi;
                }
                else if (islem == "üretim_makinaMalzemeler")
                {
                    tabloAdi = "makinaMalzemeTum";
                    sutunSayisi = makinaMalzemelerSutunSayisi;
                }
                else if (islem == "depo")
                {
                    tabloAdi = "Depo";
                }
                else
                {
                    MessageBox.Show("Tablo Yanlış!!");
                    return false;
                }
                // The relative path is resolved against the process's current directory, and the
                // file is read as UTF-8.
                StreamReader okuyucu = new StreamReader("Tablolar\\" + tabloAdi + ".txt", System.Text.Encoding.UTF8);
                string metin = okuyucu.ReadToEnd();
                okuyucu.Close();
                if (islem == "üretim_makinaMalzemeler")
                {
                    // A null result means the text did not deserialize into the wrapper.
                    var norvonixMalzemeListesi = OtherHelpers.DeserializeObject<NorvonixMalzeme.Liste>(metin);
                    if (norvonixMalzemeListesi == null) return false;
                    ListNorvonixMalzeme = norvonixMalzemeListesi.makinaMalzemeTum;
                    return ListNorvonixMalzeme != null;
                }
                else if (islem == "Makinalar")
                {
                    var ListeMakina = OtherHelpers.DeserializeObject<Makina.Liste>(metin);
                    if (ListeMakina == null) return false;
                    ListMakina = ListeMakina.Makinalar;
                    return ListMakina != null;
                }
                else if (islem == "depo")
                {
                    var malzemeListesi = OtherHelpers.DeserializeObject<Malzeme.Liste>(metin);
                    if (malzemeListesi == null) return false;
                    ListDepoMalzeme = malzemeListesi.Malzemeler;
                    return ListDepoMalzeme != null;
                }


                // The hand parser makes two passes: it counts rows first to size the grid, then
                // copies the quoted values in order.
                int satirSayisi = 0;
                string girdi = "";
                int baslangic = 0, bitis = 0;
                // Empty text fails the load. Text containing "[]" anywhere is treated as having no
                // rows.
                if (metin == "")
                {
                    satirSayisi = 0;
                    return false;
                }
                else if (metin.Contains("[]"))
                {
                    satirSayisi = 0;
                }
                else if (!metin.Contains("},{"))
                {
                    satirSayisi = 1;
                }
                else if (metin.Contains("},{"))
                {
                    // Rows are counted as the "},{" joins plus one; for example, [{..},{..},{..}]
                    // has two joins and so three rows.
                    for (int i = 0; i < metin.Length - 2; i++)
                    {
                        if (metin[i] == '}' && metin[i + 1] == ',' && metin[i + 2] == '{')
                        {
                            satirSayisi++;
                            // Skips past the matched "},{" so its characters are not scanned
                            // again.
                            i = i + 2;
                        }
                    }
                    satirSayisi++;
                }
                else
                {
                    MessageBox.Show(metin, "çok ciddi bir problem olabilir");
                }

                if (islem == "üretim_makina")
                {
                    makinalarTablo = new string[satirSayisi, makinalarSutunSayisi];
                }
                else if (islem == "üretim_makinaMalzemeler")
                {
                    makinaMalzemelerTablo = new string[satirSayisi, makinaMalzemelerSutunSayisi];
                }
                else if (islem == "üretim_makinaOzellikler")
                {
                    makinaOzellikleriTablo = new string[satirSayisi, makinaOzelliklerSutunSayisi];
                }
                else
                {
                    MessageBox.Show("Tablo Yanlış!!");
                    return false;
                }


                int satirimiz = 0, sutunumuz = 0;
                // Only values that open with :" are captured, so unquoted numbers, booleans and
                // nulls are not stored and do not count toward a row's columns.
                for (int i = 0; i < metin.Length - 2; i++)
                {
                    if (metin[i] == ':' && metin[i + 1] == '"')
                    {
                        baslangic = i + 2;
                        // The value ends at whichever comes first, a quote followed by a comma or
                        // a quote followed by a brace. For example, the remainder Pres","tip"...
                        // gives 4, so girdi is "Pres".
                        bitis = Math.Min(metin.Substring(baslangic).IndexOf("\","), metin.Substring(baslangic).IndexOf("\"}"));
                        if (bitis < 0)
                        {
                            // When one delimiter is absent, the minimum is -1, so the other one is
                            // used. If both are absent, bitis stays -1, Substring throws
                            // ArgumentOutOfRangeException and the catch handles it.
                            bitis = Math.Max(metin.Substring(baslangic).IndexOf("\","), metin.Substring(baslangic).IndexOf("\"}"));
                        }
                        girdi = metin.Substring(baslangic, bitis);
                        // Undoes the JSON escapes for forward slashes and quotes.
                        girdi = girdi.Replace("\\/", "/");
                        girdi = girdi.Replace("\\\"", "\"");
                        // The scan continues from the closing quote; the loop's i++ then moves
                        // past it.
                        i = baslangic + bitis;
                        if (islem == "üretim_makina")
                        {
                            makinalarTablo[satirimiz, sutunumuz] = girdi;
                        }
                        else if (islem == "üretim_makinaMalzemeler")
                        {
                            makinaMalzemelerTablo[satirimiz, sutunumuz] = girdi;
                        }
                        else if (islem == "üretim_makinaOzellikler")
                        {
                            makinaOzellikleriTablo[satirimiz, sutunumuz] = girdi;
                        }
                        sutunumuz++;
                        // After sutunSayisi values the parser moves to the next row, and i += 2
                        // jumps past the closing quote and brace.
                        if (sutunumuz == sutunSayisi)
                        {
                            sutunumuz = 0;
                            satirimiz++;
                            i += 2;
                        }
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                MessageBox.Show(ex.ToString());
                Cursor = Cursors.Default;
                return false;
            }
        }

        /// <summary>
        /// Posts the whole machine list as JSON, with a fixed sirketId of "1" and Program.Keyword.
        /// State 1 shows a notification, 0 shows an error, and any other state shows the raw
        /// response; a WebException is reported as a connection failure. The cursor is reset on
        /// every outcome.
        /// </summary>
        private void InsertMakinaList(List<Models.Makina> makinalar)
        {
            Cursor = Cursors.AppStarting;
            using (WebClient client = new WebClient())
            {
                try
                {
                    var result = WebService.GetResponse(new NameValueCollection()
                    {
                        { "request", "MakinaInsertList" } ,
                        { "sirketId", "1" },
                        { "jsonString", OtherHelpers.SerializeObject(makinalar) },
                        { "keyword", Program.Keyword }
                    }, this);

                    if (result.State == 1)
                    {
                        ControlHelpers.SendNotification(this, "Eklendi");
                        Cursor = Cursors.Default;
                    }
                    else if (result.State == 0)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("Makinalar Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(result.ResponseString, "Tanımlanamayan Response");
                    }
                }
                catch (WebException)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("İnternete Bağlanılamadı!");
                }
            }
        }
        private void InsertMakinaMalzemeList(List<Makina.Malzeme> malzemeler)
        {
            // Answering No returns without posting or changing the cursor.
            if (MessageBox.Show("Malzemeleri Eklemek İstediğinize Emin Misiniz?", "Malzemeler Ekleniyor",
               MessageBoxButtons.YesNo, MessageBoxIcon.Question) == DialogResult.Yes)
            {
                Cursor = Cursors.AppStarting;
                // The empty-list check runs only after the user confirms.
                if (malzemeler.Count == 0)
                {
                    Cursor = Cursors.Default;
                    MessageBox.Show("Malzeme Seçmediniz!", "", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                    return;
                }
                using (WebClient client = new WebClient())
                {
                    // Declared outside the try so the checks below can read it; the catch returns,
                    // so result is always assigned when it is read.
                    Response result;
                    try
                    {
                        result = WebService.GetResponse(new NameValueCollection()
                        {
                            { "request", "MakinaMalzemeInsertAllList" } ,
                            { "sirketId", "1" },
                            { "jsonString", OtherHelpers.SerializeObject(malzemeler) },
                            { "keyword", Program.Keyword }
                        }, this);
                    }
                    catch (WebException)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("İnternete Bağlanılamadı!");
                        return;
                    }

                    if (result.State == 1)
                    {
                        ControlHelpers.SendNotification(this, "Eklendi");
                        Cursor = Cursors.Default;
                        return;
                    }
                    else if (result.State == 0)
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show("Malzemeler Eklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
                        return;
                    }
                    else
                    {
                        Cursor = Cursors.Default;
                        MessageBox.Show(result.ResponseString, "Tanımlanamayan Response");
                    }
                }
            }
        }

        /// <summary>
        /// Shape of one record deserialized from the makinaMalzemeTum array in the
        /// üretim_makinaMalzemeler file. Liste is the top-level wrapper holding that array.
        /// </summary>
        public class NorvonixMalzeme
        {
            public int id { get; set; }
            public string malzemeAdi { get; set; }
            public double Miktari { get; set; }
            public string Birimi { get; set; }
            public double birimFiyati { get; set; }
            public string maliyetAdi { get; set; }
            public string makinaAdi { get; set; }
            public class Liste
            {
                public List<NorvonixMalzeme> makinaMalzemeTum { get; set; }
            }
        }
    }
}
