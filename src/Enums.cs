/*
 * Enumerations shared across the app. ExcelButton reads Pozisyon to place itself above its table
 * (SolUst) or below it (SolAlt).
 */
namespace ElneVio
{
    public enum Islem
    {
        Insert,
        Update
    }

    public enum GirisYetkisi
    {
        Admin, Yonetici, Depo, Finans, Uretim, Satis
    }

    public enum Pozisyon
    {
        SolUst, SolAlt
    }

    public enum StokKaydiTuru
    {
        Giris,
        Cikis
    }
}
