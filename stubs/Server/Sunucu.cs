// Stand-in replacement for the company's server, written for local runs and tests.
// HTTP side: listens, reads form or multipart fields, routes GET files and POST requests.
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Text;
using System.Threading;
using System.Web;
using Newtonsoft.Json;

namespace StubServer
{
    public partial class Sunucu : IDisposable
    {
        readonly int port;
        readonly string keyword;
        readonly object kilit = new object();
        readonly Dictionary<string, Func<Istek, object>> istekler;
        HttpListener listener;
        Thread dinleyici;

        public string MediaFolder { get; }

        public Sunucu(int port, string keyword, string seedFile)
        {
            this.port = port;
            this.keyword = keyword;
            MediaFolder = Path.Combine(Path.GetTempPath(), "stubserver-media-" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(MediaFolder);
            Yukle(JsonConvert.DeserializeObject<Tohum>(File.ReadAllText(seedFile, Encoding.UTF8)));
            istekler = IstekleriKaydet();
        }

        public void Start()
        {
            listener = new HttpListener();
            listener.Prefixes.Add("http://127.0.0.1:" + port + "/");
            listener.Start();
            dinleyici = new Thread(Dinle) { IsBackground = true, Name = "StubServer" };
            dinleyici.Start();
        }

        public void Stop()
        {
            var l = listener;
            listener = null;
            if (l == null) return;
            try { l.Stop(); l.Close(); } catch (ObjectDisposedException) { }
            dinleyici?.Join(2000);
        }

        public void Dispose()
        {
            Stop();
            try { Directory.Delete(MediaFolder, true); } catch (IOException) { } catch (UnauthorizedAccessException) { }
        }

        void Dinle()
        {
            while (true)
            {
                var l = listener;
                if (l == null) return;
                HttpListenerContext ctx;
                try { ctx = l.GetContext(); }
                catch (Exception) { return; }
                ThreadPool.QueueUserWorkItem(_ => Karsila(ctx));
            }
        }

        void Karsila(HttpListenerContext ctx)
        {
            try
            {
                var req = ctx.Request;
                string yol = req.Url.AbsolutePath;
                if (req.HttpMethod == "GET" && yol.StartsWith("/media/"))
                    MedyaGonder(ctx, Uri.UnescapeDataString(yol.Substring("/media/".Length)));
                else if (req.HttpMethod == "GET" && yol == "/kurlar/today.xml")
                    Yaz(ctx, 200, "application/xml; charset=utf-8", Encoding.UTF8.GetBytes(KurlarXml()));
                else if (req.HttpMethod == "POST")
                    Yaz(ctx, 200, "application/json; charset=utf-8", Encoding.UTF8.GetBytes(JsonConvert.SerializeObject(Isle(Oku(req)))));
                else
                    Yaz(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("Bulunamadı"));
            }
            catch (Exception ex)
            {
                Console.WriteLine("Hata: " + ex);
                try { Yaz(ctx, 500, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes(ex.Message)); } catch (Exception) { }
            }
        }

        static void Yaz(HttpListenerContext ctx, int kod, string tur, byte[] govde)
        {
            ctx.Response.StatusCode = kod;
            ctx.Response.ContentType = tur;
            ctx.Response.ContentLength64 = govde.Length;
            ctx.Response.OutputStream.Write(govde, 0, govde.Length);
            ctx.Response.Close();
        }

        void MedyaGonder(HttpListenerContext ctx, string ad)
        {
            string yol = MedyaYolu(ad);
            if (yol == null || !File.Exists(yol))
            {
                Yaz(ctx, 404, "text/plain; charset=utf-8", Encoding.UTF8.GetBytes("Bulunamadı"));
                return;
            }
            Yaz(ctx, 200, "application/octet-stream", File.ReadAllBytes(yol));
        }

        static bool GecerliMedyaAdi(string ad) =>
            !string.IsNullOrEmpty(ad) && !ad.Contains("..") && ad.IndexOfAny(new[] { '/', '\\', ':' }) < 0;

        // Null for a name that could leave the media folder.
        string MedyaYolu(string ad) => GecerliMedyaAdi(ad) ? Path.Combine(MediaFolder, ad) : null;

        object Isle(Istek istek)
        {
            lock (kilit)
            {
                if (istek.Alanlar["keyword"] != keyword) return Hata("Yetkisiz");
                string ad = istek.Alanlar["request"] ?? "";
                if (!istekler.TryGetValue(ad, out var isleyici)) return Hata("Bilinmeyen istek: " + ad);
                try
                {
                    return isleyici(istek);
                }
                catch (Exception ex)
                {
                    Console.WriteLine(ad + ": " + ex.Message);
                    return Hata(ex.Message);
                }
            }
        }

        static Response Hata(string mesaj) => new Response { State = 0, Message = mesaj };

        // ---- Reading the request body ----

        static Istek Oku(HttpListenerRequest req)
        {
            byte[] govde;
            using (var ms = new MemoryStream())
            {
                req.InputStream.CopyTo(ms);
                govde = ms.ToArray();
            }
            string tur = req.ContentType ?? "";
            if (tur.StartsWith("multipart/form-data", StringComparison.OrdinalIgnoreCase))
                return CokParcaliOku(govde, tur);
            return new Istek { Alanlar = HttpUtility.ParseQueryString(Encoding.UTF8.GetString(govde), Encoding.UTF8) };
        }

        static Istek CokParcaliOku(byte[] govde, string tur)
        {
            var istek = new Istek();
            string sinir = tur.Split(';').Select(p => p.Trim())
                .First(p => p.StartsWith("boundary=", StringComparison.OrdinalIgnoreCase))
                .Substring("boundary=".Length).Trim('"');
            byte[] ayrac = Encoding.ASCII.GetBytes("--" + sinir);
            byte[] satirSonu = Encoding.ASCII.GetBytes("\r\n\r\n");

            int i = Bul(govde, ayrac, 0);
            while (i >= 0)
            {
                int basla = i + ayrac.Length;
                if (basla + 1 < govde.Length && govde[basla] == '-' && govde[basla + 1] == '-') break;
                int sonraki = Bul(govde, ayrac, basla);
                if (sonraki < 0) break;
                int basliklarSonu = Bul(govde, satirSonu, basla);
                if (basliklarSonu < 0 || basliklarSonu > sonraki) { i = sonraki; continue; }

                string basliklar = Encoding.UTF8.GetString(govde, basla, basliklarSonu - basla);
                int veriBasi = basliklarSonu + satirSonu.Length;
                int veriSonu = sonraki - 2; // the CRLF before the next delimiter
                var veri = new byte[Math.Max(0, veriSonu - veriBasi)];
                Array.Copy(govde, veriBasi, veri, 0, veri.Length);

                string ad = null, dosyaAdi = null;
                foreach (string satir in basliklar.Split(new[] { "\r\n" }, StringSplitOptions.RemoveEmptyEntries))
                {
                    if (!satir.StartsWith("Content-Disposition", StringComparison.OrdinalIgnoreCase)) continue;
                    foreach (string p in satir.Split(';').Select(x => x.Trim()))
                    {
                        if (p.StartsWith("name=")) ad = p.Substring(5).Trim('"');
                        if (p.StartsWith("filename=")) dosyaAdi = p.Substring(9).Trim('"');
                    }
                }
                if (ad != null)
                {
                    if (dosyaAdi != null) istek.Dosyalar[ad] = veri;
                    else istek.Alanlar[ad] = Encoding.UTF8.GetString(veri);
                }
                i = sonraki;
            }
            return istek;
        }

        static int Bul(byte[] dizi, byte[] aranan, int basla)
        {
            for (int i = basla; i <= dizi.Length - aranan.Length; i++)
            {
                int j = 0;
                while (j < aranan.Length && dizi[i + j] == aranan[j]) j++;
                if (j == aranan.Length) return i;
            }
            return -1;
        }
    }

    public class Istek
    {
        public NameValueCollection Alanlar { get; set; } = new NameValueCollection();
        public Dictionary<string, byte[]> Dosyalar { get; } = new Dictionary<string, byte[]>();

        static readonly CultureInfo Tr = CultureInfo.GetCultureInfo("tr-TR");

        public string Metin(string ad) => Alanlar[ad] ?? throw new ArgumentException("Eksik alan: " + ad);
        public int Sayi(string ad) => int.Parse(Metin(ad), NumberStyles.Integer, CultureInfo.InvariantCulture);
        public double Ondalik(string ad) => double.Parse(Metin(ad), NumberStyles.Float | NumberStyles.AllowThousands, Tr);
        public bool Dogru(string ad) => Metin(ad) == "1" || Metin(ad).Equals("true", StringComparison.OrdinalIgnoreCase);
        public T Json<T>(string ad) => JsonConvert.DeserializeObject<T>(Metin(ad), new JsonSerializerSettings { Culture = Tr });
    }
}
