// Stand-in replacement for the company's server, written for local runs and tests.
// Reads Port and Keyword from App.config (--port N overrides the port), starts and waits.
using System;
using System.Configuration;
using System.IO;
using System.Threading;

namespace StubServer
{
    public static class Program
    {
        public static void Main(string[] args)
        {
            int port = int.Parse(ConfigurationManager.AppSettings["Port"] ?? "8085");
            string keyword = ConfigurationManager.AppSettings["Keyword"] ?? "yerel-anahtar";
            for (int i = 0; i + 1 < args.Length; i++)
                if (args[i] == "--port") port = int.Parse(args[i + 1]);

            string seed = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "seed.json");
            var sunucu = new Sunucu(port, keyword, seed);
            sunucu.Start();
            Console.WriteLine("Sunucu hazır: http://127.0.0.1:" + port + "/");
            Console.WriteLine("Medya klasörü: " + sunucu.MediaFolder);
            Thread.Sleep(Timeout.Infinite);
        }
    }
}
