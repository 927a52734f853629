using ElneVio.CustomControls;
using ElneVio.Properties;
using Microsoft.Office.Interop.Excel;
using System;
using System.Drawing;
using System.Windows.Forms;
using Application = Microsoft.Office.Interop.Excel.Application;
using Button = System.Windows.Forms.Button;
using Control = System.Windows.Forms.Control;

namespace ElneVio.Utilities
{
    /// <summary>
    /// Adds Excel export buttons beside grids and lists and writes their contents to a new
    /// workbook.
    /// </summary>
    public class ExcelHelper
    {
        /// <summary>
        /// Excel Butonu Oluşturur. Tutar Sütunu Olmayan Tablolar İçin Tutar Sütunu'na -1 Atayın.
        /// Hangi Sütunun Tutar Sütunu Olduğunu Buton Textinden Öğreniyoruz
        /// </summary>
        public static void ExcelButonOlustur(Control tablo, int tutarSutunu, string tabloAciklama, Pozisyon pozisyon)
        {
            Button btnExcel;
            try
            {
                btnExcel = new Button();
                // The button name is tied to the table name, so the click handler can find the
                // table again by removing the "btn_" prefix.
                btnExcel.Name = "btn_" + tablo.Name;

                var toolTipExcel = Views.MenuSayfasi.toolTipExcel;

                // If a button for this table already exists it is only shown again and gets a
                // fresh tooltip; no second button or handler is added.
                foreach (Control control in tablo.Parent.Controls)
                {
                    if (control is Button)
                    {
                        if (control.Name == btnExcel.Name)
                        {
                            toolTipExcel.SetToolTip(control, tabloAciklama + " listesini Excel'e kopyalar");
                            control.Visible = true;
                            return;
                        }
                    }
                }

                // The amount column index is stored in the button text and hidden with a
                // transparent fore color; the click handler reads it back from there, so the text
                // must stay a plain integer. Use -1 for no total.
                btnExcel.Text = tutarSutunu.ToString();
                btnExcel.ForeColor = Color.Transparent;
                btnExcel.Size = new Size(35, 30);

                if (pozisyon == Pozisyon.SolUst)
                {
                    // Both positions put the button at the table's left edge; SolUst places it
                    // just above the table with a 5-pixel gap and SolAlt just below it.
                    btnExcel.Location = new Point(tablo.Left, tablo.Top - btnExcel.Height - 5);
                }
                else if (pozisyon == Pozisyon.SolAlt)
                {
                    btnExcel.Location = new Point(tablo.Left, tablo.Bottom);
                }
                else
                {
                    MessageBox.Show("Location Hatası");
                }

                btnExcel.BackgroundImage = Resources.Excel_logo;
                btnExcel.BackgroundImageLayout = ImageLayout.Zoom;

                btnExcel.BackColor = Color.Transparent;
                btnExcel.FlatStyle = FlatStyle.Flat;
                btnExcel.FlatAppearance.BorderSize = 0;
                btnExcel.FlatAppearance.MouseOverBackColor = SystemColors.MenuHighlight;
                btnExcel.FlatAppearance.MouseDownBackColor = Color.Transparent;

                toolTipExcel.SetToolTip(btnExcel, tabloAciklama + " listesini Excel'e kopyalar");
                btnExcel.Visible = tablo.Visible;

                tablo.Parent.Controls.Add(btnExcel);

                btnExcel.Click += new EventHandler(btnExcel_Click);
                // Keeps the button visibility in step with the table, since the button lives in
                // the parent and not inside the table.
                tablo.VisibleChanged += (s, e) =>
                {
                    btnExcel.Visible = tablo.Visible;
                };
            }
            catch (Exception ex)
            {
                OtherHelpers.SendErrorReport("ExcelButonOlustur Exception", ex.ToString(), tablo.FindForm());
            }
        }
        private static void btnExcel_Click(object sender, EventArgs e)
        {
            var button = (Button)sender;
            button.Parent.Cursor = Cursors.AppStarting;
            // Convert.ToInt16 throws if the button text is not a number, so the stored amount
            // index must stay in short range.
            ExceleGonder(button.Parent.Controls[button.Name.Replace("btn_", "")], Convert.ToInt16(button.Text));
            button.Parent.Cursor = Cursors.Default;
        }
        /// <summary>
        /// Datagridview veya listview'i excele aktarır.
        /// </summary>
        /// <param name="control">Datagridview veya listview seçilerek gönderilir</param>
        /// <param name="tutarSutunu"> Eğer Kaç.Sütun Tutar Sütunuysa Onu Buraya Yazmalıyız</param>
        private static void ExceleGonder(Control control, int tutarSutunu)
        {
            // Fills the first sheet of a new workbook: headers on row 1, data from row 2, and an
            // optional total row after the data.
            var parent = control.Parent;
            parent.Cursor = Cursors.AppStarting;
            try
            {
                Application exceluyg = new Application();
                // Sheets is 1-based in Excel interop, as are the Cells row and column indexes used
                // below.
                Worksheet exceluyg3 = (Worksheet)(((_Workbook)(exceluyg.Workbooks.Add(System.Reflection.Missing.Value))).Sheets[1]);
                Range cellRange = (Range)exceluyg3.Cells[1, 1];

                int Colsayisi;
                int Satirsayisi;
                double tutarToplam = 0;
                if (control is DataGridView)
                {
                    DataGridView dgv = control as DataGridView;
                    Colsayisi = dgv.ColumnCount;
                    Satirsayisi = dgv.RowCount;

                    int count = 0;
                    // Hidden grid columns are skipped and count packs the visible ones into
                    // consecutive sheet columns.
                    for (int i = 0; i < Colsayisi; i++)
                    {
                        if (dgv.Columns[i].Visible)
                        {
                            cellRange = (Range)exceluyg3.Cells[1, (count + 1)];
                            cellRange.Value2 = dgv.Columns[i].HeaderText;
                            // Pixel width divided by 7.5 roughly converts to Excel character
                            // width; a 150-pixel column becomes 20.
                            cellRange.ColumnWidth = dgv.Columns[i].Width / 7.5;
                            cellRange.Font.Size = 12;
                            cellRange.Font.Bold = true;
                            cellRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                            cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                            for (int j = 0; j < Satirsayisi; j++)
                            {
                                cellRange = (Range)exceluyg3.Cells[j + 2, (count + 1)];
                                if (dgv[i, j].Value != null)
                                {
                                    cellRange.Value2 = dgv[i, j].Value;
                                }
                                cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                                cellRange.EntireColumn.AutoFit();
                                // tutarSutunu is compared with the grid column index, not with the
                                // packed sheet column, so it counts hidden columns too.
                                if (i == tutarSutunu)
                                {
                                    // Amount cells must read like "1250,50 TL"; after " TL" is
                                    // removed the text is parsed with the current culture.
                                    tutarToplam += Convert.ToDouble(dgv[i, j].Value.ToString().Replace(" TL", ""));
                                }
                            }
                            count++;
                        }
                    }

                    if (tutarSutunu >= 0)
                    {
                        // The total goes in the row right after the last data row, at column
                        // tutarSutunu + 1, because sheet columns are 1-based.
                        cellRange = (Range)exceluyg3.Cells[Satirsayisi + 2, tutarSutunu + 1];
                        cellRange.Value2 = StringHelper.ParaDuzenle(tutarToplam) + " TL";
                        cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                        cellRange.Font.Size = 12;
                        cellRange.Font.Bold = true;

                        // Merges the cells to the left of the total into one label cell, from
                        // column 1 up to the column just before the total.
                        exceluyg3.get_Range(exceluyg3.Cells[Satirsayisi + 2, 1], exceluyg3.Cells[Satirsayisi + 2, tutarSutunu]).Merge(false);
                        cellRange = exceluyg3.get_Range(exceluyg3.Cells[Satirsayisi + 2, 1], exceluyg3.Cells[Satirsayisi + 2, tutarSutunu]);
                        cellRange.Value2 = "Genel Toplam Tutar:";
                        cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                        cellRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        cellRange.Font.Size = 12;
                        cellRange.Font.Bold = true;
                    }
                }
                else if (control is ListView)
                {
                    ListView lv = control as ListView;
                    Colsayisi = lv.Columns.Count;
                    Satirsayisi = lv.Items.Count;
                    var grupSayisi = lv.Groups.Count;
                    for (int i = 0; i < Colsayisi; i++)
                    {
                        cellRange = (Range)exceluyg3.Cells[1, (i + 1)];
                        cellRange.Value2 = lv.Columns[i].Text.Trim();
                        cellRange.ColumnWidth = lv.Columns[i].Width / 7.5;
                        cellRange.Font.Size = 12;
                        cellRange.Font.Bold = true;
                        cellRange.HorizontalAlignment = XlHAlign.xlHAlignCenter;
                        cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                        for (int j = 0; j < Satirsayisi; j++)
                        {
                            cellRange = (Range)exceluyg3.Cells[j + 2, (i + 1)];
                            try
                            {
                                // A row with fewer subitems than columns throws here; the catch
                                // leaves that cell empty and still draws its border.
                                cellRange.Value2 = lv.Items[j].SubItems[i].Text;
                                if (i == tutarSutunu)
                                {
                                    tutarToplam += Convert.ToDouble(lv.Items[j].SubItems[i].Text.Replace(" TL", ""));
                                }
                            }
                            catch
                            {
                            }
                            cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                            cellRange.EntireColumn.AutoFit();
                        }
                    }
                    if (tutarSutunu >= 0)
                    {
                        cellRange = (Range)exceluyg3.Cells[Satirsayisi + 2, tutarSutunu + 1];
                        // The list total uses a plain two-decimal format, unlike the grid branch
                        // which uses ParaDuzenle with thousand separators.
                        cellRange.Value2 = $"{tutarToplam:F2}" + " TL";
                        cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                        cellRange.Font.Size = 12;
                        cellRange.Font.Bold = true;

                        exceluyg3.get_Range(exceluyg3.Cells[Satirsayisi + 2, 1], exceluyg3.Cells[Satirsayisi + 2, tutarSutunu]).Merge(false);
                        cellRange = exceluyg3.get_Range(exceluyg3.Cells[Satirsayisi + 2, 1], exceluyg3.Cells[Satirsayisi + 2, tutarSutunu]);
                        cellRange.Value2 = "Genel Tutar:";
                        cellRange.Borders.LineStyle = XlLineStyle.xlContinuous;
                        cellRange.HorizontalAlignment = XlHAlign.xlHAlignRight;
                        cellRange.Font.Size = 12;
                        cellRange.Font.Bold = true;
                    }
                }
                // Excel is made visible only after every cell is written, so the user first sees
                // the finished sheet.
                exceluyg.Visible = true;
                parent.Cursor = Cursors.Default;
            }
            catch (Exception ex)
            {
                OtherHelpers.SendErrorReport("ExceleGonder Exception", ex.ToString(), control.FindForm());
                parent.Cursor = Cursors.Default;
            }
        }
    }
}
