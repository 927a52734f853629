using ElneVio.Models;
using System;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.Drawing;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;

namespace ElneVio.Utilities
{
    public class MediaHelper
    {
        /// <summary>
        /// Uploads one local image or video file to the web service and returns the parsed
        /// response; on failure it shows a message and returns State 0.
        /// </summary>
        public static Response ImageUpload(Media media)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    using (FileStream fileStream = File.Open(media.Url, FileMode.Open))
                    {
                        // Only Video media gets the "video" content type; all other types are sent
                        // as "image".
                        string contentType = media.Type == Media.Types.Video ? "video" : "image";
                        UploadFile[] files = { new UploadFile() { Name= "media", Filename= Path.GetFileName(media.Url), ContentType= contentType , Stream = fileStream } };
                        NameValueCollection nameValueCollection = new NameValueCollection();

                        nameValueCollection["request"] = "MediaInsert";
                        nameValueCollection["sirketId"] = Views.MenuSayfasi.kullanici.SirketId.ToString();

                        nameValueCollection["mediaName"] = media.Name;
                        nameValueCollection["keyword"] = Program.Keyword;

                        var response = WebService.UploadFiles(Program.JsonUrl, files, nameValueCollection);
                        var responseString = Encoding.UTF8.GetString(response);

                        fileStream.Close();

                        // Text before the first "{" is dropped so the JSON parser sees only the
                        // object; a reply with no "{" makes IndexOf return -1 and Substring throw.
                        responseString = responseString.Substring(responseString.IndexOf("{"));
                        var result = OtherHelpers.DeserializeObject<Response>(responseString);
                        result.ResponseString = responseString;

                        return result;
                    }
                }
            }
            catch (Exception ex)
            {
                var fileName = Path.GetFileName(media.Url);
                MessageBox.Show(ex.Message, fileName + " Yüklenemedi!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return new Response() { State = 0, Message = ex.Message };
            }
        }

        /// <summary>
        /// Asks the service to delete each media item, then removes the local copy from
        /// localMediaFolder, whatever the server replied.
        /// </summary>
        public static void MediaMultiDelete(List<Media> medias, string localMediaFolder)
        {
            var result = "";
            using (var wc = new WebClient())
            {
                foreach (var media in medias)
                {
                    try
                    {
                        var request = new NameValueCollection()
                        {
                            ["request"] = "MediaDelete",
                            ["sirketId"] = Views.MenuSayfasi.kullanici.SirketId.ToString(),
                            ["mediaName"] = media.Name,
                            ["keyword"] = Program.Keyword
                        };
                        // A State other than 1 or 0 adds nothing to the result text.
                        Response response = WebService.GetResponse(request, null);
                        if (response.State == 1)
                        {
                            result += media.Name + " silindi.\n";
                        }
                        else if (response.State == 0)
                        {
                            result += media.Name + " SİLİNEMEDİ!\n";
                        }

                        var pathStr = Path.Combine(localMediaFolder, media.Name);
                        if (File.Exists(pathStr))
                        {
                            File.Delete(pathStr);
                        }
                    }
                    catch
                    {
                        result += media.Name + " SİLİNEMEDİ!\n";
                    }
                }
            }
        }
        /// <summary>
        /// Uploads a video for a machine slot given by videoNo; errors only show a message and
        /// nothing is returned to the caller.
        /// </summary>
        public static void VideoUpload(string request, string videoPath, int videoNo, int makinaId)
        {
            try
            {
                using (var wc = new WebClient())
                {
                    using (FileStream fileStream = File.Open(videoPath, FileMode.Open))
                    {
                        UploadFile[] files = { new UploadFile() { Name = "video", Filename = Path.GetFileName(videoPath), ContentType = "video", Stream = fileStream } };

                        NameValueCollection nameValueCollection = new NameValueCollection();

                        nameValueCollection["request"] = request;
                        nameValueCollection["sirketId"] = Views.MenuSayfasi.kullanici.SirketId.ToString();
                        nameValueCollection["makinaId"] = makinaId.ToString();
                        nameValueCollection["videoNo"] = videoNo.ToString();
                        nameValueCollection["keyword"] = Program.Keyword;

                        var response = WebService.UploadFiles(Program.JsonUrl, files, nameValueCollection);
                        fileStream.Close();
                    }
                }
            }
            catch (Exception)
            {
                MessageBox.Show("Video Yüklenemedi!", "Hata", MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }
        /// <summary>
        /// Reads the file one byte at a time into a buffer sized from the stream length; the reader
        /// is closed when the end is reached.
        /// </summary>
        public static byte[] ReadFile(string path)
        {
            var reader = new StreamReader(path);
            byte[] buff = new byte[reader.BaseStream.Length];
            long i = 0;
            int k = 0;

            while (k > -1)
            {
                k = reader.BaseStream.ReadByte();
                if (k != -1)
                {
                    buff[i] = (byte)k;
                }
                else if (k == -1)
                {
                    reader.Close();
                    reader.Dispose();
                }
                i++;
            }
            return buff;
        }
        public static Image ReadImageFile(string path)
        {
            var reader = new StreamReader(path);
            byte[] buff = new byte[reader.BaseStream.Length];
            long i = 0;
            int k = 0;

            while (k > -1)
            {
                k = reader.BaseStream.ReadByte();
                if (k != -1)
                {
                    buff[i] = (byte)k;
                }
                else if (k == -1)
                {
                    reader.Close();
                    reader.Dispose();
                }
                i++;
            }

            // The MemoryStream is left open because Image.FromStream needs its stream for the
            // whole life of the image.
            return Image.FromStream(new MemoryStream(buff));
        }
    }
}
