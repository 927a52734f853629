using ElneVio.Utilities;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    /// <summary>
    /// Read-only grid with single full-row selection; a right click selects the row under the
    /// mouse before the context menu opens.
    /// </summary>
    public class CustomDataGridView : DataGridView
    {
        public CustomDataGridView()
        {
            AllowUserToAddRows = false;
            AllowUserToDeleteRows = false;
            ReadOnly = true;
            MultiSelect = false;
            SelectionMode = DataGridViewSelectionMode.FullRowSelect;
            MouseDown += ControlEvents.Dgv_MouseDown;
        }
    }
}
