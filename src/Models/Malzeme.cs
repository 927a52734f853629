using System;
using System.Collections.Generic;

namespace ElneVio.Models
{
    /// <summary>
    /// A stock item. The grids bind the first six properties in this order.
    /// </summary>
    public class Malzeme : ICloneable
    {
        public int Id { get; set; }
        public string Adi { get; set; }
        public double Miktari { get; set; }
        public string MiktarBirimi { get; set; }
        public double BirimFiyati { get; set; }
        public double ToplamTutari => Miktari * BirimFiyati;

        public object Clone()
        {
            return MemberwiseClone();
        }

        public override string ToString() => Adi;

        public class Liste
        {
            public List<Malzeme> Malzemeler { get; set; }
        }
    }
}
