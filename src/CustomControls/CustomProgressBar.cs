using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    /// <summary>
    /// Progress bar painted by hand so the fill colour can be chosen.
    /// </summary>
    public class CustomProgressBar : ProgressBar
    {
        public CustomProgressBar()
        {
            SetStyle(ControlStyles.UserPaint, true);
        }
        protected override void OnPaint(PaintEventArgs e)
        {
            Rectangle rec = ClientRectangle;

            // Fill width is the value fraction of the whole width less a 4-pixel margin; e.g. 200
            // wide at 50 of 100 gives 96.
            rec.Width = (int)(rec.Width * ((double)Value / Maximum)) - 4;
            if (ProgressBarRenderer.IsSupported)
                ProgressBarRenderer.DrawHorizontalBar(e.Graphics, ClientRectangle);
            rec.Height = rec.Height - 4;
            e.Graphics.FillRectangle(Brushes.Gainsboro, 2, 2, rec.Width, rec.Height);
        }
    }
}
