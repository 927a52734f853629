/*
 * A WinForms timer that starts as soon as it is constructed and closes the given form after three
 * one-second ticks.
 */
using System;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class TimerFormKapatma : Timer
    {
        private Form senderForm;
        private int tick;
        public TimerFormKapatma(Form sender)
        {
            senderForm = sender;
            Interval = 1000;
            Enabled = true;

            this.Tick += TimerFormKapatma_Tick;
        }

        private void TimerFormKapatma_Tick(object sender, EventArgs e)
        {
            tick++;
            // The third tick closes the form. Disabling the timer first stops later ticks from
            // calling Close again.
            if (tick % 3 == 0)
            {
                Enabled = false;
                senderForm.Close();
            }
        }
    }
}
