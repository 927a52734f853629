using System.Collections.Generic;

namespace ElneVio.Models
{
    /// <summary>
    /// One stock entry ("Giriş") or exit ("Çıkış") of a material.
    /// </summary>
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
        public double ToplamTutari { get; set; }

        public class Liste
        {
            public List<StokKaydi> StokTakipKayitlari { get; set; }
        }
    }
}
