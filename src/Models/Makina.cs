/*
 * Models a machine with display attributes, three currency prices that raise change notifications,
 * and lists of cost entries, features and media. Write-only string properties turn stored JSON
 * text into those lists through a helper, so a loader can assign raw strings directly. The
 * constructor seeds eleven default cost entries spread over four cost kinds, and the GetMaliyet
 * overloads look one up by id or by name. Nested types describe a cost entry and its kind, a
 * machine-bound material record that can be copied onto another machine and cost, and a
 * title/value feature pair.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Linq;
using System.Runtime.CompilerServices;
using Newtonsoft.Json;
using static ElneVio.Models.Makina.Maliyet;
using static ElneVio.Models.Makina.Maliyet.Tur;

namespace ElneVio.Models
{
    public class Makina : INotifyPropertyChanged
    {
        /// <summary>
        /// Backing fields exist so the price setters can raise PropertyChanged after storing the
        /// value.
        /// </summary>
        private double priceTl;
        private double priceDollar;
        private double priceEuro;

        [Browsable(false)]
        public int Id { get; set; }

        [DisplayName("Makina Adı")]
        public string Adi { get; set; }

        [Browsable(false)]
        public double Adedi { get; set; }

        [DisplayName("Açıklama")]
        public string Aciklamasi { get; set; }

        [Browsable(false)]
        public int IslemeZamani { get; set; }

        [Browsable(false)]
        public int GroupId { get; set; }

        [Browsable(false)]
        public int Order { get; set; }

        /// <summary>
        /// Excluded from Newtonsoft serialization; the setter notifies listeners on every
        /// assignment, even when the value does not change.
        /// </summary>
        [JsonIgnore]
        [DisplayName("Tutarı ₺")]
        public double PriceTl
        {
            get => priceTl;
            set
            {
                priceTl = value;
                OnPropertyChanged();
            }
        }
        [JsonIgnore]
        [DisplayName("Tutarı $")]
        public double PriceDollar
        {
            get => priceDollar;
            set
            {
                priceDollar = value;
                OnPropertyChanged();
            }
        }

        [JsonIgnore]
        [DisplayName("Tutarı €")]
        public double PriceEuro
        {
            get => priceEuro;
            set
            {
                priceEuro = value;
                OnPropertyChanged();
            }
        }

        /// <summary>
        /// Assigning replaces the whole list, discarding the eleven defaults the constructor
        /// created.
        /// </summary>
        public string MaliyetlerString { set => Maliyetler = ElneVio.Utilities.OtherHelpers.DeserializeObject<List<Maliyet>>(value); }
        public List<Maliyet> Maliyetler { get; set; }

        public string OzelliklerString { set => Ozellikler = ElneVio.Utilities.OtherHelpers.DeserializeObject<List<Ozellik>>(value); }
        public List<Ozellik> Ozellikler { get; set; }
        public List<Media> Medias { get; set; }
        public string MediasString
        {
            set
            {
                // Null or empty text yields an empty list instead of being passed to the
                // deserializer.
                if (string.IsNullOrEmpty(value))
                {
                    Medias = new List<Media>();
                    return;
                }
                // The text is read as a list of names, and each name becomes a Media flagged as
                // already uploaded.
                var unknownPicture = ElneVio.Utilities.OtherHelpers.DeserializeObject<List<string>>(value);
                Medias = new List<Media>();
                foreach (string item in unknownPicture)
                {
                    Medias.Add(new Media
                    {
                        Name = item,
                        Uploaded = true
                    });
                }
            }
        }

        public event PropertyChangedEventHandler PropertyChanged;
        /// <summary>
        /// CallerMemberName fills in the calling property's name, so the price setters pass no
        /// argument.
        /// </summary>
        private void OnPropertyChanged([CallerMemberName] string propertyName = null)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(propertyName));
        }

        public Makina()
        {
            // Ids 1 to 11 and the names are each distinct, which keeps both GetMaliyet lookups
            // unambiguous. Five entries are Malzeme, four GenelUretimGiderleri, one Iscilik and
            // one GenelYonetimGiderleri.
            Maliyetler = new List<Maliyet>
            {
                new Maliyet() { Id = 1, Adi = "Mekanik Malzeme Maliyeti", Turu = new Tur(Tur.Keys.Malzeme) },
                new Maliyet() { Id = 2, Adi = "Boya Malzeme Maliyeti", Turu = new Tur(Tur.Keys.Malzeme) },
                new Maliyet() { Id = 3, Adi = "Elektrik Malzeme Maliyeti", Turu = new Tur(Tur.Keys.Malzeme) },
                new Maliyet() { Id = 4, Adi = "Otomasyon Maliyeti", Turu = new Tur(Tur.Keys.Malzeme) },
                new Maliyet() { Id = 5, Adi = "Sarf Malzemeler", Turu = new Tur(Tur.Keys.Malzeme) },
                new Maliyet() { Id = 6, Adi = "Elektrik Sarfiyatı", Turu = new Tur(Tur.Keys.GenelUretimGiderleri) },
                new Maliyet() { Id = 7, Adi = "Su Sarfiyatı", Turu = new Tur(Tur.Keys.GenelUretimGiderleri) },
                new Maliyet() { Id = 8, Adi = "Bakım Giderleri", Turu = new Tur(Tur.Keys.GenelUretimGiderleri) },
                new Maliyet() { Id = 9, Adi = "Amortisman", Turu = new Tur(Tur.Keys.GenelUretimGiderleri) },
                new Maliyet() { Id = 10, Adi = "İşçilik", Turu = new Tur(Tur.Keys.Iscilik) },
                new Maliyet() { Id = 11, Adi = "Diğer", Turu = new Tur(Tur.Keys.GenelYonetimGiderleri) },
            };
        }
        public Maliyet GetMaliyet(int id)
        {
            // Returns null when no entry matches, and throws if a list loaded through
            // MaliyetlerString holds two entries with the same id.
            return Maliyetler.SingleOrDefault(x => x.Id == id);
        }
        public Maliyet GetMaliyet(string maliyetAdi)
        {
            // Matching is exact and case-sensitive, and duplicate names throw just as duplicate
            // ids do.
            return Maliyetler.SingleOrDefault(x => x.Adi == maliyetAdi);
        }
        public override string ToString() => Adi;
        public class Liste
        {
            public List<Makina> Makinalar { get; set; }
        }

        public class Maliyet
        {
            public int Id { get; set; }
            public string Adi { get; set; }

            public Tur Turu { get; set; }

            /// <summary>
            /// Quantity starts at 1, so an entry with only a set amount counts once.
            /// </summary>
            public double Miktari { get; set; } = 1;

            public double Tutari { get; set; }
            public override string ToString() => Adi;
            public class Tur
            {
                public Keys Key { get; private set; }
                public string Value { get; private set; }

                /// <summary>
                /// Each entry lines up by position with the Keys enum. The constructor finds the
                /// key's name among the enum names and uses that index, so Iscilik gives index 2
                /// and the text "İşçilik". A new enum member without a matching entry here makes
                /// the constructor throw an index-out-of-range exception.
                /// </summary>
                string[] Values = new string[] { "Malzeme", "Genel Üretim Giderleri", "İşçilik", "Genel Yönetim Giderleri" };

                public Tur(Keys key)
                {
                    this.Key = key;
                    int index = Array.IndexOf(Enum.GetNames(typeof(Keys)), key.ToString());
                    this.Value = Values[index];
                }
                public enum Keys
                {
                    Malzeme,
                    GenelUretimGiderleri,
                    Iscilik,
                    GenelYonetimGiderleri
                }
            }
        }

        public class Malzeme : ElneVio.Models.Malzeme, ICloneable
        {
            public int MalzemeId { get; set; }
            public int MakinaId { get; set; }
            public int MaliyetId { get; set; }


            /// <summary>
            /// Hides the base Clone. MemberwiseClone makes a shallow copy, so reference-type
            /// members are shared with the original.
            /// </summary>
            public new object Clone()
            {
                return this.MemberwiseClone();
            }
            /// <summary>
            /// Copies only the fields listed below. The material id is kept, while the machine and
            /// cost ids come from the arguments.
            /// </summary>
            public Models.Makina.Malzeme Copy(int makinaId, int maliyetId)
            {
                return new Models.Makina.Malzeme
                {
                    Adi = Adi,
                    Miktari = Miktari,
                    MiktarBirimi = MiktarBirimi,
                    BirimFiyati = BirimFiyati,

                    MalzemeId = MalzemeId,
                    MakinaId = makinaId,
                    MaliyetId = maliyetId
                };
            }
            /// <summary>
            /// Adds machine-bound material entries to the base material list.
            /// </summary>
            public class Listem : ElneVio.Models.Malzeme.Liste
            {
                public List<Makina.Malzeme> MakinaMalzemeleri { get; set; }
            }
        }

        public class Ozellik
        {
            public string Baslik { get; set; }
            public string Deger { get; set; }

            /// <summary>
            /// Renders as the title and value joined by a colon, for example "Güç: 5 kW".
            /// </summary>
            public override string ToString() => Baslik + ": " + Deger;
        }

    }
}
