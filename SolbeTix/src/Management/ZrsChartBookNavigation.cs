/*
 * Describes one chart book as built from a database row, with its items keyed by index, and offers
 * three equality checks of decreasing strictness. None of them compares Name or description, and
 * each returns true at once for the same instance.
 */
using System;
using System.Collections;
using System.Collections.Generic;


namespace SolbeTix.Management
{
    public sealed class ZrsChartBookNavigation
    {
        public String Name;
        public String description;

        /// <summary>
        /// Keyed by the Index column of the items table and kept sorted by key, which the
        /// positional comparison in EqualFull relies on.
        /// </summary>
        public SortedList<int, ZrsChartBookNavigationItem> Items = new SortedList<int, ZrsChartBookNavigationItem>();
        /// <summary>
        /// Both indexes stay -1 until they are set from the IndexCB and SubIndex columns.
        /// </summary>
        public Int64 indexOfChartBook = -1;
        public Int64 indexOfSubGroup  = -1;
        /// <summary>
        /// Holds 'U', 'S' or 'Z' for a local, shared or Dorvera source when
        /// ZRSChartBookDBInformation builds the book.
        /// </summary>
        public Char markOfDB = 'U';
        public String Orientation = "Portrait"; //or Landscape
        public Int32 CountPerPage = 2;
        public ZrsChartBookNavigation()
        {
            
        }

        public Boolean EqualFull(ZrsChartBookNavigation compare)
        {
            if (this == compare)
                return true;

            if (
                 (this.indexOfChartBook != compare.indexOfChartBook) ||
                 (this.indexOfSubGroup != compare.indexOfSubGroup)   ||
                 (this.markOfDB != compare.markOfDB)                 ||
                 (Orientation != compare.Orientation)                ||
                 (CountPerPage != compare.CountPerPage)              )
                return false;

            if (Items.Count != compare.Items.Count)
                return false;

            // Items are paired by position in key order, not by key, and each pair is compared
            // with the item's EqualFull.
            for (Int32 i = 0; i < Items.Count; i++)
            {
                if (Items.Values[i].EqualFull(compare.Items.Values[i]) == false)
                    return false;
            }
            return true;
        }

        public Boolean EqualByCommon(ZrsChartBookNavigation compare)
        {
            if (this == compare)
                return true;

            if (
                 (this.indexOfChartBook != compare.indexOfChartBook) ||
                 (this.indexOfSubGroup != compare.indexOfSubGroup)   ||
                 (this.markOfDB != compare.markOfDB)                 ||
                 (Orientation != compare.Orientation)                ||
                 (CountPerPage != compare.CountPerPage)              )
                return false;

            return true;
        }

        /// <summary>
        /// Compares only the identity triple: both indexes and the source mark.
        /// </summary>
        public Boolean EqualByDB(ZrsChartBookNavigation compare)
        {
            if (this == compare)
                return true;

            if (
                 (this.indexOfChartBook != compare.indexOfChartBook) ||
                 (this.indexOfSubGroup  != compare.indexOfSubGroup)  ||
                 (this.markOfDB != compare.markOfDB)                 
                )
                return false;

            return true;
        }





    }
}
