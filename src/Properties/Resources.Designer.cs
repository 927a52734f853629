namespace ElneVio.Properties
{
    using System.Drawing;
    using System.Globalization;
    using System.Resources;

    /// <summary>
    /// Strongly typed access to the images in Resources.resx.
    /// </summary>
    internal class Resources
    {
        private static ResourceManager resourceMan;

        internal static ResourceManager ResourceManager
        {
            get
            {
                if (resourceMan == null)
                {
                    resourceMan = new ResourceManager("ElneVio.Properties.Resources", typeof(Resources).Assembly);
                }
                return resourceMan;
            }
        }

        internal static CultureInfo Culture { get; set; }

        internal static Bitmap A_Z => (Bitmap)ResourceManager.GetObject("A_Z", Culture);
        internal static Bitmap Excel_logo => (Bitmap)ResourceManager.GetObject("Excel_logo", Culture);
        internal static Bitmap giphy => (Bitmap)ResourceManager.GetObject("giphy", Culture);
        internal static Bitmap Video_Dar => (Bitmap)ResourceManager.GetObject("Video_Dar", Culture);
        internal static Bitmap Z_A => (Bitmap)ResourceManager.GetObject("Z_A", Culture);
    }
}
