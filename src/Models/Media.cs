using System;
using System.IO;
using System.Linq;

namespace ElneVio.Models
{
    /// <summary>
    /// A machine's picture or video. A media read back from the server has only its Name; its Url
    /// is then the media address plus that name, and its Type follows from the extension.
    /// </summary>
    public class Media
    {
        public enum Types
        {
            Image,
            Video
        }

        private static readonly string[] videoUzantilari = { ".avi", ".mkv", ".mp4", ".wmv", ".mov" };
        private string url;
        private Types? type;

        public string Name { get; set; }
        public bool Uploaded { get; set; }

        public string Url
        {
            get => url ?? Program.MediaUrl + Name;
            set => url = value;
        }

        public Types Type
        {
            get => type ?? (videoUzantilari.Contains(Path.GetExtension(Name ?? url ?? "").ToLowerInvariant()) ? Types.Video : Types.Image);
            set => type = value;
        }

        /// <summary>
        /// Names a picked file for upload: the machine id, a unique part and the file's extension.
        /// </summary>
        public void SetName(int makinaId)
        {
            Name = makinaId + "_" + Guid.NewGuid().ToString("N") + Path.GetExtension(Url).ToLowerInvariant();
        }
    }
}
