/*
 * Supplies case-insensitive equality for DataRows at three depths (group name; group plus
 * subgroup; group, subgroup and portfolio code) and a four-level tree of navigation classes. In
 * the tree, PortfoliosNavigation holds groups, each group holds subgroups and each subgroup holds
 * portfolios, every level in a SortedList keyed by int. Each comparer reads its columns by name,
 * so each row it receives must contain those columns holding strings.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using Infragistics.Win.UltraWinExplorerBar;
namespace SolbeTix.Management
{
    #region Compare
    /// <summary>
    /// Treats two rows as equal when their GroupName values match ignoring case, so "North" and
    /// "NORTH" count as one group.
    /// </summary>
    public sealed class CompareGroupName : IEqualityComparer<DataRow>
    {
        #region Implementation of IEqualityComparer<DataRow>

        public bool Equals(DataRow x, DataRow y)
        {
            if (Object.ReferenceEquals(x, y))
                return true;

            // Two nulls already returned true through ReferenceEquals, so this only rejects a
            // single null against a row; the string casts below throw if a column holds DBNull.
            if (x == null || y == null)
                return false;
            // Return true if the fields match:
            return String.Compare((string)x["GroupName"], (string)y["GroupName"], true) == 0;
        } // Equals

        public int GetHashCode(DataRow row)
        {
            if (row == null)
                return 0;

            // Lowering the name before hashing gives "North" and "NORTH" the hash of "north",
            // keeping the hash in step with the case-insensitive Equals.
            return ((string)row["GroupName"]).ToLower().GetHashCode();
        }
        #endregion
    }//class CompareGroupName

    public sealed class CompareSubGroupName : IEqualityComparer<DataRow>
    {
        #region Implementation of IEqualityComparer<DataRow>

        public bool Equals(DataRow x, DataRow y)
        {
            if (Object.ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;
            // Return true if the fields match:
            return String.Compare((string)x["SubGroupName"], (string)y["SubGroupName"], true) == 0 &&
                       String.Compare((string)x["GroupName"], (string)y["GroupName"], true) == 0;
        } // Equals

        public int GetHashCode(DataRow row)
        {
            if (row == null)
                return 0;

            // Hashes the joined names, so "AB"+"C" and "A"+"BC" collide, but Equals compares each
            // field separately and still tells them apart.
            return ((string)row["GroupName"] + (string)row["SubGroupName"]).ToLower().GetHashCode();
        }
        #endregion
    }//class CompareSubGroupName

    public sealed class ComparePortfolioCode : IEqualityComparer<DataRow>
    {
        #region Implementation of IEqualityComparer<DataRow>

        public bool Equals(DataRow x, DataRow y)
        {
            if (Object.ReferenceEquals(x, y))
                return true;

            if (x == null || y == null)
                return false;

            // Return true if the fields match:
            return String.Compare((string)x["PortfolioCode"], (string)y["PortfolioCode"], true) == 0 &&
                       String.Compare((string)x["SubGroupName"], (string)y["SubGroupName"], true) == 0 &&
                       String.Compare((string)x["GroupName"], (string)y["GroupName"], true) == 0;
        } // Equals

        public int GetHashCode(DataRow row)
        {
            if (row == null)
                return 0;

            // Lowercases the joined three names so rows that differ only in case land on the same
            // hash, as Equals requires.
            return ((string)row["GroupName"] + (string)row["SubGroupName"] + (string)row["PortfolioCode"]).ToLower().GetHashCode();
        }
        #endregion
    }//class ComparePortfolioCode
    #endregion

    #region Management Navigation Bar Classes

    public sealed class PortfoliosNavigation
    {
        /// <summary>
        /// SortedList enumerates groups in ascending key order, and Add with a key already present
        /// throws.
        /// </summary>
        public SortedList<int, GroupNavigationItem> Items = new SortedList<int, GroupNavigationItem>();
        public char markOfDB = 'U';
    }//class PortfoliosNavigation
    public sealed class GroupNavigationItem
    {
        public string Name = null;
        /// <summary>
        /// Subgroups are kept in ascending key order, independently of the group's Name.
        /// </summary>
        public SortedList<int, SubGroupNavigationItem> Items = new SortedList<int, SubGroupNavigationItem>();
        public string nameOfGroup = String.Empty;
        public char markOfDB = 'U';
    }//class GroupNavigationItem

    public sealed class SubGroupNavigationItem
    {
        public string Name = null;
        /// <summary>
        /// Portfolios under this subgroup, ordered by their int key.
        /// </summary>
        public SortedList<int, PortfolioNavigationItem> Items = new SortedList<int, PortfolioNavigationItem>();
        public string nameOfSubGroup = String.Empty;
        public string nameOfGroup = String.Empty;
        public char markOfDB = 'U';
    }//class SubGroupNavigationItem

    public sealed class PortfolioNavigationItem
    {
        public string Name = null;
        /// <summary>
        /// Each portfolio repeats its group and subgroup names, so it carries its full path without
        /// a link to its parents.
        /// </summary>
        public string nameOfGroup = String.Empty;
        public string nameOfSubGroup = String.Empty;
        public char markOfDB = 'U';
        public string portfolioCode = String.Empty;
        public string DateOfSnapShot = String.Empty;

        public string benchMarkCode = String.Empty;
    }//class PortfolioNavigationItem

    #endregion
}
