using System.Collections.Generic;

namespace ElneVio.Models
{
    public class Sirket
    {
        public int Id { get; set; }
        public string Adi { get; set; }

        public override string ToString() => Adi;

        public class Liste
        {
            public List<Sirket> Sirketler { get; set; }
        }
    }
}
