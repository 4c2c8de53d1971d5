/*
 * Holds a chart book's navigation settings and its items, keyed by an int and kept in key order.
 * It offers three equality checks of decreasing strictness: EqualFull compares settings and every
 * item, EqualByCommon compares settings only, and EqualByDB compares only the two indexes and
 * markOfDB. Name and description take part in none of them.
 */
using System;
using System.Collections.Generic;

namespace DorteRo.commonManagement
{
    public sealed class ChartBookNavigation
    {
        public string Name;
        public string description;
        public SortedList<int, ChartBookNavigationItem> Items = new SortedList<int, ChartBookNavigationItem>();
        public Int64 indexOfChartBook = -1;
        public Int64 indexOfSubGroup = -1;
        public Char markOfDB = 'U';
        public string Orientation = "Portrait";
        public int CountPerPage = 2;

        public ChartBookNavigation() { }

        /// <summary>
        /// compare must not be null unless this is also null; otherwise reading compare's fields
        /// throws NullReferenceException. The ReferenceEquals check returns early when both are the
        /// same object.
        /// </summary>
        public bool EqualFull(ChartBookNavigation compare)
        {
            if (object.ReferenceEquals(this, compare))
                return true;

            if (this.indexOfChartBook != compare.indexOfChartBook
                || this.indexOfSubGroup != compare.indexOfSubGroup
                || this.markOfDB != compare.markOfDB
                || this.Orientation != compare.Orientation
                || this.CountPerPage != compare.CountPerPage)
            {
                return false;
            }

            // The count check must come before the positional loop, so that Values[i] never runs
            // past the end of compare. For example, 3 items against 2 returns false here instead
            // of throwing at i = 2.
            if (this.Items.Count != compare.Items.Count)
                return false;

            // Items.Values[i] takes items by position, so they are compared pairwise in key order.
            for (int i = 0; i < this.Items.Count; i++)
            {
                // Keys themselves are not compared. Items under keys 1 and 2 match items under
                // keys 5 and 9 as long as the values match pairwise.
                if (!this.Items.Values[i].EqualFull(compare.Items.Values[i]))
                    return false;
            }

            return true;
        }

        /// <summary>
        /// The same five setting checks as EqualFull but without the item loop, so two navigations
        /// whose items differ still compare equal.
        /// </summary>
        public bool EqualByCommon(ChartBookNavigation compare)
        {
            if (object.ReferenceEquals(this, compare))
                return true;

            if (this.indexOfChartBook != compare.indexOfChartBook
                || this.indexOfSubGroup != compare.indexOfSubGroup
                || this.markOfDB != compare.markOfDB
                || this.Orientation != compare.Orientation
                || this.CountPerPage != compare.CountPerPage)
            {
                return false;
            }


            return true;
        }

        /// <summary>
        /// Orientation and CountPerPage are ignored here, so two navigations that differ only in
        /// layout count as equal.
        /// </summary>
        public bool EqualByDB(ChartBookNavigation compare)
        {
            if (object.ReferenceEquals(this, compare))
                return true;

            if (this.indexOfChartBook != compare.indexOfChartBook
                || this.indexOfSubGroup != compare.indexOfSubGroup
                || this.markOfDB != compare.markOfDB)
            {
                return false;
            }

            return true;
        }
    }
}
