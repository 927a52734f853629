/*
 * A details-view list that sorts its rows when a column header is clicked and raises a
 * total-calculation event for subscribers. A header click installs or reuses a
 * ListViewItemStringComparer as the ListViewItemSorter, flips or resets its order, then calls
 * Sort, which calls Compare on pairs of items. Compare reads the clicked column's subitem text and
 * tries dates first, then decimals, then a plain string comparison. ToplamTutarHesaplaEvent is
 * raised through ToplamTutarHesapla and, when MultiSelect is on, on every selection change;
 * LabelToplamTutar subscribes to it to recompute its sums.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ElneVio.CustomControls
{
    public class CustomListView : ListView
    {
        public delegate void TutarHesaplamaEventHandler(CustomListView listView);

        /// <summary>
        /// Gates sorting in ListView_ColumnClick; when false, header clicks leave the row order
        /// untouched.
        /// </summary>
        public bool Sortable { get; set; }

        public CustomListView()
        {
            Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Regular, GraphicsUnit.Point, ((byte)(162)));
            FullRowSelect = true;
            GridLines = true;
            HideSelection = false;
            Name = "CustomListView";
            ShowItemToolTips = true;
            // With MultiSelect off, CustomListView_SelectedIndexChanged raises nothing, so the
            // owner must turn it on for selection-based totals.
            MultiSelect = false;
            HeaderStyle = ColumnHeaderStyle.Clickable;
            Sortable = true;
            UseCompatibleStateImageBehavior = false;
            View = View.Details;
            // The list starts hidden, so the owning form has to set Visible itself.
            Visible = false;
            SelectedIndexChanged += CustomListView_SelectedIndexChanged;
            ColumnClick += ListView_ColumnClick;
        }

        /// <summary>
        /// Handlers receive this list, so a single handler can serve several lists.
        /// </summary>
        public event TutarHesaplamaEventHandler ToplamTutarHesaplaEvent;

        /// <summary>
        /// Lets callers force a recalculation, for example after filling the items, without a
        /// selection change.
        /// </summary>
        public void ToplamTutarHesapla()
        {
            ToplamTutarHesaplaEvent?.Invoke(this);
        }

        private void CustomListView_SelectedIndexChanged(object sender, EventArgs e)
        {
            if (MultiSelect == true)
                ToplamTutarHesaplaEvent?.Invoke(this);
        }

        private void ListView_ColumnClick(object sender, ColumnClickEventArgs e)
        {
            if (Sortable)
            {
                // Determine if clicked column is already the column that is being sorted.
                if (this.ListViewItemSorter is ListViewItemStringComparer sorter)
                {
                }
                else
                {
                    // The first click starts in Descending order on the clicked column, so the
                    // equal-column branch below flips it and the first sort comes out ascending.
                    sorter = new ListViewItemStringComparer(e.Column)
                    {
                        Order = SortOrder.Descending,
                    };

                    this.ListViewItemSorter = sorter;
                }

                // Clicking the same column again reverses the order. Clicking another column moves
                // the comparer to that column and starts it ascending.
                if (e.Column == sorter.Column)
                {
                    // Reverse the current sort direction for this column.
                    if (sorter.Order == SortOrder.Ascending)
                    {
                        sorter.Order = SortOrder.Descending;
                    }
                    else
                    {
                        sorter.Order = SortOrder.Ascending;
                    }
                }
                else
                {
                    // Set the column number that is to be sorted; default to ascending.
                    sorter.Column = e.Column;
                    sorter.Order = SortOrder.Ascending;
                }

                // Perform the sort with these new sort options.
                this.Sort();
            }
        }

        /// <summary>
        /// Compares two ListViewItems by the text of subitem Column and inverts the result when
        /// Order is Descending.
        /// </summary>
        public class ListViewItemStringComparer : IComparer
        {
            public int Column { get; set; }
            public SortOrder Order { get; set; }

            public ListViewItemStringComparer(int colIndex)
            {
                Column = colIndex;
                Order = SortOrder.None;
            }

            public int Compare(object a, object b)
            {
                int returnVal;

                var x = a as System.Windows.Forms.ListViewItem;
                var y = b as System.Windows.Forms.ListViewItem;

                if (x == null && y == null)
                {
                    returnVal = 0;
                }
                else if (x == null)
                {
                    returnVal = -1;
                }
                else if (y == null)
                {
                    returnVal = 1;
                }
                if (x == y)
                {
                    returnVal = 0;
                }

                // Text that does not parse as a date becomes DateTime.MinValue, which later marks
                // that value as "not a date".
                if (!DateTime.TryParse(x.SubItems[Column].Text, out var dtX))
                    dtX = DateTime.MinValue;
                if (!DateTime.TryParse(y.SubItems[Column].Text, out var dtY))
                    dtY = DateTime.MinValue;

                returnVal = DateTime.Compare(dtX, dtY);

                // The date result is kept only when both sides parsed as dates. Otherwise decimals
                // are tried, and if either side still fails, String.Compare on the raw texts
                // decides. Decimal.MinValue serves as the "not a number" marker here.
                if (dtX == DateTime.MinValue || dtY == DateTime.MinValue)
                {
                    if (!decimal.TryParse(x.SubItems[Column].Text, out var decX))
                        decX = decimal.MinValue;

                    if (!decimal.TryParse(y.SubItems[Column].Text, out var decY))
                        decY = decimal.MinValue;

                    returnVal = decimal.Compare(decX, decY);

                    if (decX == decimal.MinValue || decY == decimal.MinValue)
                        returnVal = String.Compare(x.SubItems[Column].Text, y.SubItems[Column].Text);
                }

                // Determine whether the sort order is descending.
                if (Order == SortOrder.Descending)
                    // Invert the comparison result.
                    returnVal *= -1;
                return returnVal;
            }
        }
    }
}
