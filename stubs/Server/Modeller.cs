// Stand-in replacement for the company's server, written for local runs and tests.
// The records the server keeps in memory. Property names are the ones the client reads.
using System;
using System.Collections.Generic;
using Newtonsoft.Json;
using Newtonsoft.Json.Linq;

namespace StubServer
{
    public class Response
    {
        public int State { get; set; }
        public int Id { get; set; }
        public string Message { get; set; } = "";
    }

    public class Sirket
    {
        public int Id { get; set; }
        public string Adi { get; set; }
    }

    public class Kullanici
    {
        public static readonly string[] Yetkiler = { "Admin", "Yönetici", "Depo", "Finans", "Üretim", "Satış" };

        public int Id { get; set; }
        public int SirketId { get; set; }
        public string KullaniciAdi { get; set; }
        public string Sifre { get; set; }
        public int GirisYetkisi { get; set; }
        public string GirisYetkisiString => GirisYetkisi >= 0 && GirisYetkisi < Yetkiler.Length ? Yetkiler[GirisYetkisi] : "";

        // The password is read from the seed but never written out.
        public bool ShouldSerializeSifre() => false;
    }

    public class Malzeme
    {
        public int Id { get; set; }
        public int SirketId { get; set; }
        public string Adi { get; set; }
        public double Miktari { get; set; }
        public string MiktarBirimi { get; set; }
        public double BirimFiyati { get; set; }
        public double ToplamTutari => Miktari * BirimFiyati;
    }

    public class StokKaydi
    {
        public int Id { get; set; }
        public int MalzemeId { get; set; }
        public string KayitTuru { get; set; }
        public string Firma { get; set; }
        public string FaturaTarihi { get; set; }
        public string FaturaNo { get; set; }
        public double Miktari { get; set; }
        public string MiktarBirimi { get; set; }
        public double BirimFiyati { get; set; }
        public double ToplamTutari => Miktari * BirimFiyati;
    }

    public class Gider
    {
        public int Id { get; set; }
        public int SirketId { get; set; }
        public string Adi { get; set; }
        public double Tutari { get; set; }
        public string Turu { get; set; }
        public string Donemi { get; set; }
        public DateTime Tarihi { get; set; }
        public string Aciklamasi { get; set; }
        public string MakinaMaliyeti { get; set; }
        public bool TutaraEkle { get; set; }

        [JsonIgnore]
        public bool Sablon => Donemi == "1" || Aciklamasi == "Default";
    }

    public class MakinaGroup
    {
        public int Id { get; set; }
        public int SirketId { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public bool Displayed { get; set; }
    }

    public class Ozellik
    {
        public string Baslik { get; set; }
        public string Deger { get; set; }
    }

    public class Makina
    {
        public int Id { get; set; }
        public int SirketId { get; set; }
        public string Adi { get; set; }
        public double Adedi { get; set; }
        public string Aciklamasi { get; set; }
        public int IslemeZamani { get; set; }
        public int GroupId { get; set; }
        public int Order { get; set; }
        public List<Ozellik> Ozellikler { get; set; } = new List<Ozellik>();
        public List<string> Medias { get; set; } = new List<string>();
    }

    // A machine as the client serializes its own Makina (MakinaInsertList): media are objects there.
    public class MakinaGirdi
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public double Adedi { get; set; }
        public string Aciklamasi { get; set; }
        public int IslemeZamani { get; set; }
        public int GroupId { get; set; }
        public int Order { get; set; }
        public List<Ozellik> Ozellikler { get; set; }
        public List<JToken> Medias { get; set; }
    }

    public class MakinaMalzeme
    {
        public int Id { get; set; }
        public int MakinaId { get; set; }
        public int MaliyetId { get; set; }
        public int MalzemeId { get; set; }
        public string Adi { get; set; }
        public double Miktari { get; set; }
        public string MiktarBirimi { get; set; }
        public double BirimFiyati { get; set; }
        public double ToplamTutari => Miktari * BirimFiyati;
    }

    public class HataRaporu
    {
        public string title { get; set; }
        public string kullaniciAdi { get; set; }
        public string dateTime { get; set; }
        public string error { get; set; }
    }

    public class Kur
    {
        public string Isim { get; set; }
        public double Kuru { get; set; }
    }

    // One of the eleven cost lines of a machine (the client's Makina() constructor).
    public class Maliyet
    {
        public static readonly Maliyet[] Hepsi =
        {
            new Maliyet(1, "Mekanik Malzeme Maliyeti", 0),
            new Maliyet(2, "Boya Malzeme Maliyeti", 0),
            new Maliyet(3, "Elektrik Malzeme Maliyeti", 0),
            new Maliyet(4, "Otomasyon Maliyeti", 0),
            new Maliyet(5, "Sarf Malzemeler", 0),
            new Maliyet(6, "Elektrik Sarfiyatı", 1),
            new Maliyet(7, "Su Sarfiyatı", 1),
            new Maliyet(8, "Bakım Giderleri", 1),
            new Maliyet(9, "Amortisman", 1),
            new Maliyet(10, "İşçilik", 2),
            new Maliyet(11, "Diğer", 3),
        };

        public int Id { get; }
        public string Adi { get; }
        public int Tur { get; }

        public Maliyet(int id, string adi, int tur)
        {
            Id = id;
            Adi = adi;
            Tur = tur;
        }
    }

    // The seed file's shape.
    public class Tohum
    {
        public List<Sirket> Sirketler { get; set; } = new List<Sirket>();
        public List<Kullanici> Kullanicilar { get; set; } = new List<Kullanici>();
        public List<Gider> GiderSablonlari { get; set; } = new List<Gider>();
        public List<Gider> Giderler { get; set; } = new List<Gider>();
        public List<Malzeme> Malzemeler { get; set; } = new List<Malzeme>();
        public List<StokKaydi> StokKayitlari { get; set; } = new List<StokKaydi>();
        public List<MakinaGroup> MakinaGroups { get; set; } = new List<MakinaGroup>();
        public List<Makina> Makinalar { get; set; } = new List<Makina>();
        public List<MakinaMalzeme> MakinaMalzemeleri { get; set; } = new List<MakinaMalzeme>();
        public List<Kur> Kurlar { get; set; } = new List<Kur>();
    }
}
