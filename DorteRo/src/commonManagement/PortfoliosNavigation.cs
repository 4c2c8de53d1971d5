/*
 * Plain data classes describing a navigation tree of portfolios: the root holds groups, each group
 * holds subgroups, and each subgroup holds portfolio entries. Every level keys its children by int
 * in a SortedList, so enumeration follows ascending key order and adding a duplicate key throws.
 */
using System;
using System.Collections;
using DorteRo.Constants;

using System.Collections.Generic;

namespace DorteRo.commonManagement
{
        public sealed class PortfoliosNavigation
        {
                public SortedList<int, GroupNavigationItem> Items = new SortedList<int, GroupNavigationItem>();
                public Char markOfDB = 'U';
        }


        public sealed class GroupNavigationItem
        {
                public string Name;
                public SortedList<int, SubGroupNavigationItem> Items = new SortedList<int, SubGroupNavigationItem>();
                public string nameOfGroup = String.Empty;
                public Char markOfDB = 'U'; 

        }

        public sealed class SubGroupNavigationItem
        {
                public string Name;
                public SortedList<int, PortfolioNavigationItem> Items = new SortedList<int, PortfolioNavigationItem>();
                public string nameOfSubGroup = String.Empty;
                /// <summary>
                /// Children repeat their ancestors' names in nameOfGroup and nameOfSubGroup, since
                /// no level holds a reference to its parent.
                /// </summary>
                public string nameOfGroup = String.Empty;
                public Char markOfDB = 'U';
        }

        public sealed class PortfolioNavigationItem
        {
                public string Name;
                public string nameOfGroup = String.Empty;
                public string nameOfSubGroup = String.Empty;
                public Char markOfDB = 'U';

                public string portfolioCode = String.Empty;
                public string DateOfSnapShot = String.Empty;
        }
    }
