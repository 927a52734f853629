using ElneVio.CustomControls;
using ElneVio.Views;
using System.Windows.Forms;

namespace ElneVio.Utilities
{
    /// <summary>
    /// Small form helpers for notifications, error icons and tab pages.
    /// </summary>
    public static class ControlHelpers
    {
        /// <summary>
        /// Verilen form için bildirim penceresi gösterir.
        /// </summary>
        public static void SendNotification(Form sender, string messageText)
        {
            Notification notification = new Notification(sender, messageText);
            notification.Show();
        }
        /// <summary>
        /// İstenilen kontrol için hata simgesi ve mesajı gösterir
        /// </summary>
        public static void ErrorProviderGoster(ErrorProvider errorProvider, Control c, string msj = "Bu Alan Boş Bırakılamaz", ErrorIconAlignment alignment = ErrorIconAlignment.MiddleRight)
        {
            // The padding and alignment are set on every call, so a caller can change the icon
            // side by passing alignment.
            errorProvider.SetIconPadding(c, 3);
            errorProvider.SetIconAlignment(c, alignment);
            errorProvider.SetError(c, msj);
        }
        public static void SayfaAc(TabControl tabControl, TabPage sayfa)
        {
            // The Contains check stops a page that is already open from being added a second time.
            if (!tabControl.TabPages.Contains(sayfa))
                tabControl.TabPages.Add(sayfa);
        }
    }
}
