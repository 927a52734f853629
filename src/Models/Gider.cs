using System;
using System.Collections.Generic;

namespace ElneVio.Models
{
    /// <summary>
    /// An expense entry, or a company's expense template (Donemi "1", Aciklamasi "Default").
    /// </summary>
    public class Gider
    {
        public static string[] Aylar = { "Ocak", "Şubat", "Mart", "Nisan", "Mayıs", "Haziran", "Temmuz", "Ağustos", "Eylül", "Ekim", "Kasım", "Aralık" };

        public int Id { get; set; }
        public string Adi { get; set; }
        public double Tutari { get; set; }
        public string Turu { get; set; }
        public string Donemi { get; set; }
        public DateTime Tarihi { get; set; }
        public string Aciklamasi { get; set; }
        public string MakinaMaliyeti { get; set; }
        public bool TutaraEkle { get; set; }

        public override string ToString() => Adi;

        public class Liste
        {
            public List<Gider> Giderler { get; set; }
        }
    }
}
