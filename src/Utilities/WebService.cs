using ElneVio.Models;
using System;
using System.Collections.Specialized;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ElneVio.Utilities
{
    /// <summary>
    /// Form POSTs to the company's server (Program.JsonUrl), answered with JSON.
    /// </summary>
    public static class WebService
    {
        /// <summary>
        /// Sends a change request. A WebException reaches the caller. A reply without JSON comes
        /// back with State -1 and the raw text in ResponseString.
        /// </summary>
        public static Response GetResponse(NameValueCollection values, Form sender)
        {
            string responseString = JsonGonder(values, out string ham);
            if (responseString == null)
            {
                return new Response { State = -1, ResponseString = ham };
            }
            var response = responseString.DeserializeObject<Response>();
            response.ResponseString = responseString;
            return response;
        }

        /// <summary>
        /// Posts the values to Program.JsonUrl. Returns the reply from its first "{" on, as anything
        /// the server writes before it is dropped, or null when the reply (ham) holds no JSON.
        /// </summary>
        static string JsonGonder(NameValueCollection values, out string ham)
        {
            using (WebClient client = new WebClient())
            {
                ham = Encoding.UTF8.GetString(client.UploadValues(Program.JsonUrl, values));
                int baslangic = ham.IndexOf("{");
                return baslangic < 0 ? null : ham.Substring(baslangic);
            }
        }

        /// <summary>
        /// Asks for one of the company's lists. On any failure the user is told and null is
        /// returned.
        /// </summary>
        public static T RequestGetAll<T>(string request, int sirketId, Form sender = null, NameValueCollection parameters = null)
        {
            try
            {
                var values = new NameValueCollection
                {
                    { "request", request },
                    { "sirketId", sirketId.ToString() },
                    { "keyword", Program.Keyword }
                };
                if (parameters != null)
                {
                    values.Add(parameters);
                }
                string responseString = JsonGonder(values, out _);
                if (responseString == null)
                {
                    MessageBox.Show(sender, "Veriler Çekilemedi!!");
                    return default(T);
                }
                return responseString.DeserializeObject<T>();
            }
            catch (WebException)
            {
                MessageBox.Show(sender, "İnternete Bağlanılamadı!");
                return default(T);
            }
            catch (Exception ex)
            {
                MessageBox.Show(sender, ex.Message, "Veriler Çekilemedi!!");
                return default(T);
            }
        }

        /// <summary>
        /// Sends the values and the files as one multipart/form-data POST and returns the reply.
        /// </summary>
        public static byte[] UploadFiles(string url, UploadFile[] files, NameValueCollection values)
        {
            string boundary = "----" + DateTime.Now.Ticks.ToString("x");
            byte[] sinir = Encoding.ASCII.GetBytes("\r\n--" + boundary + "\r\n");
            var request = (HttpWebRequest)WebRequest.Create(url);
            request.Method = "POST";
            request.ContentType = "multipart/form-data; boundary=" + boundary;

            using (var body = new MemoryStream())
            {
                foreach (string name in values.Keys)
                {
                    body.Write(sinir, 0, sinir.Length);
                    byte[] alan = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"" + name + "\"\r\n\r\n" + values[name]);
                    body.Write(alan, 0, alan.Length);
                }
                foreach (UploadFile file in files)
                {
                    body.Write(sinir, 0, sinir.Length);
                    byte[] baslik = Encoding.UTF8.GetBytes("Content-Disposition: form-data; name=\"" + file.Name + "\"; filename=\"" + file.Filename + "\"\r\nContent-Type: " + file.ContentType + "\r\n\r\n");
                    body.Write(baslik, 0, baslik.Length);
                    file.Stream.CopyTo(body);
                }
                byte[] son = Encoding.ASCII.GetBytes("\r\n--" + boundary + "--\r\n");
                body.Write(son, 0, son.Length);

                request.ContentLength = body.Length;
                using (Stream requestStream = request.GetRequestStream())
                {
                    body.WriteTo(requestStream);
                }
            }

            using (var response = request.GetResponse())
            using (var responseStream = response.GetResponseStream())
            using (var result = new MemoryStream())
            {
                responseStream.CopyTo(result);
                return result.ToArray();
            }
        }
    }
}
