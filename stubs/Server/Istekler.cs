// Stand-in replacement for the company's server, written for local runs and tests.
// The in-memory store and one handler per request the client sends. Callers hold the lock.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Security;
using System.Text;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public partial class Sunucu
    {
        List<Sirket> sirketler;
        List<Kullanici> kullanicilar;
        List<Gider> giderSablonlari;
        List<Gider> giderler;
        List<Malzeme> malzemeler;
        List<StokKaydi> stokKayitlari;
        List<MakinaGroup> gruplar;
        List<Makina> makinalar;
        List<MakinaMalzeme> makinaMalzemeleri;
        List<Kur> kurlar;
        readonly List<HataRaporu> hataRaporlari = new List<HataRaporu>();
        readonly Dictionary<Type, int> sonIdler = new Dictionary<Type, int>();

        void Yukle(Tohum t)
        {
            sirketler = t.Sirketler;
            kullanicilar = t.Kullanicilar;
            giderSablonlari = t.GiderSablonlari;
            malzemeler = t.Malzemeler;
            stokKayitlari = t.StokKayitlari;
            gruplar = t.MakinaGroups;
            makinalar = t.Makinalar;
            makinaMalzemeleri = t.MakinaMalzemeleri;
            kurlar = t.Kurlar;
            giderler = new List<Gider>();
            foreach (var s in sirketler) SablonlariEkle(s.Id);
            foreach (var g in t.Giderler)
            {
                g.Id = YeniId(giderler, x => x.Id);
                giderler.Add(g);
            }
        }

        void SablonlariEkle(int sirketId)
        {
            var simdi = DateTime.Now;
            foreach (var s in giderSablonlari)
            {
                giderler.Add(new Gider
                {
                    Id = YeniId(giderler, x => x.Id), SirketId = sirketId, Adi = s.Adi, Tutari = 0, Turu = s.Turu,
                    Donemi = "1", Tarihi = simdi, Aciklamasi = "Default", MakinaMaliyeti = s.MakinaMaliyeti ?? "", TutaraEkle = s.TutaraEkle
                });
            }
        }

        // Ids only grow, so a deleted record's id is never handed out again.
        int YeniId<T>(List<T> liste, Func<T, int> id)
        {
            sonIdler.TryGetValue(typeof(T), out int son);
            son = Math.Max(son, liste.Count == 0 ? 0 : liste.Max(id)) + 1;
            sonIdler[typeof(T)] = son;
            return son;
        }

        static Response Tamam(int id = 0, string mesaj = "") => new Response { State = 1, Id = id, Message = mesaj };
        static Response Var(int id = 0, string mesaj = "") => new Response { State = 2, Id = id, Message = mesaj };
        static T Bulundu<T>(T kayit) where T : class => kayit ?? throw new InvalidOperationException("Kayıt bulunamadı");

        Dictionary<string, Func<Istek, object>> IstekleriKaydet() => new Dictionary<string, Func<Istek, object>>
        {
            ["KullaniciGiris"] = KullaniciGiris,
            ["SirketlerGetAll"] = i => new { Sirketler = sirketler },
            ["SirketInsert"] = SirketInsert,
            ["KullanicilarGetAll"] = i => new { Kullanicilar = kullanicilar.Where(k => k.SirketId == i.Sayi("sirketId")) },
            ["KullaniciInsert"] = KullaniciInsert,
            ["KullaniciDelete"] = KullaniciDelete,
            ["ErrorInsert"] = ErrorInsert,
            ["MediaInsert"] = MediaInsert,
            ["MediaDelete"] = MediaDelete,
            ["DepoGetAll"] = i => new { Malzemeler = malzemeler.Where(m => m.SirketId == i.Sayi("sirketId")) },
            ["DepoInsert"] = DepoInsert,
            ["DepoUpdate"] = DepoUpdate,
            ["DepoDelete"] = DepoDelete,
            ["StokTakibiGet"] = StokTakibiGet,
            ["StokTakibiInsert"] = StokTakibiInsert,
            ["StokTakibiUpdate"] = StokTakibiUpdate,
            ["StokTakibiDelete"] = StokTakibiDelete,
            ["FinansGetAll"] = i => new { Giderler = giderler.Where(g => g.SirketId == i.Sayi("sirketId")) },
            ["FinansInsert"] = FinansInsert,
            ["FinansUpdate"] = FinansUpdate,
            ["FinansDelete"] = FinansDelete,
            ["MakinalarGetAll"] = i => new { Makinalar = SirketMakinalari(i).Select(MakinaCikti) },
            ["MakinalarGetAllWithoutMaliyet"] = i => new { Makinalar = SirketMakinalari(i).Select(m => new { m.Id, m.Adi, m.GroupId, m.Order }) },
            ["MakinalarGetAllMaliyet"] = i => new { Makinalar = SirketMakinalari(i).Where(m => m.GroupId == i.Sayi("groupId")).Select(MakinaCikti) },
            ["MakinaGroupsGetAll"] = i => new { Groups = gruplar.Where(g => g.SirketId == i.Sayi("sirketId")).OrderBy(g => g.Order) },
            ["MakinaGroupsCRUD"] = MakinaGroupsCRUD,
            ["MakinaInsert"] = MakinaInsert,
            ["MakinaUpdate"] = MakinaUpdate,
            ["MakinaDelete"] = MakinaDelete,
            ["MakinaUpdateGroup"] = MakinaUpdateGroup,
            ["MakinaOrdersUpdate"] = i => { SiralariYaz(i); return Tamam(); },
            ["MakinaInsertList"] = MakinaInsertList,
            ["MakinaMalzemeleriGet"] = MakinaMalzemeleriGet,
            ["makinaMalzemeInsertList"] = MakinaMalzemeInsertList,
            ["MakinaMalzemeInsertAllList"] = MakinaMalzemeInsertAllList,
            ["MakinaMalzemeUpdate"] = MakinaMalzemeUpdate,
            ["MakinaMalzemeDelete"] = MakinaMalzemeDelete,
            ["MakinaMalzemeDeleteList"] = MakinaMalzemeDeleteList,
        };

        // ---- Users and companies ----

        object KullaniciGiris(Istek i)
        {
            var k = kullanicilar.FirstOrDefault(x => x.KullaniciAdi == i.Metin("kullaniciAdi") && x.Sifre == i.Metin("sifre"));
            if (k == null) return Hata("Kullanıcı adı veya şifre yanlış");
            return Tamam(k.Id, JsonConvert.SerializeObject(k));
        }

        object SirketInsert(Istek i)
        {
            string adi = i.Metin("sirketAdi").Trim(), kullaniciAdi = i.Metin("kullaniciAdi").Trim(), sifre = i.Metin("sifre");
            if (adi == "" || kullaniciAdi == "" || sifre == "") return Hata("Boş alan");
            if (sirketler.Any(s => s.Adi == adi) || kullanicilar.Any(k => k.KullaniciAdi == kullaniciAdi)) return Var();
            var sirket = new Sirket { Id = YeniId(sirketler, x => x.Id), Adi = adi };
            sirketler.Add(sirket);
            SablonlariEkle(sirket.Id);
            kullanicilar.Add(new Kullanici { Id = YeniId(kullanicilar, x => x.Id), SirketId = sirket.Id, KullaniciAdi = kullaniciAdi, Sifre = sifre, GirisYetkisi = 1 });
            return Tamam(sirket.Id);
        }

        object KullaniciInsert(Istek i)
        {
            int sirketId = i.Sayi("sirketId"), yetki = i.Sayi("girisYetkisi");
            string kullaniciAdi = i.Metin("kullaniciAdi").Trim(), sifre = i.Metin("sifre");
            if (kullanicilar.Any(k => k.KullaniciAdi == kullaniciAdi)) return Var();
            if (yetki < 1 || yetki > 5) return Hata("Geçersiz yetki");
            if (kullaniciAdi == "" || sifre == "" || !sirketler.Any(s => s.Id == sirketId)) return Hata("Geçersiz kullanıcı");
            var k2 = new Kullanici { Id = YeniId(kullanicilar, x => x.Id), SirketId = sirketId, KullaniciAdi = kullaniciAdi, Sifre = sifre, GirisYetkisi = yetki };
            kullanicilar.Add(k2);
            return Tamam(k2.Id);
        }

        object KullaniciDelete(Istek i)
        {
            var k = Bulundu(kullanicilar.FirstOrDefault(x => x.Id == i.Sayi("id") && x.SirketId == i.Sayi("sirketId")));
            kullanicilar.Remove(k);
            return Tamam(k.Id);
        }

        object ErrorInsert(Istek i)
        {
            var r = new HataRaporu { title = i.Alanlar["title"], kullaniciAdi = i.Alanlar["kullaniciAdi"], dateTime = i.Alanlar["dateTime"], error = i.Alanlar["error"] };
            hataRaporlari.Add(r);
            Console.WriteLine("Hata raporu [" + r.dateTime + "] " + r.kullaniciAdi + ": " + r.title + "\n" + r.error);
            return Tamam(hataRaporlari.Count);
        }

        // ---- Media ----

        object MediaInsert(Istek i)
        {
            string ad = i.Metin("mediaName"), yol = MedyaYolu(ad);
            if (yol == null) return Hata("Geçersiz dosya adı");
            if (!i.Dosyalar.TryGetValue("media", out var veri)) return Hata("Dosya yok");
            File.WriteAllBytes(yol, veri);
            return Tamam(0, ad);
        }

        object MediaDelete(Istek i)
        {
            string ad = i.Metin("mediaName"), yol = MedyaYolu(ad);
            if (yol == null || !File.Exists(yol)) return Hata("Dosya yok");
            File.Delete(yol);
            return Tamam(0, ad);
        }

        string KurlarXml()
        {
            var sb = new StringBuilder("<?xml version=\"1.0\" encoding=\"UTF-8\"?>");
            sb.Append("<Tarih_Date>");
            lock (kilit)
            {
                foreach (var k in kurlar)
                    sb.Append("<Currency><Isim>" + SecurityElement.Escape(k.Isim) + "</Isim><ForexBuying>"
                        + k.Kuru.ToString("0.0000", CultureInfo.InvariantCulture) + "</ForexBuying></Currency>");
            }
            return sb.Append("</Tarih_Date>").ToString();
        }

        // ---- Stock ----

        Malzeme SirketMalzemesi(Istek i, int id) => Bulundu(malzemeler.FirstOrDefault(m => m.Id == id && m.SirketId == i.Sayi("sirketId")));

        object DepoInsert(Istek i)
        {
            int sirketId = i.Sayi("sirketId");
            string adi = i.Metin("adi").Trim();
            if (adi == "") return Hata("Boş ad");
            var mevcut = malzemeler.FirstOrDefault(m => m.SirketId == sirketId && m.Adi == adi);
            if (mevcut != null) return Var(mevcut.Id);
            var yeni = new Malzeme { Id = YeniId(malzemeler, x => x.Id), SirketId = sirketId, Adi = adi, MiktarBirimi = i.Metin("miktarBirimi") };
            malzemeler.Add(yeni);
            return Tamam(yeni.Id);
        }

        object DepoUpdate(Istek i)
        {
            var m = SirketMalzemesi(i, i.Sayi("id"));
            string adi = i.Metin("adi").Trim();
            if (malzemeler.Any(x => x.SirketId == m.SirketId && x.Adi == adi && x.Id != m.Id)) return Var(m.Id);
            m.Adi = adi;
            m.MiktarBirimi = i.Metin("miktarBirimi");
            m.BirimFiyati = i.Ondalik("birimFiyati");
            foreach (var k in stokKayitlari.Where(k => k.MalzemeId == m.Id)) k.MiktarBirimi = m.MiktarBirimi;
            return Tamam(m.Id);
        }

        object DepoDelete(Istek i)
        {
            var m = SirketMalzemesi(i, i.Sayi("id"));
            stokKayitlari.RemoveAll(k => k.MalzemeId == m.Id);
            malzemeler.Remove(m);
            return Tamam(m.Id);
        }

        StokKaydi MalzemeKaydi(Istek i, Malzeme m) => Bulundu(stokKayitlari.FirstOrDefault(x => x.Id == i.Sayi("id") && x.MalzemeId == m.Id));

        object StokTakibiGet(Istek i)
        {
            int malzemeId = i.Sayi("malzemeId");
            bool bizim = malzemeler.Any(m => m.Id == malzemeId && m.SirketId == i.Sayi("sirketId"));
            return new { StokTakipKayitlari = stokKayitlari.Where(k => bizim && k.MalzemeId == malzemeId).OrderBy(k => k.Id) };
        }

        object StokTakibiInsert(Istek i)
        {
            var m = SirketMalzemesi(i, i.Sayi("malzemeId"));
            string tur = i.Metin("kayitTuru");
            double miktari = i.Ondalik("miktari"), birimFiyati = i.Ondalik("birimFiyati");
            if (tur != "Giriş" && tur != "Çıkış") return Hata("Geçersiz kayıt türü");
            if (miktari <= 0) return Hata("Geçersiz miktar");
            if (tur == "Çıkış" && miktari > m.Miktari + 1e-9) return Hata("Yetersiz stok");
            var k = new StokKaydi
            {
                Id = YeniId(stokKayitlari, x => x.Id), MalzemeId = m.Id, KayitTuru = tur, Firma = i.Metin("firma"),
                FaturaTarihi = i.Metin("faturaTarihi"), FaturaNo = i.Metin("faturaNo"), Miktari = miktari, MiktarBirimi = m.MiktarBirimi, BirimFiyati = birimFiyati
            };
            stokKayitlari.Add(k);
            if (tur == "Giriş")
            {
                m.Miktari += miktari;
                m.BirimFiyati = birimFiyati;
            }
            else m.Miktari -= miktari;
            return Tamam(k.Id);
        }

        object StokTakibiUpdate(Istek i)
        {
            var m = SirketMalzemesi(i, i.Sayi("malzemeId"));
            var k = MalzemeKaydi(i, m);
            k.Firma = i.Metin("firma");
            k.FaturaTarihi = i.Metin("faturaTarihi");
            k.FaturaNo = i.Metin("faturaNo");
            k.Miktari = i.Ondalik("miktari");
            k.BirimFiyati = i.Ondalik("birimFiyati");
            m.Miktari = i.Ondalik("depoMiktari");
            int sonGiris = stokKayitlari.Where(x => x.MalzemeId == m.Id && x.KayitTuru == "Giriş").Select(x => x.Id).DefaultIfEmpty(0).Max();
            if (k.KayitTuru == "Giriş" && k.Id == sonGiris) m.BirimFiyati = k.BirimFiyati;
            return Tamam(k.Id);
        }

        object StokTakibiDelete(Istek i)
        {
            var m = SirketMalzemesi(i, i.Sayi("malzemeId"));
            var k = MalzemeKaydi(i, m);
            stokKayitlari.Remove(k);
            m.Miktari = i.Ondalik("depoMiktari");
            return Tamam(k.Id);
        }

        // ---- Expenses ----

        Gider SirketGideri(Istek i) => Bulundu(giderler.FirstOrDefault(x => x.Id == i.Sayi("id") && x.SirketId == i.Sayi("sirketId")));

        object FinansInsert(Istek i)
        {
            int sirketId = i.Sayi("sirketId");
            string adi = i.Metin("adi"), donemi = i.Metin("donemi");
            var mevcut = giderler.FirstOrDefault(g => g.SirketId == sirketId && !g.Sablon && g.Adi == adi && g.Donemi == donemi);
            if (mevcut != null) return Var(mevcut.Id);
            var yeni = new Gider
            {
                Id = YeniId(giderler, x => x.Id), SirketId = sirketId, Adi = adi, Tutari = i.Ondalik("tutari"), Turu = i.Metin("turu"), Donemi = donemi,
                Tarihi = DateTime.Now, Aciklamasi = i.Metin("aciklama"), MakinaMaliyeti = i.Alanlar["makinaMaliyeti"] ?? "", TutaraEkle = i.Dogru("tutaraEkle")
            };
            giderler.Add(yeni);
            return Tamam(yeni.Id);
        }

        object FinansUpdate(Istek i)
        {
            var g = SirketGideri(i);
            g.Adi = i.Metin("adi");
            g.Tutari = i.Ondalik("tutari");
            g.Donemi = i.Metin("donemi");
            g.Aciklamasi = i.Metin("aciklama");
            g.Tarihi = DateTime.Now;
            return Tamam(g.Id);
        }

        object FinansDelete(Istek i)
        {
            var g = SirketGideri(i);
            giderler.Remove(g);
            return Tamam(g.Id);
        }

        // ---- Machines ----

        IEnumerable<Makina> SirketMakinalari(Istek i) => makinalar.Where(m => m.SirketId == i.Sayi("sirketId")).OrderBy(m => m.Id);

        Makina SirketMakinasi(Istek i, int id) => Bulundu(makinalar.FirstOrDefault(m => m.Id == id && m.SirketId == i.Sayi("sirketId")));

        object MakinaCikti(Makina m) => new
        {
            m.Id, m.Adi, m.Adedi, m.Aciklamasi, m.IslemeZamani, m.GroupId, m.Order,
            MaliyetlerString = JsonConvert.SerializeObject(Maliyet.Hepsi.Select(x => new
            {
                x.Id, x.Adi, Turu = new { Key = x.Tur }, Tutari = MaliyetTutari(m, x)
            })),
            OzelliklerString = JsonConvert.SerializeObject(m.Ozellikler ?? new List<Ozellik>()),
            MediasString = JsonConvert.SerializeObject(m.Medias ?? new List<string>()),
        };

        double MaliyetTutari(Makina m, Maliyet maliyet)
        {
            if (maliyet.Tur == 0)
                return makinaMalzemeleri.Where(x => x.MakinaId == m.Id && x.MaliyetId == maliyet.Id).Sum(x => x.ToplamTutari);
            if (maliyet.Tur == 2) return 0;
            var son = giderler.Where(g => g.SirketId == m.SirketId && !g.Sablon && g.MakinaMaliyeti == maliyet.Adi)
                .OrderByDescending(g => g.Tarihi).ThenByDescending(g => g.Id).FirstOrDefault();
            return son?.Tutari ?? 0;
        }

        int SonSira(int sirketId, int groupId) =>
            makinalar.Where(m => m.SirketId == sirketId && m.GroupId == groupId).Select(m => m.Order).DefaultIfEmpty(0).Max();

        object MakinaInsert(Istek i)
        {
            int sirketId = i.Sayi("sirketId"), groupId = i.Sayi("groupId");
            string adi = i.Metin("adi").Trim();
            if (adi == "") return Hata("Boş ad");
            if (makinalar.Any(m => m.SirketId == sirketId && m.Adi == adi)) return Var();
            var yeni = new Makina
            {
                Id = YeniId(makinalar, x => x.Id), SirketId = sirketId, Adi = adi, Adedi = i.Ondalik("adedi"), Aciklamasi = i.Metin("aciklama"),
                IslemeZamani = i.Sayi("islemeZamani"), GroupId = groupId, Order = SonSira(sirketId, groupId) + 1,
                Ozellikler = i.Json<List<Ozellik>>("ozellikler") ?? new List<Ozellik>()
            };
            makinalar.Add(yeni);
            return Tamam(yeni.Id);
        }

        object MakinaUpdate(Istek i)
        {
            var m = SirketMakinasi(i, i.Sayi("id"));
            string adi = i.Metin("adi").Trim();
            if (makinalar.Any(x => x.SirketId == m.SirketId && x.Adi == adi && x.Id != m.Id)) return Var(m.Id);
            int groupId = i.Sayi("groupId");
            if (groupId != m.GroupId) m.Order = SonSira(m.SirketId, groupId) + 1;
            m.Adi = adi;
            m.Adedi = i.Ondalik("adedi");
            m.IslemeZamani = i.Sayi("islemeZamani");
            m.Aciklamasi = i.Metin("aciklama");
            m.Ozellikler = i.Json<List<Ozellik>>("ozellikler") ?? new List<Ozellik>();
            m.Medias = i.Json<List<string>>("media") ?? new List<string>();
            m.GroupId = groupId;
            return Tamam(m.Id);
        }

        object MakinaDelete(Istek i)
        {
            var m = SirketMakinasi(i, i.Sayi("id"));
            makinaMalzemeleri.RemoveAll(x => x.MakinaId == m.Id);
            makinalar.Remove(m);
            return Tamam(m.Id);
        }

        // makinalar: a JSON list of {"Key": machine id, "Value": order}.
        void SiralariYaz(Istek i)
        {
            foreach (var d in i.Json<List<JObject>>("makinalar") ?? new List<JObject>())
            {
                var m = SirketMakinasi(i, (int)d["Key"]);
                m.Order = (int)d["Value"];
            }
        }

        object MakinaUpdateGroup(Istek i)
        {
            var m = SirketMakinasi(i, i.Sayi("id"));
            int groupId = i.Sayi("groupId");
            if (groupId != 0 && !gruplar.Any(g => g.Id == groupId && g.SirketId == m.SirketId)) return Hata("Grup bulunamadı");
            m.GroupId = groupId;
            SiralariYaz(i);
            return Tamam(m.Id);
        }

        object MakinaGroupsCRUD(Istek i)
        {
            int sirketId = i.Sayi("sirketId");
            var eklenecek = i.Json<List<MakinaGroup>>("addList") ?? new List<MakinaGroup>();
            var guncellenecek = i.Json<List<MakinaGroup>>("updateList") ?? new List<MakinaGroup>();
            var silinecek = i.Json<List<MakinaGroup>>("deleteList") ?? new List<MakinaGroup>();
            foreach (var s in silinecek)
            {
                if (gruplar.RemoveAll(g => g.Id == s.Id && g.SirketId == sirketId) == 0) continue;
                foreach (var m in makinalar.Where(m => m.SirketId == sirketId && m.GroupId == s.Id).OrderBy(m => m.Order).ToList())
                {
                    m.Order = SonSira(sirketId, 0) + 1;
                    m.GroupId = 0;
                }
            }
            foreach (var u in guncellenecek)
            {
                var g = Bulundu(gruplar.FirstOrDefault(x => x.Id == u.Id && x.SirketId == sirketId));
                g.Name = u.Name;
                g.Order = u.Order;
                g.Displayed = u.Displayed;
            }
            var idler = new List<int>();
            foreach (var a in eklenecek)
            {
                var g = new MakinaGroup { Id = YeniId(gruplar, x => x.Id), SirketId = sirketId, Name = a.Name, Order = a.Order, Displayed = a.Displayed };
                gruplar.Add(g);
                idler.Add(g.Id);
            }
            return Tamam(0, JsonConvert.SerializeObject(idler));
        }

        object MakinaInsertList(Istek i)
        {
            int sirketId = i.Sayi("sirketId");
            int eklenen = 0;
            foreach (var g in i.Json<List<MakinaGirdi>>("jsonString") ?? new List<MakinaGirdi>())
            {
                if (makinalar.Any(m => m.Id == g.Id)) continue;
                makinalar.Add(new Makina
                {
                    Id = g.Id, SirketId = sirketId, Adi = g.Adi, Adedi = g.Adedi, Aciklamasi = g.Aciklamasi, IslemeZamani = g.IslemeZamani,
                    GroupId = g.GroupId, Order = g.Order, Ozellikler = g.Ozellikler ?? new List<Ozellik>(),
                    Medias = (g.Medias ?? new List<JToken>()).Select(t => t.Type == JTokenType.Object ? (string)t["Name"] : (string)t).Where(n => n != null).ToList()
                });
                eklenen++;
            }
            return Tamam(eklenen);
        }

        // ---- Machine materials ----

        object MakinaMalzemeleriGet(Istek i)
        {
            var m = SirketMakinasi(i, i.Sayi("makinaId"));
            int maliyetId = i.Sayi("maliyetId");
            return new { MakinaMalzemeleri = makinaMalzemeleri.Where(x => x.MakinaId == m.Id && x.MaliyetId == maliyetId).OrderBy(x => x.Id) };
        }

        object MakinaMalzemeInsertList(Istek i)
        {
            var m = SirketMakinasi(i, i.Sayi("makinaId"));
            int maliyetId = i.Sayi("maliyetId");
            if (!Maliyet.Hepsi.Any(x => x.Id == maliyetId)) return Hata("Geçersiz maliyet");
            var idler = new List<int>();
            foreach (var item in i.Json<List<MakinaMalzeme>>("jsonString") ?? new List<MakinaMalzeme>())
            {
                if (!malzemeler.Any(x => x.Id == item.MalzemeId && x.SirketId == m.SirketId))
                {
                    idler.Add(0);
                    continue;
                }
                var mevcut = makinaMalzemeleri.FirstOrDefault(x => x.MakinaId == m.Id && x.MaliyetId == maliyetId && x.MalzemeId == item.MalzemeId);
                if (mevcut != null)
                {
                    mevcut.Miktari += item.Miktari;
                    idler.Add(mevcut.Id);
                    continue;
                }
                var yeni = new MakinaMalzeme
                {
                    Id = YeniId(makinaMalzemeleri, x => x.Id), MakinaId = m.Id, MaliyetId = maliyetId, MalzemeId = item.MalzemeId,
                    Adi = item.Adi, Miktari = item.Miktari, MiktarBirimi = item.MiktarBirimi, BirimFiyati = item.BirimFiyati
                };
                makinaMalzemeleri.Add(yeni);
                idler.Add(yeni.Id);
            }
            return Tamam(0, JsonConvert.SerializeObject(idler));
        }

        object MakinaMalzemeInsertAllList(Istek i)
        {
            int sirketId = i.Sayi("sirketId");
            int eklenen = 0;
            foreach (var item in i.Json<List<MakinaMalzeme>>("jsonString") ?? new List<MakinaMalzeme>())
            {
                if (!makinalar.Any(x => x.Id == item.MakinaId && x.SirketId == sirketId)) continue;
                var stok = malzemeler.FirstOrDefault(x => x.Id == item.MalzemeId && x.SirketId == sirketId);
                makinaMalzemeleri.Add(new MakinaMalzeme
                {
                    Id = YeniId(makinaMalzemeleri, x => x.Id), MakinaId = item.MakinaId, MaliyetId = item.MaliyetId, MalzemeId = item.MalzemeId,
                    Adi = item.Adi, Miktari = item.Miktari,
                    MiktarBirimi = stok?.MiktarBirimi ?? item.MiktarBirimi, BirimFiyati = stok?.BirimFiyati ?? item.BirimFiyati
                });
                eklenen++;
            }
            return Tamam(eklenen);
        }

        MakinaMalzeme SirketMakinaMalzemesi(Istek i, int id)
        {
            var mm = Bulundu(makinaMalzemeleri.FirstOrDefault(x => x.Id == id));
            SirketMakinasi(i, mm.MakinaId);
            return mm;
        }

        object MakinaMalzemeUpdate(Istek i)
        {
            var mm = SirketMakinaMalzemesi(i, i.Sayi("id"));
            mm.Miktari = i.Ondalik("miktari");
            return Tamam(mm.Id);
        }

        object MakinaMalzemeDelete(Istek i)
        {
            var mm = SirketMakinaMalzemesi(i, i.Sayi("id"));
            makinaMalzemeleri.Remove(mm);
            return Tamam(mm.Id);
        }

        object MakinaMalzemeDeleteList(Istek i)
        {
            var silinecek = (i.Json<List<MakinaMalzeme>>("jsonString") ?? new List<MakinaMalzeme>()).Select(x => SirketMakinaMalzemesi(i, x.Id)).ToList();
            foreach (var mm in silinecek) makinaMalzemeleri.Remove(mm);
            return Tamam(silinecek.Count);
        }
    }
}
