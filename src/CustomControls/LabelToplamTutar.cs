using System;
using System.Drawing;
using System.Windows.Forms;
using ElneVio.Utilities;

namespace ElneVio.CustomControls
{
    public class LabelToplamTutar : Label
    {
        private bool tutaraEkle;
        /// <summary>
        /// These columns are set only by the DataGridView constructor and read only by
        /// Table_DataSourceChanged.
        /// </summary>
        private DataGridViewColumn columnTutar;
        private DataGridViewColumn columnEkle;

        public int ColumnTutarIndex { get; set; }
        public bool TutaraEkle
        {
            get { return tutaraEkle; }
            set { tutaraEkle = value; }
        }

        /// <summary>
        /// Read only by ListView_TutarHesapla. The CustomListView constructor defaults it to true.
        /// </summary>
        public bool OrtalamaGoster { get; set; }

        public LabelToplamTutar(DataGridView dgv, DataGridViewColumn columnTutar, DataGridViewColumn columnEkle, string text)
        {
            this.columnTutar = columnTutar;
            this.columnEkle = columnEkle;
            AutoSize = true;
            Font = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "lbl" + dgv.Name + "ToplamTutar";

            var parent = (Control)dgv.Parent;

            if (!parent.Controls.ContainsKey(Name))
                parent.Controls.Add(this);

            // This position uses the width at construction time, so the handlers recompute it
            // after each text change.
            Location = new Point(dgv.Right - Width, dgv.Bottom + 5);
            dgv.DataSourceChanged += Table_DataSourceChanged;
        }

        public LabelToplamTutar(ListView listView, int columnTutarIndex, bool tutaraEkle, string text)
        {
            ColumnTutarIndex = columnTutarIndex;
            TutaraEkle = tutaraEkle;
            AutoSize = true;
            Text = text;
            Font = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "lbl" + listView.Name + "ToplamTutar";

            var parent = (Control)listView.Parent;

            if (!parent.Controls.ContainsKey(Name))
                parent.Controls.Add(this);

            Location = new Point(listView.Right - Width, listView.Bottom + 5);
            listView.VisibleChanged += ListView_VisibleChanged;
        }

        public LabelToplamTutar(CustomListView listView, int columnTutarIndex, bool tutaraEkle, string text, bool ortalamaGoster = true)
        {
            ColumnTutarIndex = columnTutarIndex;
            TutaraEkle = tutaraEkle;
            OrtalamaGoster = ortalamaGoster;
            AutoSize = true;
            Text = text;
            Font = new Font("Times New Roman", 12, FontStyle.Regular, GraphicsUnit.Point, ((byte)(0)));
            Name = "lbl" + listView.Name + "ToplamTutar";

            var parent = (Control)listView.Parent;

            if (!parent.Controls.ContainsKey(Name))
                parent.Controls.Add(this);

            Location = new Point(listView.Right - Width, listView.Bottom + 5);
            listView.ToplamTutarHesaplaEvent += ListView_TutarHesapla;
        }

        private void Table_DataSourceChanged(object sender, EventArgs e)
        {
            var dgv = (DataGridView)sender;
            int rowCount = dgv.RowCount;
            double toplamTutar = 0;
            for (int i = 0; i < rowCount; i++)
            {
                // A row counts only if its columnEkle cell converts to true. A null amount counts
                // as 0.
                if (Convert.ToBoolean(dgv.Rows[i].Cells[columnEkle.Name].Value) == true)
                    toplamTutar += Convert.ToDouble(dgv.Rows[i].Cells[columnTutar.Name].Value ?? 0);
            }

            string text = StringHelper.ParaDuzenle(toplamTutar) + " TL";
            Text = "Toplam Tutar: " + text;
            // Aligns the label's right edge with the grid's right edge, 5 pixels below it.
            Location = new Point(dgv.Right - Width, dgv.Bottom + 5);
        }

        private void ListView_VisibleChanged(object sender, EventArgs e)
        {
            var listView = (ListView)sender;
            // While the list is hidden nothing is computed; the text updates the next time the
            // list is shown.
            if (!listView.Visible)
                return;
            int itemsCount = listView.Items.Count;
            double toplamTutar = 0;
            for (int i = 0; i < itemsCount; i++)
            {
                if (TutaraEkle)
                    toplamTutar += StringHelper.TlToDouble(listView.Items[i].SubItems[ColumnTutarIndex].Text);
                else
                    toplamTutar += Convert.ToDouble(listView.Items[i].SubItems[ColumnTutarIndex].Text);
            }

            // An empty list gives an average of 0 instead of dividing by zero.
            var aver = itemsCount > 0 ? toplamTutar / itemsCount : 0;


            if (TutaraEkle)
            {
                var toplamText = StringHelper.ParaDuzenle(toplamTutar) + " TL";
                var averText = StringHelper.ParaDuzenle(aver) + " TL";
                Text = "Toplam Tutar: " + toplamText + " - Ortalama Tutar: " + averText;
            }
            else
            {
                // Without TutaraEkle, plain ToString in the current culture is used and no
                // currency suffix is added.
                var toplamText = toplamTutar.ToString();
                var averText = aver.ToString();
                Text = "Toplam: " + toplamText + " - Ortalama: " + averText;
            }
            Location = new Point(listView.Right - Width, listView.Bottom + 5);
        }

        private void ListView_TutarHesapla(CustomListView listView)
        {
            int itemsCount;
            double toplamTutar = 0;
            // With two or more rows selected, only the selected rows are summed. For example,
            // three selected values 10, 20 and 30 give a total of 60 and an average of 20. With
            // one or no row selected, the whole list is summed.
            if (listView.SelectedItems.Count > 1)
            {
                itemsCount = listView.SelectedItems.Count;
                foreach (ListViewItem listViewItem in listView.SelectedItems)
                {
                    if (TutaraEkle)
                        toplamTutar += StringHelper.TlToDouble(listViewItem.SubItems[ColumnTutarIndex].Text);
                    else
                        toplamTutar += Convert.ToDouble(listViewItem.SubItems[ColumnTutarIndex].Text);
                }
            }
            else
            {
                itemsCount = listView.Items.Count;
                for (int i = 0; i < itemsCount; i++)
                {
                    if (TutaraEkle)
                        toplamTutar += StringHelper.TlToDouble(listView.Items[i].SubItems[ColumnTutarIndex].Text);
                    else
                        toplamTutar += Convert.ToDouble(listView.Items[i].SubItems[ColumnTutarIndex].Text);
                }
            }
            // The average divides by the number of rows actually summed: the selection count or
            // the full item count.
            var averTutar = itemsCount > 0 ? toplamTutar / itemsCount : 0;

            if (TutaraEkle)
            {
                var toplamText = StringHelper.ParaDuzenle(toplamTutar) + " TL";
                if (OrtalamaGoster)
                {
                    var averText = StringHelper.ParaDuzenle(averTutar) + " TL";
                    Text = "Toplam Tutar: " + toplamText + " - Ortalama Tutar: " + averText;
                }
                else
                    Text = "Toplam Tutar: " + toplamText;

            }
            else
            {
                var toplamText = toplamTutar.ToString();
                if (OrtalamaGoster)
                {
                    var averText = averTutar.ToString();
                    Text = "Toplam: " + toplamText + " - Ortalama: " + averText;
                }
                else
                    Text = "Toplam: " + toplamText;

            }
            // The label is re-anchored because the new text changes its AutoSize width.
            Location = new Point(listView.Right - Width, listView.Bottom + 5);
        }
    }
}
