using ElneVio.Views;
using System;
using System.Configuration;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace ElneVio
{
    public static class Program
    {
        /// <summary>
        /// The server's address, its keyword and the media and exchange-rate addresses come from
        /// App.config.
        /// </summary>
        public static string JsonUrl = ConfigurationManager.AppSettings["JsonUrl"];
        public static string Keyword = ConfigurationManager.AppSettings["Keyword"];
        public static string MediaUrl = ConfigurationManager.AppSettings["MediaUrl"];
        public static string DovizKurlariUrl = ConfigurationManager.AppSettings["DovizKurlariUrl"];
        public static string Versiyon = typeof(Program).Assembly.GetName().Version.ToString();
        public static string LocalFolderPath = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "ElneVio");
        public static Icon Icon = SystemIcons.Application;

        [STAThread]
        static void Main()
        {
            // The number handling (ParaDuzenle, TlToDouble, "12,5") assumes Turkish formats.
            CultureInfo.DefaultThreadCurrentCulture = CultureInfo.DefaultThreadCurrentUICulture = new CultureInfo("tr-TR");
            System.Threading.Thread.CurrentThread.CurrentCulture = System.Threading.Thread.CurrentThread.CurrentUICulture = new CultureInfo("tr-TR");
            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            var girisSayfasi = new GirisSayfasi();
            if (girisSayfasi.ShowDialog() == DialogResult.OK)
            {
                Application.Run(new MenuSayfasi(girisSayfasi.Kullanici));
            }
        }
    }
}
