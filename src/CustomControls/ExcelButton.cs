using System.Drawing;
using System.Windows.Forms;
using ElneVio.Properties;

namespace ElneVio.CustomControls
{
    /// <summary>
    /// Bu sınıf hangi tabloya bağlıysa o tabloda bulunan datayı açacak buttondur. Oluşturmak için Table değerine hangi tablo istenirse, Pozisyon değerine de tablonun üst kısmının mı, alt kısmının mı
    /// istendiği verilir.
    /// </summary>
    public class ExcelButton : Button
    {

        /// <summary>
        /// Datanın çekileceği tabloyu böylelikle hangi tablonun üzerine oluşturulmuşsa o tabloya referans tutar.
        /// </summary>
        public Control Table { get; set; }

        /// <summary>
        /// Excelin sol üst köşesine başlığını hangi kelimeyle eklemek istediğimizi belirtmek için
        /// </summary>
        public string TabloAciklama { get; set; }

        /// <summary>
        /// Butonu oluştururken butonun tablonun üzerinde mi altta mı oluşturulacağını belirmeye yarar.
        /// </summary>
        public Pozisyon Pozisyon { get; set; }

        /// <summary>
        /// Datada hangi kolon Tutar kolonu olarak belirlenirse belirlensin excele eklenirken TUTAR olarak eklenecek.
        /// </summary>
        public int TutarColumn { get; set; }

        /// <summary>
        /// Kullanacağımız construcor, hangi tabloya ait olacaktır. Hangi pozisyonda oluşturulacaktır(SolÜst, SolAlt gibi) bunların belirlenmesini sağlar.
        /// </summary>
        public ExcelButton(Control table, Pozisyon pozisyon, int tutarColumn, string aciklama)
        {
            // Icon-only button of fixed 35x30 size; the table must already be placed and named,
            // since its bounds and name are read here.
            ForeColor = Color.Transparent;
            Size = new Size(35, 30);
            BackgroundImage = Resources.Excel_logo;
            BackgroundImageLayout = ImageLayout.Zoom;
            BackColor = Color.Transparent;
            FlatStyle = FlatStyle.Flat;
            FlatAppearance.BorderSize = 0;
            FlatAppearance.MouseOverBackColor = SystemColors.MenuHighlight;
            FlatAppearance.MouseDownBackColor = Color.Transparent;
            Name = "btn_" + table.Name;
            Visible = table.Visible;
            this.Table = table;
            this.TabloAciklama = aciklama;
            this.Pozisyon = pozisyon;
            this.TutarColumn = tutarColumn;

            // SolUst puts the button 5 pixels above the table, SolAlt directly under its bottom
            // edge; any other value leaves Location unset and shows a message.
            if (pozisyon == Pozisyon.SolUst)
                Location = new Point(table.Left, table.Top - Height - 5);
            else if (pozisyon == Pozisyon.SolAlt)
                Location = new Point(table.Left, table.Bottom);
            else MessageBox.Show("Location Hatası");
        }
    }
}
