using ElneVio.CustomControls;
using ElneVio.Models;
using System;
using System.ComponentModel;
using System.Linq;
using System.Windows.Forms;

namespace ElneVio.Utilities
{
    /// <summary>
    /// Shared event handlers and sorting helpers that screens attach to grids, tree views and text
    /// boxes.
    /// </summary>
    public static class ControlEvents
    {
        /// <summary>
        /// Fare ile sağ tıklandığında ilgili objenin içindeki itemi de (varsa) seçer
        /// </summary>
        public static void Dgv_MouseDown(object sender, MouseEventArgs e)
        {
            if (e.Button == MouseButtons.Right)
            {
                // The type test is exact, so a subclass of DataGridView other than
                // CustomDataGridView falls through to the message box instead of the grid branch.
                if (sender.GetType() == typeof(CustomDataGridView))
                {
                    CustomDataGridView dgv = (CustomDataGridView)sender;
                    var hit = dgv.HitTest(e.X, e.Y);
                    var rowIndex = hit.RowIndex;
                    // HitTest gives -1 when the click lands on a header or empty area; only a real
                    // row gets selected.
                    if (rowIndex > -1)
                    {
                        dgv.Rows[rowIndex].Selected = true;
                    }
                }
                else if (sender.GetType() == typeof(DataGridView))
                {
                    DataGridView dgv = (DataGridView)sender;
                    var hit = dgv.HitTest(e.X, e.Y);
                    var rowIndex = hit.RowIndex;
                    if (rowIndex > -1)
                    {
                        dgv.Rows[rowIndex].Selected = true;
                    }
                }
                else if (sender.GetType() == typeof(TreeView))
                {
                    TreeView tw = (TreeView)sender;
                    var hit = tw.HitTest(e.X, e.Y);
                    TreeNode node = hit.Node;
                    if (node != null)
                    {
                        // Selecting the node before the context menu opens lets menu actions read
                        // SelectedNode as the clicked item.
                        tw.SelectedNode = node;
                    }
                }
                else
                {
                    MessageBox.Show("Tablo DGV veya TW değil");
                }
            }
        }

        /// <summary>
        /// TextBox'a tam sayı girilmesine izin verir.
        /// </summary>
        public static void textBox_SayiGirisi_KeyPress(object sender, KeyPressEventArgs e)
        {
            // Control characters are let through so Backspace and similar keys still work;
            // anything else that is not a digit is rejected.
            e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
        }

        /// <summary>
        /// Bu metot textboxlara ondalık sayı girilmesine olanak sağlar.
        /// </summary>
        public static void textBox_VirgulluSayiGirisi_KeyPress(object sender, KeyPressEventArgs e)
        {
            TextBox tb = sender as TextBox;
            // Only one comma is allowed: once the text holds a comma, further commas are blocked
            // like any other non-digit.
            if (tb.Text.Contains(","))
            {
                e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar));
            }
            else
            {
                e.Handled = (!Char.IsDigit(e.KeyChar) && !Char.IsControl(e.KeyChar) && e.KeyChar != ',');
            }
        }

        /// <summary>
        /// Toggles sort direction per column, keeping the last direction in the column Tag; the
        /// first click sorts ascending.
        /// </summary>
        public static void DgvSort<T>(DataGridView dgv, int columnIndex)
        {
            try
            {
                // Requires the grid to be bound to a BindingList of T and the column Name to match
                // a property name on the items.
                BindingList<T> dgvBinding = dgv.DataSource as BindingList<T>;
                var column = dgv.Columns[columnIndex];
                if (column.Tag == null || column.Tag.ToString() == "Desc")
                {
                    // A new list is built and rebound rather than sorted in place, so row order
                    // and selection reset after each sort.
                    dgvBinding = new BindingList<T>(dgvBinding.OrderBy(x => x.GetType().GetProperty(column.Name).GetValue(x, null)).ToList());
                    column.Tag = "Asc";
                }
                else
                {
                    dgvBinding = new BindingList<T>(dgvBinding.OrderByDescending(x => x.GetType().GetProperty(column.Name).GetValue(x, null)).ToList());
                    column.Tag = "Desc";
                }
                // Any failure, such as a wrong DataSource type or a missing property, is swallowed
                // and leaves the grid unchanged.
                dgv.DataSource = dgvBinding;
            }
            catch
            {

            }
        }
        /// <summary>
        /// Belirlenen Datagridview'u Belirlenen Sütuna Göre Sıralar
        /// </summary>
        public static void DgvSort<T>(DataGridView dgv, int columnIndex, bool dgvSortAsc)
        {
            // Same as the toggling overload but the caller chooses the direction, and errors are
            // not caught here.
            var columnName = dgv.Columns[columnIndex].Name;
            BindingList<T> dgvBinding = dgv.DataSource as BindingList<T>;
            if (dgvSortAsc)
            {
                dgvBinding = new BindingList<T>(dgvBinding.OrderBy(x => x.GetType().GetProperty(columnName).GetValue(x, null)).ToList());
            }
            else
            {
                dgvBinding = new BindingList<T>(dgvBinding.OrderByDescending(x => x.GetType().GetProperty(columnName).GetValue(x, null)).ToList());
            }
            dgv.DataSource = dgvBinding;
        }
    }
}
