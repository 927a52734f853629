using System.IO;

namespace ElneVio.Utilities
{
    /// <summary>
    /// One file part of a multipart form POST.
    /// </summary>
    public class UploadFile
    {
        public string Name { get; set; }
        public string Filename { get; set; }
        public string ContentType { get; set; }
        public Stream Stream { get; set; }
    }
}
