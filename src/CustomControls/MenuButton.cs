/*
 * A menu tile button with a fixed 100×100 size, a 12-point font and a 25-pixel margin on every
 * side.
 */
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class MenuButton : Button
    {
        public MenuButton()
        {
            Size = new Size(100, 100);
            Font = new Font("Microsoft Sans Serif", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            Margin = new Padding(25);
            UseVisualStyleBackColor = true;
        }
    }
}
