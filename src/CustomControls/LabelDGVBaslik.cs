/*
 * A caption label placed centred above another control, with its visibility kept in step with that
 * control. The constructor adds the label to the control's parent unless a control with the same
 * derived name is already there, then positions it and subscribes to size and visibility changes
 * so it stays centred.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class LabelDGVBaslik : Label
    {
        Control Dgv;
        public LabelDGVBaslik(Control dgv, string text, Color textColor, int fontSize)
        {
            Dgv = dgv;
            AutoSize = true;
            Text = text;
            Font = new Font("Candara", fontSize, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            ForeColor = textColor;
            Name = "lbl" + dgv.Name + "DgvBaslik";

            var parent = (Control)dgv.Parent;

            if (!parent.Controls.ContainsKey(Name))
                parent.Controls.Add(this);

            // The vertical gap grows with font size, so a 12-point caption sits 24 pixels above
            // the control's top.
            int aci = fontSize * 2;

            // Centring example: Left 10, width 300 and a label 100 wide give 10 + (300 - 100) / 2
            // = 110.
            Location = new Point(dgv.Left + (dgv.Width - Width) / 2, dgv.Top - aci);

            Visible = dgv.Visible;

            dgv.VisibleChanged += Dgv_VisibleChanged;
            dgv.SizeChanged += DGV_SizeChanged;
            SizeChanged += LabelDGVBaslik_SizeChanged;
        }

        private void Dgv_VisibleChanged(object sender, EventArgs e)
        {
            Visible = Dgv.Visible;
        }

        private void LabelDGVBaslik_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
        }

        private void DGV_SizeChanged(object sender, EventArgs e)
        {
            SetLocation();
        }

        /// <summary>
        /// Re-centres horizontally only; Top stays where the constructor put it. It runs when
        /// either the label or the control changes size.
        /// </summary>
        public void SetLocation()
        {
            Left = Dgv.Left + (Dgv.Width - Width) / 2;
        }
    }
}
