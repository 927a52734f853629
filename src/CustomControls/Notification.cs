/*
 * Shows a borderless topmost toast centred over a given form that fades in, holds for about a
 * second, then fades out and closes itself; the constructor places it and keeps the text, Load
 * starts the timer, and each tick raises or lowers opacity depending on the phase.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public partial class Notification : Form
    {
        string Message;
        /// <summary>
        /// True while fading in; the tick handler clears it once opacity reaches 1.
        /// </summary>
        bool aciliyor;
        public Notification(Form sender, string text)
        {
            InitializeComponent();
            BackColor = System.Drawing.ColorTranslator.FromHtml("#323542");
            this.Opacity = 0;
            this.StartPosition = FormStartPosition.Manual;
            // Centres it on the sender, e.g. a sender at Left 100 that is 800 wide and this
            // 300-wide form give X = 100 + 250 = 350.
            int X = sender.Left + (sender.Width - Width) / 2;
            Point MessageLocation = new Point(X, sender.Top + 30);
            Location = MessageLocation;
            Message = text;
        }

        private void Notification_Load(object sender, EventArgs e)
        {
            aciliyor = true;
            timer1.Enabled = true;
            lblMsj.Text = Message;
            lblMsj.Location = new Point((Width - lblMsj.Width) / 2, (Height - lblMsj.Height) / 2);
            TopMost = true;
        }

        private void timer1_Tick(object sender, EventArgs e)
        {
            if (aciliyor)
            {
                Opacity += .15;
                if (Opacity == 1)
                {
                    // Gives one 1000 ms hold at full opacity; the fade-out branch then sets 100 ms
                    // steps again.
                    timer1.Interval = 1000;
                    aciliyor = false;
                }
            }
            else
            {
                Opacity -= .1;
                timer1.Interval = 100;
                if (Opacity == 0)
                {
                    timer1.Enabled = false;
                    Close();
                }
            }
        }
    }
}
