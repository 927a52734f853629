/*
 * A zooming picture box that carries a Media object, outlines itself in blue on hover and opens a
 * MediaDisplayer dialog for itself on click. The LoadImage overloads copy an image into a new
 * bitmap the size of the control and replace the current Image.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using ElneVio.Models;

namespace ElneVio.CustomControls
{
    public class CustomPictureBox : PictureBox
    {
        public Media Media { get; set; }

        public CustomPictureBox()
        {
            SizeMode = PictureBoxSizeMode.Zoom;
            BorderStyle = BorderStyle.FixedSingle;
            BackColor = Color.Gainsboro;

            MouseEnter += CustomPictureBox_MouseEnter;
            MouseLeave += CustomPictureBox_MouseLeave;
            Click += CustomPictureBox_Click;
        }

        private void CustomPictureBox_MouseEnter(object sender, EventArgs e)
        {
            // The border is drawn straight onto the screen rather than in OnPaint, so the next
            // repaint erases it. MouseLeave relies on this through Refresh. The minus 3 keeps the
            // 3-pixel pen inside the bounds.
            Graphics g = CreateGraphics();
            Pen p = new Pen(Color.Blue, 3);
            g.DrawRectangle(p, 0, 0, Width - 3, Height - 3);
            p.Dispose();
            g.Dispose();
        }

        private void CustomPictureBox_MouseLeave(object sender, EventArgs e)
        {
            Refresh();
        }

        private void CustomPictureBox_Click(object sender, EventArgs e)
        {
            // The dialog is modal, so Dispose runs only after the user closes it.
            MediaDisplayer mediaDisplayer = new MediaDisplayer(this);
            mediaDisplayer.ShowDialog();
            mediaDisplayer.Dispose();
        }

        public void LoadImage(string path)
        {
            // The source bitmap is disposed after the copy, so the stored Image does not depend on
            // it, and GDI+ releases its hold on the file.
            using (Bitmap bitmap = new Bitmap(path))
            {
                // The image is stretched to exactly Width by Height, so a zero-sized control makes
                // the Bitmap constructor throw.
                var newImage = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
                using (var gr = Graphics.FromImage(newImage))
                {
                    gr.DrawImage(bitmap, new Rectangle(Point.Empty, newImage.Size));
                }
                // The old image is disposed before the swap so its GDI+ memory is freed.
                Image?.Dispose();
                Image = newImage;
            }
        }

        /// <summary>
        /// The caller keeps ownership of image; only the copy is stored.
        /// </summary>
        public void LoadImage(Image image)
        {
            var newImage = new Bitmap(Width, Height, PixelFormat.Format32bppPArgb);
            using (var gr = Graphics.FromImage(newImage))
            {
                gr.DrawImage(image, new Rectangle(Point.Empty, newImage.Size));
            }
            Image?.Dispose();
            Image = newImage;
        }
    }
}
