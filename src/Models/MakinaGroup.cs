using System;
using System.Collections.Generic;

namespace ElneVio.Models
{
    public class MakinaGroup : ICloneable
    {
        public int Id { get; set; }
        public string Name { get; set; }
        public int Order { get; set; }
        public bool Displayed { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        public class Liste
        {
            public List<MakinaGroup> Groups { get; set; }
        }
    }
}
