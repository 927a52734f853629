/*
 * Main menu for a logged-in user: it builds one MenuButton per module, chooses which of them the
 * user's login permission shows, and adds only those to the flow panel on load. Each button opens
 * a new module form and stays disabled until that form closes, so from this menu only one form per
 * module is open at a time.
 */
using ElneVio.CustomControls;
using ElneVio.Models;
using ElneVio.Views.Admin;
using ElneVio.Views.Depo;
using ElneVio.Views.Finans;
using ElneVio.Views.Satis;
using ElneVio.Views.Uretim;
using ElneVio.Views.Yonetim;
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace ElneVio.Views
{
    public partial class MenuSayfasi : Form
    {
        public static ToolTipExcelButton toolTipExcel = new ToolTipExcelButton();
        /// <summary>
        /// Set by the constructor; as a public static field it holds the user of the most recently
        /// constructed menu.
        /// </summary>
        public static Kullanici kullanici;
        private MenuButton btnAdmin, btnDepo, btnFinans, btnUretim, btnSatis, btnKullanici;
        /// <summary>
        /// Buttons the current permission allows; filled by YetkileriAyarla, then read by the
        /// constructor and by Load.
        /// </summary>
        private List<MenuButton> gorunenButonlar;
        public MenuSayfasi(Kullanici girisYapanKullanici)
        {
            InitializeComponent();
            Icon = Program.Icon;
            kullanici = girisYapanKullanici;
            // Must run before YetkileriAyarla, because the permission lists copy the button
            // fields, which would still be null otherwise.
            SetButtonsProperties();
            YetkileriAyarla();

            // Only the Yonetici list has more than four buttons; the form grows 150 px and the
            // panel, anchored left and right, stretches with it.
            if (gorunenButonlar.Count > 4)
            {
                Width += 150;
            }
        }

        private void MenuSayfasi_Load(object sender, EventArgs e)
        {
            foreach (var item in gorunenButonlar)
            {
                flowLayoutPanelMenu.Controls.Add(item);
            }

            lblKullanici.Text = "Kullanıcı: " + kullanici.ToString();
            lblGirisYetkisi.Text = "Giriş Yetkisi: " + kullanici.GirisYetkisiString;
            // Right-aligns the label with the panel's edge; this happens after the text is set
            // because AutoSize sizes the label from its new text.
            lblGirisYetkisi.Left = flowLayoutPanelMenu.Right - lblGirisYetkisi.Width;
            lblVersiyon.Text = "Versiyon: " + Program.Versiyon;
            lblVersiyon.Left = flowLayoutPanelMenu.Right - lblVersiyon.Width;
        }

        private void SetButtonsProperties()
        {
            //Admin
            btnAdmin = new MenuButton() { Text = "Admin Paneli" };
            // Each click builds a fresh module form; MenuButtonDisable keeps this button off until
            // that form closes.
            btnAdmin.Click += (ss, ee) =>
            {
                AdminPaneli adminPaneli = new AdminPaneli();
                adminPaneli.Show();
                MenuButtonDisable(btnAdmin, adminPaneli);
                adminPaneli.BringToFront();
            };
            //Depo
            btnDepo = new MenuButton() { Text = "Depo Modülü" };
            btnDepo.Click += (ss, ee) =>
            {
                DepoModulu depoModulu = new DepoModulu();
                depoModulu.Show();
                MenuButtonDisable(btnDepo, depoModulu);
                depoModulu.BringToFront();
            };
            //Finans
            btnFinans = new MenuButton() { Text = "Finans Modülü" };
            btnFinans.Click += (ss, ee) =>
            {
                FinansModulu finansModulu = new FinansModulu();
                finansModulu.Show();
                MenuButtonDisable(btnFinans, finansModulu);
                finansModulu.BringToFront();
            };
            //Üretim
            btnUretim = new MenuButton() { Text = "Üretim Modülü" };
            btnUretim.Click += (ss, ee) =>
            {
                UretimModulu uretimModulu = new UretimModulu();
                uretimModulu.Show();
                MenuButtonDisable(btnUretim, uretimModulu);
            };
            //Satış
            btnSatis = new MenuButton() { Text = "Satış Modülü" };
            btnSatis.Click += (ss, ee) =>
            {
                SatisModulu satisModulu = new SatisModulu();
                satisModulu.Show();
                MenuButtonDisable(btnSatis, satisModulu);
                satisModulu.BringToFront();
            };

            btnKullanici = new MenuButton() { Text = "Kullanıcı Modülü" };
            btnKullanici.Click += (ss, ee) =>
            {
                KullaniciModulu kullaniciModulu = new KullaniciModulu();
                kullaniciModulu.Show();
                MenuButtonDisable(btnKullanici, kullaniciModulu);
                kullaniciModulu.BringToFront();
            };
        }

        /// <summary>
        /// The lambda captures this button, so the FormClosed event of each opened form re-enables
        /// only its own button.
        /// </summary>
        private void MenuButtonDisable(MenuButton menuButton, Form form)
        {
            menuButton.Enabled = false;
            form.FormClosed += (s, e) =>
            {
                menuButton.Enabled = true;
            };
        }

        private void YetkileriAyarla()
        {
            // Any permission not listed falls to default and gets an empty list, so the menu shows
            // no buttons.
            switch (kullanici.GirisYetkisi)
            {
                case GirisYetkisi.Admin:
                    // Admin sees only the admin panel, none of the modules.
                    gorunenButonlar = new List<MenuButton> { btnAdmin };
                    break;
                case GirisYetkisi.Yonetici:
                    // Yonetici gets every module except the admin panel.
                    gorunenButonlar = new List<MenuButton> { btnDepo, btnFinans, btnUretim, btnSatis, btnKullanici };
                    break;
                case GirisYetkisi.Depo:
                    gorunenButonlar = new List<MenuButton> { btnDepo };
                    break;
                case GirisYetkisi.Finans:
                    gorunenButonlar = new List<MenuButton> { btnFinans };
                    break;
                case GirisYetkisi.Uretim:
                    gorunenButonlar = new List<MenuButton> { btnUretim };
                    break;
                case GirisYetkisi.Satis:
                    gorunenButonlar = new List<MenuButton> { btnSatis };
                    break;
                default:
                    gorunenButonlar = new List<MenuButton> { };
                    break;
            }
        }
    }
}
