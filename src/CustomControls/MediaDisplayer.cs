using ElneVio.Models;
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    /// <summary>
    /// Shows the clicked picture large; a video is opened from its cached file with the system's
    /// player instead.
    /// </summary>
    public partial class MediaDisplayer : Form
    {
        private readonly CustomPictureBox pictureBox;

        public MediaDisplayer(CustomPictureBox pictureBox)
        {
            InitializeComponent();
            Icon = Program.Icon;
            this.pictureBox = pictureBox;
        }

        private void MediaDisplayer_Load(object sender, EventArgs e)
        {
            Media media = pictureBox.Media;
            Text = media.Name;
            if (media.Type == Media.Types.Video)
            {
                try
                {
                    Process.Start(media.Url);
                }
                catch (Exception ex)
                {
                    MessageBox.Show(ex.Message, media.Name + " Açılamadı!", MessageBoxButtons.OK, MessageBoxIcon.Error);
                }
                BeginInvoke(new Action(Close));
                return;
            }
            pictureBoxMedia.Image = pictureBox.Image;
            // The window takes the picture's size, within the screen's working area.
            Rectangle ekran = Screen.FromControl(pictureBox).WorkingArea;
            ClientSize = new Size(Math.Min(pictureBox.Image.Width, ekran.Width - 40), Math.Min(pictureBox.Image.Height, ekran.Height - 60));
            CenterToScreen();
        }
    }
}
