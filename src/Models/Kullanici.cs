using System.Collections.Generic;

namespace ElneVio.Models
{
    public class Kullanici
    {
        public int Id { get; set; }
        public int SirketId { get; set; }
        public string KullaniciAdi { get; set; }
        public GirisYetkisi GirisYetkisi { get; set; }
        public string GirisYetkisiString { get; set; }

        public override string ToString() => KullaniciAdi;

        public class Liste
        {
            public List<Kullanici> Kullanicilar { get; set; }
        }
    }
}
