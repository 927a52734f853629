using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Windows.Forms;
using Xunit;

namespace ElneVio.Tests
{
    public class GirisTests
    {
        [Fact]
        public void Giris_RoleGoreMenuButonlari()
        {
            using (new Ortam())
            {
                var kullanici = Ortam.Giris("depo", "1234");
                Assert.Equal(GirisYetkisi.Depo, kullanici.GirisYetkisi);

                using (var menu = new MenuSayfasi(kullanici))
                {
                    menu.Show();
                    var panel = Ortam.Alan<FlowLayoutPanel>(menu, "flowLayoutPanelMenu");
                    Assert.Equal(new[] { "Depo Modülü" }, panel.Controls.Cast<Control>().Select(c => c.Text));
                }
                using (var menu = new MenuSayfasi(Ortam.Giris("yonetici", "1234")))
                {
                    menu.Show();
                    var panel = Ortam.Alan<FlowLayoutPanel>(menu, "flowLayoutPanelMenu");
                    Assert.Equal(new[] { "Depo Modülü", "Finans Modülü", "Üretim Modülü", "Satış Modülü", "Kullanıcı Modülü" }, panel.Controls.Cast<Control>().Select(c => c.Text));
                }
            }
        }

        [Fact]
        public void Giris_BosVeYanlisGirisReddedilir()
        {
            using (var ortam = new Ortam())
            {
                Assert.Null(Ortam.Giris("", "1234"));
                Assert.Null(Ortam.Giris("depo", ""));
                Assert.Empty(ortam.Mesajlar);

                Assert.Null(Ortam.Giris("depo", "yanlis"));
                Assert.Contains(ortam.Mesajlar, m => m.Contains("Kullanıcı Adı veya Şifre Yanlış!"));
            }
        }

        [Fact]
        public void WebService_SunucuYokVeJsonOncesiMetin()
        {
            using (var ortam = new Ortam("depo"))
            {
                // Text before the first "{" is dropped.
                var dinleyici = new TcpListener(IPAddress.Loopback, 0);
                dinleyici.Start();
                int port = ((IPEndPoint)dinleyici.LocalEndpoint).Port;
                var cevap = new Thread(() =>
                {
                    for (int i = 0; i < 2; i++)
                    {
                        using (var istemci = dinleyici.AcceptTcpClient())
                        {
                            var akis = istemci.GetStream();
                            akis.Read(new byte[8192], 0, 8192);
                            string govde = i == 0 ? "Uyarı: satır 3\n{\"State\":1,\"Id\":7,\"Message\":\"tamam\"}" : "Sunucu hatası";
                            byte[] b = Encoding.UTF8.GetBytes(govde);
                            byte[] baslik = Encoding.ASCII.GetBytes("HTTP/1.1 200 OK\r\nContent-Length: " + b.Length + "\r\nConnection: close\r\n\r\n");
                            akis.Write(baslik, 0, baslik.Length);
                            akis.Write(b, 0, b.Length);
                        }
                    }
                });
                cevap.Start();
                Program.JsonUrl = "http://127.0.0.1:" + port + "/";
                var response = WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null);
                Assert.Equal(1, response.State);
                Assert.Equal(7, response.Id);
                Assert.StartsWith("{", response.ResponseString);

                // A reply without JSON is neither done nor failed: the callers show its text.
                response = WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null);
                Assert.Equal(-1, response.State);
                Assert.Equal("Sunucu hatası", response.ResponseString);
                cevap.Join();
                dinleyici.Stop();

                // Nothing listens here: GetResponse throws, RequestGetAll tells the user and gives null.
                Program.JsonUrl = "http://127.0.0.1:" + port + "/";
                Assert.Throws<WebException>(() => WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null));
                Assert.Null(WebService.RequestGetAll<Malzeme.Liste>("DepoGetAll", 1));
                Assert.Contains(ortam.Mesajlar, m => m.Contains("İnternete Bağlanılamadı!"));
            }
        }
    }
}
