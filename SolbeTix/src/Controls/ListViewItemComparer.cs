/*
 * Orders list view items by the text of one sub-item column, chosen when the comparer is built and
 * defaulting to column 0.
 */
using System;
using System.Collections;
using System.Windows.Forms;

namespace SolbeTix.Controls
{
    /// <summary>
    /// Sorts list view items by the text of one column (LocationUserManagement column clicks).
    /// </summary>
    public class ListViewItemComparer : IComparer
    {
        private int col;

        public ListViewItemComparer()
        {
            col = 0;
        }

        public ListViewItemComparer(int column)
        {
            col = column;
        }

        public int Compare(object x, object y)
        {
            ListViewItem itemX = (ListViewItem)x;
            ListViewItem itemY = (ListViewItem)y;
            // An item with no sub-item at col counts as empty text and sorts first. For example,
            // col 2 on an item with two sub-items gives "".
            string textX = col < itemX.SubItems.Count ? itemX.SubItems[col].Text : string.Empty;
            string textY = col < itemY.SubItems.Count ? itemY.SubItems[col].Text : string.Empty;
            // Unlike ListOfPortfolios.Comparer, this comparison is case-sensitive and
            // culture-aware.
            return String.Compare(textX, textY);
        }
    }
}
