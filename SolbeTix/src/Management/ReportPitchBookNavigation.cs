/*
 * Describes one pitch book navigation entry with identity fields, free text, and a list of items
 * kept sorted by a long key. EqualByCommon and EqualByDB check only the pitch book GUID, the group
 * GUID and the database mark. EqualFull also compares the items one by one.
 */
namespace SolbeTix.Management
{
    using System;
    using System.Collections.Generic;

    public sealed class ReportPitchBookNavigation
    {
        public String Name;
        /// <summary>
        /// SortedList keeps items ordered by key, which EqualFull relies on to pair items by
        /// position.
        /// </summary>
        public SortedList<long, ReportPitchBookNavigationItem> Items = new SortedList<long, ReportPitchBookNavigationItem>();

        public string GuidOfReportPitchBook;

        public string GuidOfGroup;

        public string description;

        /// <summary>
        /// Defaults to 'U' and takes part in every comparison.
        /// </summary>
        public char markOfDB = 'U';

        public ReportPitchBookNavigation()
        {
        }


        /// <summary>
        /// compare must not be null unless it is this instance. Name, description and the item keys
        /// are not compared; each item pair is checked with the item's own EqualFull.
        /// </summary>
        public Boolean EqualFull(ReportPitchBookNavigation compare)
        {
            if (Object.ReferenceEquals(this, compare))
            {
                return true;
            }
            if ((this.GuidOfReportPitchBook != compare.GuidOfReportPitchBook) ||
                (this.GuidOfGroup != compare.GuidOfGroup) ||
                (this.markOfDB != compare.markOfDB))
            {
                return false;
            }

            if (this.Items.Count != compare.Items.Count)
            {
                return false;
            }
            else
            {
                // Items.Values[i] takes items by position, so they are compared pairwise in key order.
                for (int i = 0; i < this.Items.Count; i++)
                {
                    if (this.Items.Values[i].EqualFull(compare.Items.Values[i]) != true)
                    {
                        return false;
                    }
                }
            }
            return true;
        }

        /// <summary>
        /// Performs the same three-field check as EqualByDB and ignores Items, Name and
        /// description.
        /// </summary>
        public Boolean EqualByCommon(ReportPitchBookNavigation compare)
        {
            if (Object.ReferenceEquals(this, compare))
            {
                return true;
            }
            if ((this.GuidOfReportPitchBook != compare.GuidOfReportPitchBook) ||
                (this.GuidOfGroup != compare.GuidOfGroup) ||
                (this.markOfDB != compare.markOfDB))
            {
                return false;
            }

            return true;
        }

        public Boolean EqualByDB(ReportPitchBookNavigation compare)
        {
            if (Object.ReferenceEquals(this, compare))
            {
                return true;
            }
            if ((this.GuidOfReportPitchBook != compare.GuidOfReportPitchBook) ||
                (this.GuidOfGroup != compare.GuidOfGroup) ||
                (this.markOfDB != compare.markOfDB))
            {
                return false;
            }

            return true;
        }
    }

}
