/*
 * A tooltip titled "Excelde Aç" that appears after 50 ms and disappears after 5 seconds.
 */
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class ToolTipExcelButton : ToolTip
    {
        public ToolTipExcelButton()
        {
            ToolTipTitle = "Excelde Aç";
            AutomaticDelay = 50;
            AutoPopDelay = 5000;
            InitialDelay = 50;
            ReshowDelay = 10;
        }
    }
}
