namespace ElneVio.Models
{
    public class Para
    {
        public string Birimi { get; set; }
        public string ResmiAdi { get; set; }
        public char Simgesi { get; set; }
        public double Kuru { get; set; }

        /// <summary>
        /// The amount in this currency of a TL amount; 0 while the rate is unknown.
        /// </summary>
        public double Hesapla(double tl)
        {
            return Kuru == 0 ? 0 : tl / Kuru;
        }
    }
}
