using ElneVio.Models;
using ElneVio.Utilities;
using ElneVio.Views;
using System.Collections.Specialized;
using System.Linq;
using System.Net;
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
                Program.JsonUrl = Ortam.MetinSunucusu("Uyarı: satır 3\n{\"State\":1,\"Id\":7,\"Message\":\"tamam\"}", "Sunucu hatası");
                var response = WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null);
                Assert.Equal(1, response.State);
                Assert.Equal(7, response.Id);
                Assert.StartsWith("{", response.ResponseString);

                // A reply without JSON is neither done nor failed: the callers show its text.
                response = WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null);
                Assert.Equal(-1, response.State);
                Assert.Equal("Sunucu hatası", response.ResponseString);

                // Nothing listens here: GetResponse throws, RequestGetAll tells the user and gives null.
                Program.JsonUrl = "http://127.0.0.1:" + Ortam.BosPort() + "/";
                Assert.Throws<WebException>(() => WebService.GetResponse(new NameValueCollection { { "request", "X" } }, null));
                Assert.Null(WebService.RequestGetAll<Malzeme.Liste>("DepoGetAll", 1));
                Assert.Contains(ortam.Mesajlar, m => m.Contains("İnternete Bağlanılamadı!"));
            }
        }
    }
}
