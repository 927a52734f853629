using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;

using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Reflection;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace ElneVio.Tests
{
    /// <summary>
    /// Test helpers: a fresh replacement server for each test (so each starts from the seed), the
    /// client's settings pointed at it, the tr-TR culture, a message-box closer, and access to a
    /// form's designer fields.
    /// </summary>
    public sealed class Ortam : IDisposable
    {
        public const string Anahtar = "yerel-anahtar";
        public StubServer.Sunucu Sunucu { get; }
        /// <summary>
        /// Texts of the message boxes that were closed, in order.
        /// </summary>
        public List<string> Mesajlar { get; } = new List<string>();
        private readonly System.Windows.Forms.Timer kapatici;

        public Ortam(string kullaniciAdi = null)
        {
            Thread.CurrentThread.CurrentCulture = Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr-TR");
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            int port = BosPort();
            string adres = "http://127.0.0.1:" + port + "/";
            string seed = Path.Combine(Path.GetDirectoryName(new Uri(typeof(StubServer.Sunucu).Assembly.CodeBase).LocalPath), "seed.json");
            Sunucu = new StubServer.Sunucu(port, Anahtar, seed);
            Sunucu.Start();
            Program.JsonUrl = adres;
            Program.Keyword = Anahtar;
            Program.MediaUrl = adres + "media/";
            Program.DovizKurlariUrl = adres + "kurlar/today.xml";
            Program.LocalFolderPath = Path.Combine(Path.GetTempPath(), "elne-test-" + Guid.NewGuid().ToString("N"));
            if (kullaniciAdi != null) MenuSayfasi.kullanici = Giris(kullaniciAdi, kullaniciAdi == "admin" ? "admin" : "1234");

            kapatici = new System.Windows.Forms.Timer { Interval = 50 };
            kapatici.Tick += (s, e) =>
            {
                List<Form> formlar;
                // A loading form shown on a BackgroundWorker (LoadingHelper) may change OpenForms meanwhile.
                try { formlar = Application.OpenForms.Cast<Form>().ToList(); } catch (InvalidOperationException) { return; }
                foreach (Form form in formlar)
                {
                    if (form.GetType().Name.Contains("MessageBox"))
                    {
                        Mesajlar.Add(form.Text + ": " + form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form));
                        form.DialogResult = Onay;
                        form.Close();
                    }
                }
            };
            kapatici.Start();
        }

        /// <summary>
        /// The answer given to a Yes/No message box.
        /// </summary>
        public DialogResult Onay { get; set; } = DialogResult.Yes;

        /// <summary>
        /// Signs in through the program's own login form.
        /// </summary>
        public static Kullanici Giris(string kullaniciAdi, string sifre)
        {
            using (var form = new GirisSayfasi())
            {
                form.Show();
                Alan<TextBox>(form, "textBoxKullaniciAdi").Text = kullaniciAdi;
                Alan<TextBox>(form, "textBoxSifre").Text = sifre;
                Alan<Button>(form, "btnGiris").PerformClick();
                return form.Kullanici;
            }
        }

        public static void Yaz(Form form, string alan, string metin) => Alan<TextBox>(form, alan).Text = metin;
        public static void Tikla(Form form, string alan) => Alan<Button>(form, alan).PerformClick();

        /// <summary>
        /// The materials of a machine's cost, as the server holds them.
        /// </summary>
        public static List<Makina.Malzeme> SunucudakiMalzemeler(int makinaId, int maliyetId) =>
            WebService.RequestGetAll<Makina.Malzeme.Listem>("MakinaMalzemeleriGet", 1, null, new NameValueCollection { ["makinaId"] = makinaId.ToString(), ["maliyetId"] = maliyetId.ToString() }).MakinaMalzemeleri;

        public static T Alan<T>(object nesne, string ad)
        {
            var alan = nesne.GetType().GetField(ad, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public);
            return (T)alan.GetValue(nesne);
        }

        public static void Cagir(object nesne, string metot, params object[] parametreler)
        {
            nesne.GetType().GetMethod(metot, BindingFlags.Instance | BindingFlags.NonPublic | BindingFlags.Public).Invoke(nesne, parametreler);
        }

        /// <summary>
        /// Keeps what the forms' async void methods throw on this thread until the next control is
        /// made: Mono's WinForms context drops it, where .NET ends the program.
        /// </summary>
        public static List<Exception> AsyncHatalari()
        {
            var hatalar = new List<Exception>();
            SynchronizationContext.SetSynchronizationContext(new Baglam(hatalar));
            return hatalar;
        }

        sealed class Baglam : SynchronizationContext
        {
            readonly SynchronizationContext winForms = new WindowsFormsSynchronizationContext();
            readonly List<Exception> hatalar;
            public Baglam(List<Exception> hatalar) => this.hatalar = hatalar;
            public override void Post(SendOrPostCallback d, object state) =>
                winForms.Post(s => { try { d(s); } catch (Exception ex) { hatalar.Add(ex); } }, state);
        }

        /// <summary>
        /// Pumps the message loop until the condition holds or the time runs out.
        /// </summary>
        public static bool Bekle(Func<bool> kosul, int milisaniye = 5000)
        {
            var son = DateTime.Now.AddMilliseconds(milisaniye);
            while (DateTime.Now < son)
            {
                Application.DoEvents();
                if (kosul()) return true;
                Thread.Sleep(10);
            }
            return kosul();
        }

        /// <summary>
        /// A server on a free port that answers each request with the next body, as it is, then
        /// stops. Returns its address.
        /// </summary>
        public static string MetinSunucusu(params string[] govdeler)
        {
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            new Thread(() =>
            {
                foreach (string govde in govdeler)
                {
                    using (var istemci = dinleyici.AcceptTcpClient())
                    {
                        var akis = istemci.GetStream();
                        akis.Read(new byte[8192], 0, 8192);
                        byte[] b = Encoding.UTF8.GetBytes(govde);
                        byte[] baslik = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
                        akis.Write(baslik, 0, baslik.Length);
                        akis.Write(b, 0, b.Length);
                    }
                }
                dinleyici.Stop();
            }).Start();
            return "http://127.0.0.1:" + ((IPEndPoint)dinleyici.LocalEndpoint).Port + "/";
        }

        public static int BosPort()
        {
            var dinleyici = new TcpListener(IPAddress.Loopback, 0);
            dinleyici.Start();
            int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
            dinleyici.Stop();
            return port;
        }

        public void Dispose()
        {
            kapatici.Stop();
            foreach (Form form in Application.OpenForms.Cast<Form>().ToList()) form.Close();
            Sunucu.Dispose();
        }
    }
}
