/*
 * Builds the application's navigation UI from one navigation description. Init loads an embedded
 * XSD schema and an XML resource into the shared navigationDoc DataSet, and every other member
 * reads that DataSet, except CreateIndexesSideNavigation, which reads the library's index table.
 * Most builders serialize the DataSet with GetXml into a fresh XmlDocument and walk one flat chain
 * of sibling element nodes, inferring nesting from each node's numeric level attribute. A
 * following node at the same level is a sibling, a deeper one is a child, and a shallower one ends
 * the current level and is returned to the caller, which places it by its own level. The walk
 * feeds explorer-bar groups with trees, toolbar popups and buttons, a More menu and numbered
 * trees, and the GUID lookups return single nodes. Init must run before any member that reads
 * navigationDoc.
 */
#region Using directives

using System;
using System.Collections;
using System.Collections.Generic;
using System.Collections.Specialized;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;
using Infragistics.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinTree;
using SolbeTix.GUI;
using SolbeTix.Management;
using Appearance = Infragistics.Win.Appearance;

#endregion Using directives

namespace SolbeTix.Navigation
{
    /// <summary>
    /// Class <see cref="NavigationManagement"/> is responsible for navigation.
    /// </summary>
    public sealed class NavigationManagement
    {
        #region Fields

        // dataSet с описанием навигации.
        public DataSet navigationDoc;

        public ReportLibrary parent;
        private StringCollection listNotActiveViews;

        #endregion Fields

        #region Constructors

        /// <summary>
        /// Leaves navigationDoc null until Init runs. CreateSideNavigation, CreateMapNavigation,
        /// the toolbar builders and GetToolTipForLocalExplorer check for null and then do nothing
        /// or return a default. GetClassTable, the view-layout and group queries, the GUID lookups
        /// and GetMoreSubMenu dereference it directly, so they need Init first.
        /// </summary>
        public NavigationManagement() { }

        #endregion Constructors

        #region Methods

        #region Init

        /// <summary>
        /// Init
        /// </summary>
        /// <param name="nameOfNavigationDescription"></param>
        public void Init(string nameOfNavigationDescription)
        {
            // Создание dataSet-а описания навигации.
            navigationDoc = new DataSet();
            // Создание объекта класса, который будет использован для
            // доступа к конфигурационному файлу для приложения.
            NavigationConfigReader navigationConfigReader =
              new NavigationConfigReader();

            // Получение описания навигации.
            Assembly parentRutime = Assembly.GetExecutingAssembly();
            //Получение схемы навигации.
            Stream strm = parentRutime.GetManifestResourceStream(
                "SolbeTix.Navigation.ReportClassNavigation.xsd");
            // The schema is read first so that the tables and their columns exist before any data
            // arrives. With IgnoreSchema, ReadXml then ignores any inline schema in the
            // description and loads only data that fits the embedded schema, dropping the rest.
            navigationDoc.ReadXmlSchema(strm);
            // nameOfNavigationDescription must be the full manifest resource name, with the
            // namespace prefix. GetManifestResourceStream returns null when no resource has that
            // name.
            Stream stream = parentRutime.GetManifestResourceStream(
                nameOfNavigationDescription);
            navigationDoc.ReadXml(stream, XmlReadMode.IgnoreSchema);
            CommonFunctions.CorrectNavigation(navigationDoc);
        }

        #endregion Init

        #region GetClassTable

        /// <summary>
        /// Метод GetClassTable возвращает таблицу с вкладками entry
        /// типа ReportLibrary из файла navigDescription
        /// </summary>
        /// <returns></returns>
        public Dictionary<int, DictionaryEntry> GetClassTable()
        {
            // Maps each active level-0 element of kind TAB to a pair of its displayName and
            // mainGUID, keyed by its ind attribute parsed as an int.
            Dictionary<int, DictionaryEntry> classTable =
              new Dictionary<int, DictionaryEntry>();
            DataTable allrows = navigationDoc.Tables["element"];
            string filterExpression =
                " level='0' And kind='TAB' And active ='1' ";

            // ind is a string column, so this sort is text order, where "10" comes before "9". The
            // Dictionary built from it does not promise to keep that order when enumerated.
            DataRow[] rows = allrows.Select(filterExpression, @" ind  ASC ");
            for (int i = 0; i < rows.Length; i++)
            {
                // Convert.ToInt32 throws FormatException on a non-numeric ind. Add throws
                // ArgumentException when two active tabs share the same ind.
                classTable.Add(Convert.ToInt32((string)rows[i]["ind"]),
          new DictionaryEntry(rows[i]["displayName"], rows[i]["mainGUID"]));
            }
            return classTable;
        }

        /// <summary>
        /// Метод GetFullViewLayout позволяет получить видимость областей вида для данной вкладки.
        /// </summary>
        /// <param name="mainGuid">guid-вкладки.</param>
        public void GetFullViewLayout(string mainGuid, ref bool topLeft, ref bool topRight,
            ref bool bottomLeft, ref bool bottomRight)
        {
            // These defaults are returned when no active element has this GUID: only the top-left
            // area is visible.
            topLeft = true;
            topRight = false;
            bottomLeft = false;
            bottomRight = false;

            DataTable allrows = navigationDoc.Tables["element"];
            // Single quotes are doubled so that a GUID containing ' stays one string literal in
            // the DataTable filter expression. A null GUID is treated as an empty string rather
            // than throwing.
            string selectCondition = string.Format
               ("MainGuid='{0}' and active = '1' ",
            (mainGuid ?? string.Empty).Replace("'", "''"));
            DataRow[] rows = allrows.Select(selectCondition);
            if (rows.Length != 0)
            {
                // Only the first matching row is used. Each flag is true exactly when its
                // attribute is the string "1", so "0", "true" or any other text reads as hidden.
                topLeft = (string)rows[0]["topLeftVisible"] == "1";
                topRight = (string)rows[0]["topRightVisible"] == "1";
                bottomLeft = (string)rows[0]["bottomLeftVisible"] == "1";
                bottomRight = (string)rows[0]["bottomRightVisible"] == "1";
            }
        }

        #endregion GetClassTable

        #region CreateIndexesSideNavigation

        /// <summary>
        /// Метод GetReportClassGroup позволяет получить группу для данной вкладки.
        /// </summary>
        /// <param name="mainGuid">guid-вкладки.</param>
        /// <returns></returns>
        public string GetReportClassGroup(string mainGuid)
        {
            // "NONE" is what the caller gets when no active element has the GUID. Otherwise the
            // result is the groupName of the first matching row.
            string group = "NONE";

            DataTable allrows = navigationDoc.Tables["element"];
            string selectCondition = string.Format
               ("MainGuid='{0}' and active = '1' ",
            (mainGuid ?? string.Empty).Replace("'", "''"));
            DataRow[] rows = allrows.Select(selectCondition);
            if (rows.Length != 0)
            {
                group = (string)rows[0]["groupName"];
            }
            return group;
        }

        /// <summary>
        /// Метод CreateIndexesSideNavigation для создания навигации
        /// </summary>
        /// <param name="leftNavigator"></param>
        public void CreateIndexesSideNavigation(
          UltraExplorerBar leftNavigator, UltraExplorerBar rightNavigator)
        {
            // All indexes of the library's IndexesDescription table, in ID order.
            DataRow[] rows = CommonFunctions.mainPortLib.IndexesDescription.Select("", "ID ASC");
            DataRow row = null;
            bool atLeft = false;
            UltraExplorerBar currNavigator = null;

            if (rows.Length != 0)
            {
                UltraExplorerBarGroup currentGroup = null;
                UltraTree currentTree = null;
                // Both bars are cleared only when the index table has rows. An empty table leaves
                // any existing groups in place.
                leftNavigator.Groups.Clear();
                rightNavigator.Groups.Clear();

                // Заполнение навигации

                currNavigator = leftNavigator;
                // Each level-0 row opens a new group whose tree receives the deeper rows after it.
                // Groups alternate between the bars, starting on the left: with three level-0
                // rows, the first and third go left and the second goes right.
                for (int i = 0; i < rows.Length; i++)
                {
                    row = rows[i];

                    // Level is compared here as the string "0", while FillIndexesTree parses the
                    // same column with Convert.ToInt32.
                    if ((string)row["Level"] == "0")
                    {
                        if (!atLeft)
                        {
                            currNavigator = leftNavigator;
                            atLeft = true;
                        }
                        else
                        {
                            currNavigator = rightNavigator;
                            atLeft = false;
                        }
                        currentGroup = new UltraExplorerBarGroup
                           ((string)row["Name"]);
                        currentGroup.Text = (string)row["Name"];
                        currentGroup.Settings.Style = GroupStyle.ControlContainer;
                        currentTree = new UltraTree();
                        currNavigator.Groups.Add(currentGroup);
                        currentGroup.Container.Controls.Add(currentTree);
                        currentTree.Dock = DockStyle.Fill;
                        currentTree.FullRowSelect = true;
                        currentTree.HideSelection = false;
                        currentTree.ShowRootLines = false;
                        currentTree.Override.ShowExpansionIndicator =
                          ShowExpansionIndicator.Never;
                    }
                    else
                    {
                        // Deeper rows that appear before any level-0 row are skipped one at a
                        // time, because no tree exists yet to receive them.
                        if (currentTree != null)
                        {
                            // FillIndexesTree consumes the whole run of deeper rows. It returns
                            // the index just before the next level-0 row, or rows.Length at the
                            // end, so this loop's i++ lands exactly on that level-0 row.
                            i = FillIndexesTree(currentTree, rows, i);

                            currentTree.ExpandAll();
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Adds each level-1 row as a root node and every deeper row, whatever its depth, as a
        /// child of the most recent level-1 root, so the tree is at most two levels deep. It stops
        /// at a level-0 row and returns the index before it. For levels [0,1,2,0] called at index
        /// 1, it adds rows 1 and 2, meets the level-0 row at index 3, steps back and returns 2.
        /// </summary>
        private int FillIndexesTree(UltraTree tree, DataRow[] rows, int indexRows)
        {
            UltraTreeNode currentNode = null;
            UltraTreeNode child = null;
            int level = 0;
            DataRow row = null;
            int i = indexRows;

            for (; i < rows.Length; i++)
            {
                row = rows[i];

                level = Convert.ToInt32(row["Level"]);
                if (level == 0)
                {
                    // Stepping back one row leaves the level-0 row for the caller's loop, which
                    // advances by one before reading it.
                    i--;
                    break;
                }
                else if (level == 1)
                {
                    currentNode = new UltraTreeNode
                      (Convert.ToString(row["ID"]),
                      (string)row["Name"]);
                    currentNode.Tag = row;
                    tree.Nodes.Add(currentNode);
                }
                else
                {
                    // A deeper row only has a parent once a level-1 row has been seen in this
                    // group. The child takes the row's ID as its key and Name as its text.
                    child = new UltraTreeNode(
                      Convert.ToString(row["ID"]), (string)row["Name"]);
                    child.Tag = row;
                    currentNode.Nodes.Add(child);
                }
            }
            return i;
        }

        #endregion CreateIndexesSideNavigation

        #region PrepereSideNavigation

        /// <summary>
        /// Replaces every group on the bar with a single group keyed "0" and titled Reports. Its
        /// tree shows root lines and uses the Expand1 and Colaps1 resource images for the expand
        /// and collapse indicators. No nodes are added here.
        /// </summary>
        public void PrepereSideNavigation(UltraExplorerBar navigator)
        {
            navigator.Groups.Clear();
            string groupKey = null;
            string groupName = null;

            UltraExplorerBarGroup thisExplorerBarGroup = null;
            UltraTree currentTree = null;

            groupName = "Reports";
            groupKey = "0";
            thisExplorerBarGroup =
               new UltraExplorerBarGroup(groupKey);
            thisExplorerBarGroup.Text = groupName;
            thisExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;
            currentTree = new UltraTree();
            navigator.Groups.Add(thisExplorerBarGroup);
            thisExplorerBarGroup.Container.Controls.Add(currentTree);
            currentTree.Dock = DockStyle.Fill;
            currentTree.FullRowSelect = true;
            currentTree.HideSelection = false;
            currentTree.ShowRootLines = true;
            currentTree.Override.ShowExpansionIndicator =
                    ShowExpansionIndicator.Always;
            currentTree.ShowLines = false;
            currentTree.ExpansionIndicatorImageCollapsed =
                SolbeTix.Properties.Resources.Expand1;
            currentTree.ExpansionIndicatorImageExpanded =
                SolbeTix.Properties.Resources.Colaps1;
        }

        #endregion PrepereSideNavigation

        #region SideNavigation

        /// <summary>
        /// Fills the side groups from navigationDoc. all admits elements not marked
        /// displayInSideNavigation and collapses every group when done. customDesigner makes every
        /// active group count as displayed and, in FillTree, treats hidden elements as shown.
        /// ReportDesigner also treats hidden elements as shown in FillTree. chartBook only travels
        /// on through the calls.
        /// </summary>
        public void CreateSideNavigation(
            UltraExplorerBar leftNavigator,
            UltraExplorerBar rightNavigator,
bool all, bool customDesigner, bool ReportDesigner, bool chartBook)
        {
            if (navigationDoc != null)
            {
                // The DataSet is serialized into a new XmlDocument on every call, so nothing done
                // to these XmlNodes reaches navigationDoc.
                XmlDocument doc = new XmlDocument();
                doc.LoadXml(navigationDoc.GetXml());
                // Only the left bar is cleared here. The right bar keeps any groups it already
                // had.
                leftNavigator.Groups.Clear();

                // GetXml writes no XML declaration, so FirstChild is the DataSet's root element
                // and its FirstChild is the first element row. All rows are siblings under that
                // root.
                XmlNode node = doc.FirstChild;

                // Вначале перебираем все узлы верхнего уровня.

                node = node.FirstChild;
                // CreateSideGroup returns the first node it did not consume. Because it recurses
                // through every same-level sibling, that is normally null after the whole chain,
                // so this loop usually runs once.
                while (node != null)
                {
                    // Without a right bar, every group is placed on the left.
                    if (rightNavigator != null && node != null)
                        node = CreateSideGroup(leftNavigator.Groups,
                            rightNavigator.Groups, node, all, customDesigner,
ReportDesigner, chartBook);
                    else
                        node = CreateSideGroup(leftNavigator.Groups,
                            null, node, all, customDesigner, ReportDesigner,
chartBook);
                }
            }
        }

        private bool CheckByNavigationMode(XmlAttributeCollection xac,
              bool customDesigner, bool ReportDesigner)
        {
            return true;
        }

        /// <summary>
        /// Метод CreateSideGroup для чтения элементов навигации уровня <see cref="GroupKind.group"/>.
        /// </summary>
        /// <param name="node">Xml-узел.</param>
        /// <returns>Последний Xml-узел.</returns>
        private XmlNode CreateSideGroup(UltraExplorerBarGroupsCollection lgroups,
            UltraExplorerBarGroupsCollection rgroups, XmlNode node, bool all,
  bool customDesigner, bool ReportDesigner, bool chartBook)
        {
            // Builds one explorer-bar group for node and then walks the following siblings. A
            // sibling at the same level becomes the next group by recursion, deeper ones fill this
            // group's tree through FillTree, and a shallower one ends the walk and is returned.
            // The recursion swaps lgroups and rgroups, so with a right bar consecutive groups
            // alternate sides: first left, second right, third left. A custom view group passes
            // its own side on unchanged instead.
            int currentLevel = -1;
            int childLevel = -1;
            string indexKey = null;
            string activeStr = null;
            string name = null;
            string senseGroup = null;
            string kind = null;
            UltraExplorerBarGroup currentExplorerBarGroup = null;
            UltraTree currentTree = null;
            bool isCustomView = false;
            UltraTreeNode currentNode = null;

            // Перебираем все атрибуты текущего узла Xml-документа.
            XmlAttributeCollection xac =
                    node.Attributes;
            if (xac != null && xac.Count != 0)
            {
                XmlAttribute activeXA = (XmlAttribute)
                    xac.GetNamedItem("active");
                // A missing active attribute counts as active ("1").
                activeStr = activeXA == null ? "1" : activeXA.Value;
                kind = xac["kind"].Value;
                activeStr = CorrectActiveByCaller(customDesigner,
              activeStr, xac, ReportDesigner, chartBook);

                // Both spellings of the custom views group name are accepted. The comparison is
                // ordinal, so case must match exactly.
                isCustomView = string.
                         CompareOrdinal(xac["groupName"].Value, "CustomViews") == 0 ||
                         string.
                         CompareOrdinal(xac["groupName"].Value, "Custom Views") == 0;
                // Получение уровня текущего узла Xml-документа.
                currentLevel =
                        Convert.ToInt32(xac["level"].Value);
                // Получение имени текущего узла Xml-документа.
                name = xac["displayName"].Value;
                // Получение ключа текущего узла Xml-документа.
                indexKey = xac["ind"].Value;

                // Создание UI-элемента навигации группы.
                currentExplorerBarGroup = new
                UltraExplorerBarGroup(indexKey);
                // Задание текста для UI-элемента навигации группы.
                currentExplorerBarGroup.Text = name;
                currentExplorerBarGroup.Tag =
                   new NavigationElement(node, null);
                // Задание стиля для UI-элемента навигации группы.
                currentExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;

                senseGroup = xac["executeElementInd"]
                                        .Value.Trim();

                // Создание UI-элемента навигации - дерева.
                currentTree = new UltraTree();

                // This holds the displayInSideNavigation value. In custom designer mode it is
                // forced to "1", so every active group is shown.
                string saveViewOnServerValue = null;
                if (!customDesigner)
                    saveViewOnServerValue =
                      xac["displayInSideNavigation"].Value.Trim();
                else
                    saveViewOnServerValue = "1";

                // Groups that are inactive, or neither displayed nor requested through all, are
                // still built but are never added to either collection, and their tree gets no
                // root node.
                if (activeStr == "1")
                {
                    if (saveViewOnServerValue == "1" || all)
                    {
                        // Outside all mode, custom view groups are inserted at the front of the
                        // collection. In all mode they keep document order.
                        if (isCustomView && !all)
                            lgroups.Insert(0, currentExplorerBarGroup);
                        else
                            lgroups.Add(currentExplorerBarGroup);

                        currentExplorerBarGroup.Container.Controls.
                           Add(currentTree);
                        currentTree.Dock = DockStyle.Fill;
                        currentTree.FullRowSelect = true;
                        currentTree.HideSelection = false;
                        currentTree.ShowRootLines = true;
                        currentTree.Override.ShowExpansionIndicator =
                          ShowExpansionIndicator.Always;
                        currentTree.ShowLines = true;

                        name = xac["displayName"].Value;
                        indexKey = xac["ind"].Value;
                        // The tree gets a single root node carrying the group's ind and
                        // displayName, and every deeper element is placed beneath it.
                        currentNode = new UltraTreeNode(indexKey, name);
                        currentTree.Nodes.Add(currentNode);
                    }
                }
            }
            // Перебираем все атрибуты следующего XML-узла.
            XmlNode nextNode = node.NextSibling;

            while (nextNode != null)
            {
                xac = nextNode.Attributes;
                // A sibling without attributes ends the walk and is handed back to the caller as
                // the next node to process.
                if (xac == null || xac.Count == 0)
                    break;
                childLevel = Convert.ToInt32(xac["level"].Value);

                // Дочерний XML-узел может быть переведен при навигации.
                if (childLevel == currentLevel)
                {
                    indexKey = xac["ind"].Value;
                    if (rgroups != null && !isCustomView)
                        nextNode = CreateSideGroup(rgroups, lgroups, nextNode, all,
                                  customDesigner,
                                  ReportDesigner, chartBook);
                    else
                        nextNode = CreateSideGroup(lgroups, rgroups, nextNode, all,
                                          customDesigner,
                                          ReportDesigner, chartBook);

                }
                else if (childLevel > currentLevel)
                {
                    // FillTree returns the first node that is not at or below the child level. The
                    // loop then classifies that node again against currentLevel.
                    nextNode = FillTree(currentNode.Nodes, nextNode, all, customDesigner,
                        ReportDesigner, chartBook);
                }
                else
                    nextNode = null;
            }
            // ExpandAll runs after the tree is filled, so nested nodes start open.
            if (currentTree != null)
                currentTree.ExpandAll();

            // In all mode, every recursion level collapses both collections after finishing its
            // group, so every group ends collapsed.
            if (all)
            {
                lgroups.CollapseAll();
                if (rgroups != null)
                    rgroups.CollapseAll();
            }
            return nextNode;
        }

    /// <summary>
    /// Builds groups only for elements whose synchronizationPath starts with byStartPath, ignoring
    /// case; IndexOf returning 0 is the starts-with test. An empty byStartPath matches every path,
    /// because IndexOf of an empty string returns the start index. With newGroup, a group and tree
    /// are created for node. Without it, the tree already inside the first existing group is
    /// reused, and node itself goes to FillTreeLocal.
    /// </summary>
    private XmlNode CreateSideGroupByPath(UltraExplorerBarGroupsCollection lgroups,
      XmlNode node, string byStartPath, bool withAllChilds, bool customDesigner, bool newGroup)
    {
      // newWindow stays true for the whole call. As a result groups are appended, FillTreeLocal
      // receives true as its all argument, and the groups are collapsed at the end.
      bool newWindow = true;
      int currentLevel = -1;
      int childLevel = -1;
      string indexKey = null;
      string name = null;
      string senseGroup = null;
      string synchronPath = null;
      string kind = null;
      UltraExplorerBarGroup currentExplorerBarGroup = null;
      UltraTree currentTree = null;
      Appearance appear = null;
      bool isCustomView = false;

      // Перебираем все атрибуты текущего узла Xml-документа.
      XmlAttributeCollection xac =
              node.Attributes;
      if (xac != null && xac.Count != 0)
      {

        kind = xac["kind"].Value;

        if (newGroup)
        {

          isCustomView = string.
                   CompareOrdinal(xac["groupName"].Value, "CustomViews") == 0 ||
                   string.
                   CompareOrdinal(xac["groupName"].Value, "Custom Views") == 0;

          // Получение уровня текущего узла Xml-документа.
          currentLevel =
                  Convert.ToInt32(xac["level"].Value);
          // Получение имени текущего узла Xml-документа.
          name = xac["displayName"].Value;
          // Получение ключа текущего узла Xml-документа.
          indexKey = xac["ind"].Value;

          // A first node whose path does not start with byStartPath produces no group, and the
          // method returns null.
          synchronPath = xac["synchronizationPath"].Value;
          if (synchronPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
            return null;

          // Создание UI-элемента навигации группы.
          currentExplorerBarGroup = new
          UltraExplorerBarGroup(indexKey);
          currentExplorerBarGroup.Tag =
              new NavigationElement(node, null);
          // Задание текста для UI-элемента навигации группы.
          currentExplorerBarGroup.Text = name;
          // Задание стиля для UI-элемента навигации группы.
          currentExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;

          senseGroup = xac["executeElementInd"]
                                  .Value.Trim();
          // The header text turns gray when executeElementInd is empty or "000".
          if (senseGroup.Length == 0 ||
            senseGroup == "000")
          {
            appear = new Appearance();
            appear.ForeColor = Color.Gray;
            currentExplorerBarGroup.Settings.AppearancesSmall.HeaderAppearance = appear;
          }

          // Создание UI-элемента навигации - дерева.
          currentTree = new UltraTree();
          if (isCustomView && !newWindow)
            lgroups.Insert(0, currentExplorerBarGroup);
          else
            lgroups.Add(currentExplorerBarGroup);

          currentExplorerBarGroup.Container.Controls.
             Add(currentTree);
          currentTree.Dock = DockStyle.Fill;
          currentTree.FullRowSelect = true;
          currentTree.HideSelection = false;
          currentTree.ShowRootLines = false;
          currentTree.Override.ShowExpansionIndicator =
             ShowExpansionIndicator.Never;
        }
        else
        {
          // Without newGroup, currentLevel stays -1, and the first control of the first group must
          // be an UltraTree, or the method returns null. If there is no group, or the group holds
          // no control, currentTree simply stays null.
          if (lgroups.Count > 0)
            if (lgroups[0].Container.Controls.Count > 0)
            {
              currentTree = lgroups[0].Container.Controls[0] as UltraTree;
              if (currentTree == null)
                return null;
            }
        }
      }
      // Перебираем все атрибуты следующего XML-узла.
      XmlNode nextNode = newGroup ? node.NextSibling : node;

      while (nextNode != null)
      {
        xac = nextNode.Attributes;
        if (xac == null || xac.Count == 0)
          break;
        childLevel = Convert.ToInt32(xac["level"].Value);

        // Дочерний XML-узел может быть переведен при навигации.
        if (childLevel == currentLevel)
        {
          // A same-level sibling outside the path ends the walk. One inside the path becomes a new
          // group by recursion.
          synchronPath = xac["synchronizationPath"].Value;
          if (synchronPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
          {
            nextNode = null;
          }
          else
          {
            nextNode = CreateSideGroupByPath(lgroups, nextNode, byStartPath,
              withAllChilds, customDesigner, newGroup);
          }
        }
        else if (childLevel > currentLevel)
        {
          nextNode = FillTreeLocal(currentTree.Nodes, nextNode, newWindow,
            byStartPath, withAllChilds, customDesigner);
          // Without newGroup, only one FillTreeLocal pass fills the reused tree, and then the walk
          // stops.
          if (!newGroup)
            nextNode = null;
        }
        else
          nextNode = null;
      }
      if (currentTree != null)
        currentTree.ExpandAll();

      if (newWindow)
      {
        lgroups.CollapseAll();
      }
      return nextNode;
    }

    /// <summary>
    /// Returns the displayName of the first element, in document order, whose synchronizationPath
    /// starts with byStartPath, ignoring case. It returns "Local Explorer..." when no element
    /// matches or navigationDoc is null.
    /// </summary>
    public string GetToolTipForLocalExplorer(string byStartPath)
    {
      string retStr = "Local Explorer...";

      if (navigationDoc != null)
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());
        XmlNode node = doc.FirstChild;

        node = node.FirstChild;
        string synchronPath = null;

        // Перебираем все атрибуты текущего узла Xml-документа.
        while (node != null)
        {
          XmlAttributeCollection xac =
              node.Attributes;
          if (xac != null && xac.Count != 0)
          {
            synchronPath = xac["synchronizationPath"].Value;
            if (synchronPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) == 0)
            {
              retStr = xac["displayName"].Value;
              node = null;
            }
            else
              node = node.NextSibling;
          }
        }
      }

      return retStr;
    }

    /// <summary>
    /// Finds the first element on the path and hands it to CreateSideGroupByPath. clearGroup both
    /// clears the bar and is passed as newGroup. With it set, a fresh group is built; without it,
    /// the matching nodes are appended to the tree of the bar's first group.
    /// </summary>
    public void CreateLocalNavigationByPath(UltraExplorerBar leftNavigator, string byStartPath,
      bool withChilds, bool customDesigner, bool clearGroup)
    {
      if (navigationDoc != null)
      {
        if (clearGroup)
          leftNavigator.Groups.Clear();

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());

        XmlNode node = doc.FirstChild;

        // Вначале перебираем все узлы верхнего уровня.

        node = node.FirstChild;
        string synchronPath = null;
        while (node != null)
        {
          XmlAttributeCollection xac =
              node.Attributes;
          if (xac.Count != 0)
          {
            synchronPath = xac["synchronizationPath"].Value;
            // Only the first matching element is used; setting node to null ends the scan after
            // it.
            if (synchronPath.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) == 0)
            {
              CreateSideGroupByPath(leftNavigator.Groups, node, byStartPath, withChilds,
                customDesigner, clearGroup);

              node = null;
            }
            else
              node = node.NextSibling;
          }
        }
      }
    }

    /// <summary>
    /// Метод FillTree используется для чтения потомков навигации уровня lv.
    /// </summary>
    /// <param name="treeNodes">
    /// Родительский узел-контейнер для чтения потомков.
    /// </param>
    /// <param name="node">
    /// ссылка на узел, содержащий информацию об индексах отчета .
    /// </param>
    /// <returns>
    /// Ссылка на последний узел навигации.
    /// </returns>
    private XmlNode FillTree(TreeNodesCollection treeNodes, XmlNode node,
          bool all, bool customDesigner, bool ReportDesigner, bool chartBook)
    {
      // Places node and its following same-level siblings into treeNodes and recurses into deeper
      // runs. It returns the first node at a shallower level, an attributeless node, or null at
      // the end of the chain.
      int thisLevel = 0;
      int nextLevel = 0;
      string activeStr = null;
      string name = null;
      string hiddenElement = null;
      string indexKey = null;
      string senseGroup = null;
      UltraTreeNode newTop = null;
      Override newOverride = null;
      Appearance appear = null;
      bool allowToShow = false;

      // Перебираем все атрибуты текущего узла Xml-документа.
      XmlAttributeCollection xac =
              node.Attributes;
      if (xac.Count != 0)
      {
        XmlAttribute activeXA = (XmlAttribute)
            xac.GetNamedItem("active");
        activeStr = activeXA == null ? "1" : activeXA.Value;
        activeStr = CorrectActiveByCaller(customDesigner,
              activeStr, xac, ReportDesigner, chartBook);
        // Получение уровня текущего узла Xml-документа.
        thisLevel =
                Convert.ToInt32(xac["level"].Value);
        // In custom or report designer mode, hiddenElement is treated as "0", so hidden elements
        // appear.
        if (!customDesigner && !ReportDesigner)
          hiddenElement = xac["hiddenElement"].Value;
        else
          hiddenElement = "0";

        // Worked case: active "1", hiddenElement "0" and displayInSideNavigation "0" is shown only
        // when all is true. An active value other than "1", or a hiddenElement other than "0",
        // keeps the node out regardless of all.
        allowToShow = activeStr == "1" &&
            hiddenElement == "0" &&
            (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);

        if (allowToShow)
        {
          name = xac["displayName"].Value;
          indexKey = xac["ind"].Value;
          // Создание нового узла для текущего узла Xml-документа.
          newTop = new UltraTreeNode(indexKey, name);

          senseGroup = xac["executeElementInd"].Value.Trim();
          // Gray text marks elements whose executeElementInd is empty or "000".
          if (senseGroup.Length == 0 ||
            senseGroup == "000" ||
            !CheckByNavigationMode(xac, customDesigner, ReportDesigner))
          {
            newOverride = new Override();
            appear = new Appearance();
            appear.ForeColor = Color.Gray;
            newOverride.NodeAppearance = appear;
            newTop.Override = newOverride;
          }
          // Every shown tree node carries a NavigationElement for its XmlNode in Tag.
          newTop.Tag = new NavigationElement(node, null);
          // Добавление нового узла в узел-родительский.
          treeNodes.Add(newTop);
        }
      }

      // Перебираем все атрибуты следующего XML-узла.
      XmlNode nextNode = node.NextSibling;

      // When the first node is not shown, only it is consumed. Its next sibling goes back to the
      // caller, which places that node by its own level test, so the hidden node's children can
      // end up under the hidden node's parent.
      if (!allowToShow)
        return nextNode;

      while (nextNode != null)
      {
        xac = nextNode.Attributes;
        if (xac.Count == 0)
          break;

        nextLevel =
                Convert.ToInt32(xac["level"].Value);
        // Дочерний XML-узел может быть переведен при навигации.
        if (nextLevel == thisLevel)
        {
          // Same-level siblings are judged by the same rule as the first node. newTop and
          // allowToShow then describe the latest sibling, and that sibling decides where the next
          // deeper run goes.
          XmlAttribute activeXA = (XmlAttribute)
           xac.GetNamedItem("active");
          activeStr = activeXA == null ? "1" : activeXA.Value;
          activeStr = CorrectActiveByCaller(customDesigner,
              activeStr, xac, ReportDesigner, chartBook);

          if (!customDesigner && !ReportDesigner)
            hiddenElement = xac["hiddenElement"].Value;
          else
            hiddenElement = "0";

          allowToShow = activeStr == "1" &&
              hiddenElement == "0" &&
              (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);
          if (allowToShow)
          {

            name = xac["displayName"].Value;
            indexKey = xac["ind"].Value;
            // Создание нового узла для текущего узла Xml-документа.
            newTop = new UltraTreeNode(indexKey, name);

            senseGroup = xac["executeElementInd"].Value.Trim();
            if (senseGroup.Length == 0 ||
              senseGroup == "000" ||
              !CheckByNavigationMode(xac, customDesigner, ReportDesigner))
            {
              newOverride = new Override();
              appear = new Appearance();
              appear.ForeColor = Color.Gray;
              newOverride.NodeAppearance = appear;
              newTop.Override = newOverride;
            }
            newTop.Tag = new NavigationElement(nextNode, null);
            // Добавление нового узла в узел-родительский.
            treeNodes.Add(newTop);
          }
          nextNode = nextNode.NextSibling;
        }
        else
        {
          if (nextLevel > thisLevel)
          {
            // Deeper rows attach to the last sibling when it is shown. If the last sibling was
            // hidden, its deeper rows are skipped one at a time.
            if (allowToShow)
              nextNode = FillTree(newTop.Nodes, nextNode, all, customDesigner,
                  ReportDesigner, chartBook);
            else
              nextNode = nextNode.NextSibling;

          }
          else
            break;
        }
      }

      return nextNode;
    }

    private static string CorrectActiveByCaller(bool customDesigner,
        string active, XmlAttributeCollection xac, bool ReportDesigner, bool chartBook)
    {
      return active;
    }

    /// <summary>
    /// Places nodes the way FillTree does, with a path filter added. The first node and every later
    /// node must have a synchronizationPath starting with byStartPath, and any node outside the
    /// path returns null at once, which also ends the caller's walk. The hidden check is never
    /// relaxed here. Deeper runs are filled through FillTree, which has no path filter, only when
    /// withAllChilds is set; otherwise they are skipped one node at a time.
    /// </summary>
    private XmlNode FillTreeLocal(TreeNodesCollection treeNodes, XmlNode node,
      bool all, string byStartPath, bool withAllChilds, bool customDesigner)
    {
      int thisLevel = 0;
      int nextLevel = 0;
      string activeStr = null;
      string name = null;
      string indexKey = null;
      string senseGroup = null;
      string synchronPath_sys = null;
      UltraTreeNode newTop = null;
      Override newOverride = null;
      Appearance appear = null;
      bool allowToShow = false;
      string hiddenElement = null;

      // Перебираем все атрибуты текущего узла Xml-документа.
      XmlAttributeCollection xac =
              node.Attributes;
      if (xac.Count != 0)
      {
        //Добавляем узел в дерево, только если synchronPath_sys
        //начинается с byStartPath
        synchronPath_sys = xac["synchronizationPath"].Value;
        if (synchronPath_sys.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
        {
          return null;
        }

        // Получение уровня текущего узла Xml-документа.
        thisLevel =
                Convert.ToInt32(xac["level"].Value);

        XmlAttribute activeXA = (XmlAttribute)
                    xac.GetNamedItem("active");
        activeStr = activeXA == null ? "1" : activeXA.Value;
        activeStr = CorrectActiveByCaller(customDesigner,
              activeStr, xac, false, false);

        hiddenElement = xac["hiddenElement"].Value;

        allowToShow = activeStr == "1" &&
            hiddenElement == "0" &&
            (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);
        if (allowToShow)
        {
          name = xac["displayName"].Value;
          indexKey = xac["ind"].Value;
          // Создание нового узла для текущего узла Xml-документа.
          newTop = new UltraTreeNode(indexKey, name);

          senseGroup = xac["executeElementInd"].Value.Trim();
          if (senseGroup.Length == 0 ||
            senseGroup == "000" ||
            !CheckByNavigationMode(xac, customDesigner, false))
          {
            newOverride = new Override();
            appear = new Appearance();
            appear.ForeColor = Color.Gray;
            newOverride.NodeAppearance = appear;
            newTop.Override = newOverride;
          }
          newTop.Tag = new NavigationElement(node, null);
          // Добавление нового узла в узел-родительский.
          treeNodes.Add(newTop);
        }
      }

      // Перебираем все атрибуты следующего XML-узла.
      XmlNode nextNode = node.NextSibling;

      if (!allowToShow)
        return nextNode;

      while (nextNode != null)
      {
        xac = nextNode.Attributes;
        if (xac.Count == 0)
          break;

        //Добавляем узел в дерево, только если synchronPath_sys
        //начинается с byStartPath
        synchronPath_sys = xac["synchronizationPath"].Value;
        // The path check comes before the level check, so even a shallower node outside the path
        // returns null instead of being handed back.
        if (synchronPath_sys.IndexOf(byStartPath, 0, StringComparison.OrdinalIgnoreCase) != 0)
        {
          return null;
        }
        nextLevel =
                Convert.ToInt32(xac["level"].Value);
        // Дочерний XML-узел может быть переведен при навигации.
        if (nextLevel == thisLevel)
        {
          XmlAttribute activeXA = (XmlAttribute)
           xac.GetNamedItem("active");
          activeStr = activeXA == null ? "1" : activeXA.Value;
          activeStr = CorrectActiveByCaller(customDesigner,
              activeStr, xac, false, false);

          hiddenElement = xac["hiddenElement"].Value;

          allowToShow = activeStr == "1" &&
              hiddenElement == "0" &&
              (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);
          if (allowToShow)
          {

            name = xac["displayName"].Value;
            indexKey = xac["ind"].Value;
            // Создание нового узла для текущего узла Xml-документа.
            newTop = new UltraTreeNode(indexKey, name);

            senseGroup = xac["executeElementInd"].Value.Trim();
            if (senseGroup.Length == 0 ||
              senseGroup == "000" ||
              !CheckByNavigationMode(xac, customDesigner, false))
            {
              newOverride = new Override();
              appear = new Appearance();
              appear.ForeColor = Color.Gray;
              newOverride.NodeAppearance = appear;
              newTop.Override = newOverride;
            }
            newTop.Tag = new NavigationElement(nextNode, null);
            // Добавление нового узла в узел-родительский.
            treeNodes.Add(newTop);
          }
          nextNode = nextNode.NextSibling;
        }
        else
        {
          if (nextLevel > thisLevel)
          {
            // Children are attached only under a shown sibling, and only when withAllChilds asks
            // for the whole subtree.
            if (withAllChilds && allowToShow)
              nextNode = FillTree(newTop.Nodes, nextNode, all, customDesigner,
                    false, false);
            else
              nextNode = nextNode.NextSibling;
          }
          else
            break;
        }
      }

      return nextNode;
    }

    /// <summary>
    /// Scans every element in document order for an ordinal, case-sensitive mainGUID match. It
    /// returns a detached tree node keyed by ind and labeled with displayName, gray when
    /// executeElementInd is empty or "000", and carrying a NavigationElement in Tag. It returns
    /// null when no element matches.
    /// </summary>
    public UltraTreeNode CreateNodeByGuid(string mainGUID)
    {
      UltraTreeNode retElement = null;
      NavigationElement newElem = null;
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(navigationDoc.GetXml());
      XmlNode node = doc.FirstChild;

      node = node.FirstChild;
      string guid_Sys = null;

      // Перебираем все атрибуты текущего узла Xml-документа.
      while (node != null)
      {
        XmlAttributeCollection xac =
            node.Attributes;
        if (xac.Count != 0)
        {
          guid_Sys = xac["mainGUID"].Value;
          if (string.CompareOrdinal(guid_Sys, mainGUID) == 0)
          {
            string name = null;
            string indexKey = null;
            string senseGroup = null;
            Override newOverride = null;
            Appearance appear = null;

            // Перебираем все атрибуты текущего узла Xml-документа.
            if (xac.Count == 0)
              continue;

            // Получение имени текущего узла Xml-документа.
            name = xac["displayName"].Value;
            // Получение ключа текущего узла Xml-документа.
            indexKey = xac["ind"].Value;
            // Создание нового узла для текущего узла Xml-документа.
            retElement = new UltraTreeNode(indexKey, name);

            senseGroup = xac["executeElementInd"].Value.Trim();
            if (senseGroup.Length == 0 ||
              senseGroup == "000")
            {
              newOverride = new Override();
              appear = new Appearance();
              appear.ForeColor = Color.Gray;
              newOverride.NodeAppearance = appear;
              retElement.Override = newOverride;
            }
            newElem = new NavigationElement(node, null);
            retElement.Tag = newElem;
            break;
          }
          else
            node = node.NextSibling;
        }
        else
          node = node.NextSibling;
      }

      return retElement;
    }

    /// <summary>
    /// Runs the same scan as CreateNodeByGuid and returns only the NavigationElement of the first
    /// element whose mainGUID matches exactly, or null.
    /// </summary>
    public NavigationElement CreateNavigationElementByGuid(string mainGUID)
    {
      NavigationElement retElement = null;
      XmlDocument doc = new XmlDocument();
      doc.LoadXml(navigationDoc.GetXml());
      XmlNode node = doc.FirstChild;

      node = node.FirstChild;
      string guid_Sys = null;

      // Перебираем все атрибуты текущего узла Xml-документа.
      while (node != null)
      {
        XmlAttributeCollection xac =
            node.Attributes;
        if (xac.Count != 0)
        {
          guid_Sys = xac["mainGUID"].Value;
          if (string.CompareOrdinal(guid_Sys, mainGUID) == 0)
          {
            retElement = new NavigationElement(node, null);
            break;
          }
          else
            node = node.NextSibling;
        }
        else
          node = node.NextSibling;
      }

      return retElement;
    }

    private bool CheckEnabledByNavigationMode(DataRow row)
    {
      return true;
    }

    #region CreateToolBarMenu

    /// <summary>
    /// Fills navigRoot and the manager's tool collection from navigationDoc, one level per
    /// CreateToolBarLevel call. Each call returns the node where its level ended, and the loop
    /// resumes from there until the chain runs out.
    /// </summary>
    public void CreateNavigationToolBarMenu(UltraToolbarsManager mainToolBar,
                 PopupMenuTool navigRoot)
    {
      if (navigationDoc != null)
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());
        XmlNode node = doc.FirstChild;
        node = node.FirstChild;

        while (node != null)
        {
          node = CreateToolBarLevel(mainToolBar, navigRoot, node);
        }
      }
    }

    /// <summary>
    /// Creates a tool for node and for each following same-level sibling. Deeper runs go by
    /// recursion into the popup made for the preceding node, and the method returns the first node
    /// at a shallower level, or null. A node becomes a PopupMenuTool when the node right after it
    /// is deeper, and a ButtonTool otherwise.
    /// </summary>
    private XmlNode CreateToolBarLevel(UltraToolbarsManager mainToolBar, PopupMenuTool root, XmlNode node)
    {
      int nextLevel = 0;
      int thisLevel = 0;
      string name = null;
      string indexKey = null;
      int imageId = -1;
      string mainGuid = null;
      string synchronPath = null;
      bool childLevel = false;
      bool isCustomView = false;
      ToolBase newTool = null;
      XmlNode nextNode = node;
      XmlAttributeCollection thisXml = null;
      XmlAttributeCollection nextXml = null;
      // firstChild is the lookahead node: its level decides whether the current node gets a popup,
      // and it is also where the sibling loop resumes.
      XmlNode firstChild = nextNode.NextSibling;
      if (firstChild != null)
        nextXml = firstChild.Attributes;

      thisXml = nextNode.Attributes;
      if (thisXml.Count != 0)
      {
        XmlAttribute activeNode = (XmlAttribute)thisXml.GetNamedItem("active");
        string activate = activeNode == null ? "1" : activeNode.Value;
        string hiddenElement = thisXml["hiddenElement"].Value;

        thisLevel = Convert.ToInt32(thisXml["level"].Value);

        activeNode = (XmlAttribute)thisXml.GetNamedItem("imageId");
        // imageId is optional. -1 stands for no image, and a present value must parse as an int.
        imageId = activeNode == null ? -1 : Convert.ToInt32(activeNode.Value);

        name = thisXml["displayName"].Value;
        // For the first node, a displayName or groupName of "Custom Views" marks a custom view. A
        // custom view is added to the toolbar even when it is inactive or hidden.
        isCustomView = string.
        CompareOrdinal("Custom Views", name) == 0 ||
        string.
                 CompareOrdinal(thisXml["groupName"].Value, "Custom Views") == 0;
        indexKey = thisXml["ind"].Value;

        if (firstChild != null)
        {
          if (nextXml.Count != 0)
          {
            if (thisLevel < Convert.ToInt32(nextXml["level"].Value))
              childLevel = true;
          }
        }

        // A node named Custom Views always becomes a popup, even when no deeper node follows it.
        if (string.CompareOrdinal("Custom Views", name) == 0)
          childLevel = true;

        if (childLevel)
        {

          newTool = new PopupMenuTool(indexKey);
          (newTool as PopupMenuTool).DropDownArrowStyle = DropDownArrowStyle.Embedded;

          mainGuid = thisXml["mainGUID"].Value;

          // A popup whose mainGUID equals this fixed value is marked as the first tool of its
          // group on the parent menu.
          if (string.CompareOrdinal(mainGuid, "Namee4c690f83e2741f5858f85ae924a30ad") == 0)
            newTool.InstanceProps.IsFirstInGroup = true;
        }
        else
        {
          synchronPath = thisXml["synchronizationPath"].Value;
          newTool = new ButtonTool(indexKey);
          newTool.Tag = synchronPath;
        }

        newTool.Tag = new NavigationElement(node, null);

        string mayWe = thisXml["executeElementInd"].Value.Trim();
        if (mayWe.Length == 0 ||
          mayWe == "000" ||
          !CheckByNavigationMode(thisXml, false, false))
        {
          Appearance appear = new Appearance();
          appear.ForeColor = Color.Gray;
          newTool.SharedProps.AppearancesSmall.Appearance = appear;
        }

        // The image is set on both the small and the large appearance sets. ImageOnlyOnToolbars
        // then shows just the icon wherever the tool sits on a toolbar.
        if (imageId != -1)
        {
          newTool.SharedProps.AppearancesSmall.
                    Appearance.Image = imageId;
          newTool.SharedProps.AppearancesSmall.
                    AppearanceOnToolbar.Image = imageId;

          newTool.SharedProps.AppearancesLarge.
                    Appearance.Image = imageId;
          newTool.SharedProps.AppearancesLarge.
                    AppearanceOnToolbar.Image = imageId;

          newTool.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
        }

        // Ampersands are doubled so that a caption shows a literal & instead of marking a
        // mnemonic. The tool is registered in the manager before the root popup adds it by key,
        // because AddTool looks the key up there.
        if ((activate == "1" && hiddenElement == "0") || isCustomView)
        {
          name = name.Replace("&", "&&");
          mainToolBar.Tools.Add(newTool);

          // In this first-node branch, level-0 tools get a tooltip but no caption. Deeper tools
          // get both.
          if (thisLevel != 0)
          {
            mainToolBar.Tools[indexKey].SharedProps.Caption = name;
          }

          newTool.SharedProps.ToolTipText = name;
          mainToolBar.Tools[indexKey].
            SharedProps.ToolTipText = name;

          root.Tools.AddTool(indexKey);
        }
      }

      // Same-level nodes repeat the first-node steps, except that the custom view rule does not
      // apply and the caption is always set. Deeper nodes recurse into the popup made for the
      // previous node, and a shallower node stops this level.
      while (firstChild != null)
      {
        childLevel = false;
        nextXml = firstChild.Attributes;
        if (nextXml.Count == 0)
          break;

        nextLevel =
                Convert.ToInt32(nextXml["level"].Value);
        if (nextLevel == thisLevel)
        {
          nextNode = firstChild;
          firstChild = nextNode.NextSibling;
          if (firstChild != null)
            nextXml = firstChild.Attributes;

          thisXml = nextNode.Attributes;
          if (thisXml.Count != 0)
          {
            XmlAttribute activeNode = (XmlAttribute)thisXml.GetNamedItem("active");
            string activate = activeNode == null ? "1" : activeNode.Value;
            string hiddenElement = thisXml["hiddenElement"].Value;

            thisLevel = Convert.ToInt32(thisXml["level"].Value);

            name = thisXml["displayName"].Value;
            indexKey = thisXml["ind"].Value;

            activeNode = (XmlAttribute)thisXml.GetNamedItem("imageId");
            imageId = activeNode == null ? -1 : Convert.ToInt32(activeNode.Value);

            if (firstChild != null)
            {
              if (nextXml.Count != 0)
              {
                if (thisLevel < Convert.ToInt32(nextXml["level"].Value))
                  childLevel = true;
              }
            }

            if (childLevel)
            {
              newTool = new PopupMenuTool(indexKey);
              (newTool as PopupMenuTool).DropDownArrowStyle = DropDownArrowStyle.Embedded;

              mainGuid = thisXml["mainGUID"].Value;

              if (string.CompareOrdinal(mainGuid, "Namee4c690f83e2741f5858f85ae924a30ad") == 0)
                newTool.InstanceProps.IsFirstInGroup = true;
            }
            else
            {
              synchronPath = thisXml["synchronizationPath"].Value;
              mainGuid = thisXml["mainGUID"].Value;
              newTool = new ButtonTool(indexKey);
              newTool.Tag = synchronPath;
            }

            if (imageId != -1)
            {
              newTool.SharedProps.AppearancesSmall.Appearance.Image = imageId;
              newTool.SharedProps.AppearancesSmall.AppearanceOnToolbar.Image = imageId;

              newTool.SharedProps.AppearancesLarge.Appearance.Image = imageId;
              newTool.SharedProps.AppearancesLarge.AppearanceOnToolbar.Image = imageId;

              newTool.InstanceProps.DisplayStyle = ToolDisplayStyle.ImageOnlyOnToolbars;
            }

            string mayWe = thisXml["executeElementInd"].Value.Trim();
            if (mayWe.Length == 0 ||
              mayWe == "000" ||
              !CheckByNavigationMode(thisXml, false, false))
            {
              Appearance appear = new Appearance();
              appear.ForeColor = Color.Gray;
              newTool.SharedProps.AppearancesSmall.Appearance = appear;
            }

            if (activate == "1" && hiddenElement == "0")
            {
              name = name.Replace("&", "&&");
              mainToolBar.Tools.Add(newTool);
              mainToolBar.Tools[indexKey].SharedProps.Caption = name;

              newTool.SharedProps.ToolTipText = name;
              mainToolBar.Tools[indexKey].SharedProps.ToolTipText = name;

              root.Tools.AddTool(indexKey);
            }
          }
        }
        else
        {
          if (nextLevel > thisLevel)
          {
            // The cast relies on the previous node having become a popup. That holds because the
            // previous node's lookahead was this same deeper node.
            firstChild = CreateToolBarLevel(mainToolBar, ((PopupMenuTool)newTool), firstChild);
          }
          else
            break;
        }
      }

      return firstChild;
    }

    #region Menu

    public static void StripMenuItem_Clicked
            (object sender, EventArgs e)
    {
    }

    /// <summary>
    /// Builds a new More menu item on every call and fills it from navigationDoc through
    /// CreateMenuLevel. It uses the same level walk as the toolbar: a node followed by a deeper
    /// node becomes a submenu, and the rest become clickable leaves.
    /// </summary>
    public ToolStripMenuItem GetMoreSubMenu()
    {
      ToolStripMenuItem menuItem36 = null;
      if (menuItem36 == null)
      {
        menuItem36 = new ToolStripMenuItem();
        menuItem36.Name = "MoreStripMenuItem";
        menuItem36.Size = new System.Drawing.Size(147, 22);
        menuItem36.Text = "More";

        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());
        XmlNode node = doc.FirstChild;

        node = node.FirstChild;
        while (node != null)
        {
          node = CreateMenuLevel(menuItem36, node);
        }
        menuItem36.Visible = true;
      }

      return menuItem36;
    }


    /// <summary>
    /// Works like CreateToolBarLevel but builds ToolStripMenuItem entries. Leaves get their ind in
    /// Tag and the StripMenuItem_Clicked handler. Items whose executeElementInd is empty or "000"
    /// are disabled rather than grayed. Only active, non-hidden items are added to root, and deeper
    /// runs go into the previous item's DropDownItems by recursion.
    /// </summary>
    private XmlNode CreateMenuLevel(ToolStripMenuItem root, XmlNode node)
    {
      int nextLevel = 0;
      int thisLevel = 0;
      string name = null;
      string indexKey = null;
      string synchronPath = null;
      bool childLevel = false;
      ToolStripMenuItem newTool = null;
      XmlNode nextNode = node;
      XmlAttributeCollection thisXml = null;
      XmlAttributeCollection nextXml = null;

      XmlNode firstChild = nextNode.NextSibling;
      if (firstChild != null)
        nextXml = firstChild.Attributes;

      thisXml = nextNode.Attributes;
      if (thisXml.Count != 0)
      {
        XmlAttribute activeNode = (XmlAttribute)thisXml.GetNamedItem("active");
        string activate = activeNode == null ? "1" : activeNode.Value;
        string hiddenElement = thisXml["hiddenElement"].Value;

        thisLevel = Convert.ToInt32(thisXml["level"].Value);
        name = thisXml["displayName"].Value;
        // When the first node of a level is named Custom Views, it is treated as hidden. It is
        // never added to root, so the items built beneath it stay out of the menu as well.
        if (string.CompareOrdinal("Custom Views", name) == 0)
          hiddenElement = "1";
        indexKey = thisXml["ind"].Value;

        if (firstChild != null)
        {
          if (nextXml.Count != 0)
          {
            if (thisLevel < Convert.ToInt32(nextXml["level"].Value))
              childLevel = true;
          }
        }

        if (childLevel)
        {
          newTool = new ToolStripMenuItem(name);
        }
        else
        {
          synchronPath = thisXml["synchronizationPath"].Value;
          newTool = new ToolStripMenuItem(name);
          newTool.Tag = indexKey;
          newTool.Click += new System.EventHandler(StripMenuItem_Clicked);
        }

        string mayWe = thisXml["executeElementInd"].Value.Trim();
        if (mayWe.Length == 0 ||
          mayWe == "000" ||
          !CheckByNavigationMode(thisXml, false, false))
        {
          newTool.Enabled = false;
        }

        if (activate == "1" && hiddenElement == "0")
        {
          root.DropDownItems.Add(newTool);
        }
      }

      while (firstChild != null)
      {
        childLevel = false;
        nextXml = firstChild.Attributes;
        if (nextXml.Count == 0)
          break;

        nextLevel =
                Convert.ToInt32(nextXml["level"].Value);
        if (nextLevel == thisLevel)
        {
          nextNode = firstChild;
          firstChild = nextNode.NextSibling;
          if (firstChild != null)
            nextXml = firstChild.Attributes;

          thisXml = nextNode.Attributes;
          if (thisXml.Count != 0)
          {
            XmlAttribute activeNode = (XmlAttribute)thisXml.GetNamedItem("active");
            string activate = activeNode == null ? "1" : activeNode.Value;
            string hiddenElement = thisXml["hiddenElement"].Value;

            thisLevel = Convert.ToInt32(thisXml["level"].Value);

            name = thisXml["displayName"].Value;
            indexKey = thisXml["ind"].Value;

            if (firstChild != null)
            {
              if (nextXml.Count != 0)
              {
                if (thisLevel < Convert.ToInt32(nextXml["level"].Value))
                  childLevel = true;
              }
            }

            if (childLevel)
            {
              newTool = new ToolStripMenuItem(name);
            }
            else
            {
              synchronPath = thisXml["synchronizationPath"].Value;
              newTool = new ToolStripMenuItem(name);
              newTool.Tag = indexKey;
              newTool.Click += new System.EventHandler(StripMenuItem_Clicked);
            }

            string mayWe = thisXml["executeElementInd"].Value.Trim();
            if (mayWe.Length == 0 ||
              mayWe == "000" ||
              !CheckByNavigationMode(thisXml, false, false))
            {
              newTool.Enabled = false;
            }

            if (activate == "1" && hiddenElement == "0")
            {
              root.DropDownItems.Add(newTool);
            }
          }
        }
        else
        {
          if (nextLevel > thisLevel)
          {
            // The recursion receives newTool, the item made for the previous node, as the parent
            // of the deeper run.
            firstChild = CreateMenuLevel(newTool, firstChild);
          }
          else
            break;
        }
      }

      return firstChild;
    }
    #endregion Menu

    #endregion CreateToolBarMenu

    #region CreateMapNavigation

    /// <summary>
    /// Works like CreateSideNavigation, but its groups come from CreateSideGroupMap, which takes no
    /// designer flags. Only the left bar is cleared.
    /// </summary>
    public void CreateMapNavigation(
            UltraExplorerBar leftNavigator,
            UltraExplorerBar rightNavigator,
            bool all, bool isOptions)
    {
      if (navigationDoc != null)
      {
        leftNavigator.Groups.Clear();
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());

        XmlNode node = doc.FirstChild;

        node = node.FirstChild;
        while (node != null)
        {
          if (rightNavigator != null && node != null)
            node = CreateSideGroupMap(leftNavigator.Groups,
              rightNavigator.Groups, node, all, isOptions);
          else
            node = CreateSideGroupMap(leftNavigator.Groups,
                     null, node, all, isOptions);
        }
      }
    }

    /// <summary>
    /// Creates a group for node and walks the siblings like CreateSideGroup, with these
    /// differences. Only active decides whether the group is added. The header turns gray when
    /// executeElementInd is empty or "000". The tree has no root node, so children go straight into
    /// currentTree.Nodes. Same-level siblings alternate sides whenever rgroups exists, custom view
    /// or not.
    /// </summary>
    private XmlNode CreateSideGroupMap
              (UltraExplorerBarGroupsCollection lgroups,
              UltraExplorerBarGroupsCollection rgroups,
              XmlNode node, bool all, bool isOptions)
    {
      int currentLevel = -1;
      int childLevel = -1;
      string indexKey = null;
      string activeStr = null;
      string name = null;
      string senseGroup = null;
      UltraExplorerBarGroup currentExplorerBarGroup = null;
      UltraTree currentTree = null;
      Appearance appear = null;

      XmlAttributeCollection xac =
              node.Attributes;
      if (xac.Count != 0)
      {
        XmlAttribute activeXA = (XmlAttribute)
            xac.GetNamedItem("active");
        activeStr = activeXA == null ? "1" : activeXA.Value;
        currentLevel =
                Convert.ToInt32(xac["level"].Value);
        name = xac["displayName"].Value;
        indexKey = xac["ind"].Value;

        currentExplorerBarGroup = new
        UltraExplorerBarGroup(indexKey);
        currentExplorerBarGroup.Tag =
         new NavigationElement(node, null);
        currentExplorerBarGroup.Text = name;
        currentExplorerBarGroup.Settings.Style = GroupStyle.ControlContainer;
        senseGroup = xac["executeElementInd"]
                                .Value.Trim();

        if (senseGroup.Length == 0 ||
          senseGroup == "000")
        {
          appear = new Appearance();
          appear.ForeColor = Color.Gray;
          currentExplorerBarGroup.Settings.AppearancesSmall.HeaderAppearance = appear;
        }
        currentTree = new UltraTree();

        // An inactive group is still given a tree and its children, but it is never added to a
        // collection.
        if (activeStr == "1")
          lgroups.Add(currentExplorerBarGroup);

        currentExplorerBarGroup.Container.Controls.
            Add(currentTree);
        currentTree.Dock = DockStyle.Fill;
        currentTree.FullRowSelect = true;
        currentTree.HideSelection = false;
        currentTree.ShowRootLines = false;
        currentTree.Override.NodeStyle = NodeStyle.OutlookExpress;
        currentTree.Override.ShowExpansionIndicator =
             ShowExpansionIndicator.Never;

      }
      XmlNode nextNode = node.NextSibling;

      while (nextNode != null)
      {
        xac = nextNode.Attributes;
        if (xac.Count == 0)
          break;
        childLevel = Convert.ToInt32(xac["level"].Value);

        if (childLevel == currentLevel)
        {
          if (rgroups != null)
            nextNode = CreateSideGroupMap(rgroups, lgroups, nextNode, all,
                        isOptions);
          else
            nextNode = CreateSideGroupMap(lgroups, rgroups, nextNode, all, isOptions);
        }
        else if (childLevel > currentLevel)
        {
          // FillTree is called with both designer flags off, so hiddenElement is honored for these
          // nodes.
          nextNode = FillTree(currentTree.Nodes, nextNode, all, false, false, false);
        }
        else
          nextNode = null;
      }
      if (currentTree != null)
        currentTree.ExpandAll();

      if (all)
      {
        lgroups.CollapseAll();
        if (rgroups != null)
          rgroups.CollapseAll();
      }
      return nextNode;
    }

    /// <summary>
    /// A simpler form of FillTree. A node is shown when active is "1" (a missing attribute counts
    /// as "1") and displayInSideNavigation is "1" or all is set; hiddenElement, gray styling and
    /// Tag are not applied. Deeper runs go under the latest shown sibling, and are skipped one node
    /// at a time when that sibling was not shown.
    /// </summary>
    private XmlNode FillTreeMap(TreeNodesCollection treeNodes, XmlNode node,
                bool all, bool isOptions)
    {
      int childLevel = 0;
      int thisLevel = 0;
      string activeStr = null;
      string name = null;
      string indexKey = null;
      UltraTreeNode newTop = null;
      bool allowToShow = false;

      XmlAttributeCollection xac =
              node.Attributes;
      if (xac.Count != 0)
      {

        thisLevel =
                Convert.ToInt32(xac["level"].Value);

        XmlAttribute activeXA = (XmlAttribute)
                    xac.GetNamedItem("active");
        activeStr = activeXA == null ? "1" : activeXA.Value;
        allowToShow = activeStr == "1" &&
            (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);
        if (allowToShow)
        {
          name = xac["displayName"].Value;
          indexKey = xac["ind"].Value;
          newTop = new UltraTreeNode(indexKey, name);

          treeNodes.Add(newTop);

        }
      }

      XmlNode nextNode = node.NextSibling;

      if (!allowToShow)
        return nextNode;

      while (nextNode != null)
      {
        xac = nextNode.Attributes;
        if (xac.Count == 0)
          break;
        childLevel = Convert.ToInt32(xac["level"].Value);

        if (childLevel == thisLevel)
        {
          XmlAttribute activeXA = (XmlAttribute)
           xac.GetNamedItem("active");
          activeStr = activeXA == null ? "1" : activeXA.Value;
          allowToShow = activeStr == "1" &&
              (xac["displayInSideNavigation"].Value.Trim() == "1" ? true : all);
          if (allowToShow)
          {
            name = xac["displayName"].Value;
            indexKey = xac["ind"].Value;
            newTop = new UltraTreeNode(indexKey, name);

            treeNodes.Add(newTop);

          }
          nextNode = nextNode.NextSibling;
        }
        else
        {
          if (childLevel > thisLevel)
          {
            if (allowToShow)
              nextNode = FillTreeMap(newTop.Nodes, nextNode, all, isOptions);
            else
              nextNode = nextNode.NextSibling;

          }
          else
            break;
        }
      }

      return nextNode;
    }
    #endregion CreateMapNavigation
    #region CreateCustomNavigtion

    /// <summary>
    /// Builds a numbered tree from a description DataSet passed by the caller instead of
    /// navigationDoc, with custom navigation on, so every node is also styled by CorrectNode.
    /// lastIndex is reset to -1, and on return it holds the number of the last node built.
    /// </summary>
    public void CreateCustomNavigationTree(DataSet navigationDescription, UltraTree mainTree
      , ref int lastIndex)
    {
      lastIndex = -1;
      if (navigationDescription != null)
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDescription.GetXml());
        XmlNode node = doc.FirstChild;
        node = node.FirstChild;

        while (node != null)
        {
          node = CreateLevel(mainTree.Nodes, null, node
         , ref lastIndex, true);
        }
      }
    }
    #endregion
    #region CreateTree

    /// <summary>
    /// Same as CreateCustomNavigationTree, but it reads navigationDoc and skips CorrectNode, so the
    /// nodes get no checkboxes.
    /// </summary>
    public void CreateNavigationTree(UltraTree mainTree, ref int lastIndex)
    {
      lastIndex = -1;
      if (navigationDoc != null)
      {
        XmlDocument doc = new XmlDocument();
        doc.LoadXml(navigationDoc.GetXml());
        XmlNode node = doc.FirstChild;
        node = node.FirstChild;

        while (node != null)
        {
          node = CreateLevel(mainTree.Nodes, null, node
         , ref lastIndex, false);
        }
      }
    }

    /// <summary>
    /// Numbers each built node by incrementing lastIndex and formatting it with "00#", so 5 becomes
    /// "005" and 12 becomes "012". Each NavigationElement gets that key as its Index and a
    /// SynchronizationPath of its ancestors' keys joined by '#'. For example, a top node numbered 3
    /// has "003" and its child numbered 4 has "003#004". The method returns the first node at a
    /// shallower level, or null.
    /// </summary>
    private XmlNode CreateLevel(TreeNodesCollection treeNodes,
                 UltraTreeNode root, XmlNode node, ref int lastIndex, bool customNavigation)
    {
      NavigationElement newElem = null;
      int nextLevel = 0;
      int thisLevel = -1;
      string name = null;
      string indexKey = null;
      bool childLevel = false;
      UltraTreeNode newTool = null;
      UltraTreeNode childItem = null;
      XmlNode nextNode = node;
      XmlAttributeCollection thisXml = null;
      XmlAttributeCollection nextXml = null;

      XmlNode firstChild = nextNode.NextSibling;
      if (firstChild != null)
        nextXml = firstChild.Attributes;

      thisXml = nextNode.Attributes;
      // A node with no following sibling is not built by this branch, because nextXml is then null
      // and thisLevel stays -1.
      if (thisXml.Count != 0 && nextXml != null)
      {
        thisLevel = Convert.ToInt32(thisXml["level"].Value);
        nextLevel = Convert.ToInt32(nextXml["level"].Value);

        name = thisXml["displayName"].Value;
        lastIndex = lastIndex + 1;
        indexKey = lastIndex.ToString("00#");

        if (firstChild != null)
        {
          nextLevel = Convert.ToInt32(nextXml["level"].Value);
          // A node becomes a container when the next node is deeper, or when both are level 0. So
          // level-0 nodes are containers even without children.
          if (thisLevel < nextLevel ||
            (thisLevel == 0 && nextLevel == 0))
            childLevel = true;
        }

        newElem = new NavigationElement(node, null);
        newElem.Index = indexKey;

        if (childLevel)
        {
          newTool = new UltraTreeNode(indexKey, name);

          // Tag, the value of which we will use to create Toolbars and threes 
          if (thisLevel == 0)
          {
            // Level-0 nodes are shown bold and start expanded.
            newTool.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
            newTool.Expanded = true;
          }

          newTool.Tag = newElem;
          newElem.hostNode = newTool;

          if (root != null)
          {
            root.Nodes.Add(newTool);
            newElem.SynchronizationPath =
             string.Format("{0}#{1}",
             ((NavigationElement)root.Tag).SynchronizationPath,
             indexKey);
          }
          else
          {
            treeNodes.Add(newTool);
            // A top-level node's path is just its own key.
            newElem.SynchronizationPath = indexKey;
          }

          // In custom navigation, CorrectNode applies the checkbox and color rules. root is null
          // for top-level nodes.
          if (customNavigation)
            CorrectNode(root, newElem, newTool);

        }
        else
        {
          childItem = new UltraTreeNode(indexKey, name);
          childItem.Tag = newElem;
          newElem.hostNode = childItem;

          // A leaf needs a parent here. Below the top level, root is the enclosing container, and
          // top-level nodes are made containers instead of reaching this branch.
          root.Nodes.Add(childItem);
          if (customNavigation)
            CorrectNode(root, newElem, childItem);

          newElem.SynchronizationPath =
          string.Format("{0}#{1}",
          ((NavigationElement)root.Tag).SynchronizationPath,
          indexKey);
        }
      }

      while (firstChild != null)
      {
        childLevel = false;
        nextXml = firstChild.Attributes;
        if (nextXml.Count == 0)
          break;

        nextLevel = Convert.ToInt32(nextXml["level"].Value);
        if (nextLevel == thisLevel)
        {
          nextNode = firstChild;
          firstChild = nextNode.NextSibling;
          if (firstChild != null)
            nextXml = firstChild.Attributes;

          thisXml = nextNode.Attributes;
          if (thisXml.Count != 0)
          {
            thisLevel = Convert.ToInt32(thisXml["level"].Value);

            name = thisXml["displayName"].Value;
            lastIndex = lastIndex + 1;
            indexKey = lastIndex.ToString("00#");

            if (firstChild != null)
            {
              if (nextXml.Count != 0)
              {
                if (thisLevel < Convert.ToInt32(nextXml["level"].Value))
                  childLevel = true;
              }
            }
            // With no parent, every sibling is made a container, so it goes into treeNodes instead
            // of a parent's Nodes.
            if (root == null)
              childLevel = true;

            newElem = new NavigationElement(nextNode, null);
            newElem.Index = indexKey;

            if (childLevel)
            {
              newTool = new UltraTreeNode(indexKey, name);

              // Tag, the value of which we will use to create Toolbars and threes 
              if (thisLevel == 0)
              {
                newTool.Override.NodeAppearance.FontData.Bold = DefaultableBoolean.True;
                newTool.Expanded = true;
              }

              newTool.Tag = newElem;
              newElem.hostNode = newTool;

              if (root != null)
              {
                root.Nodes.Add(newTool);
                newElem.SynchronizationPath =
                 string.Format("{0}#{1}",
                 ((NavigationElement)root.Tag).SynchronizationPath,
                 indexKey);
              }
              else
              {
                treeNodes.Add(newTool);
                newElem.SynchronizationPath = indexKey;
              }

              if (customNavigation)
                CorrectNode(root, newElem, newTool);
            }
            else
            {

              childItem = new UltraTreeNode(indexKey, name);
              childItem.Tag = newElem;
              newElem.hostNode = childItem;

              root.Nodes.Add(childItem);
              if (customNavigation)
                CorrectNode(root, newElem, childItem);

              newElem.SynchronizationPath =
              string.Format("{0}#{1}",
              ((NavigationElement)root.Tag).SynchronizationPath,
              indexKey);
            }
          }
        }
        else
        {
          if (nextLevel > thisLevel)
          {
            // Deeper runs recurse with newTool, the container created for the previous node, as
            // root. treeNodes is passed on unchanged.
            firstChild =
              CreateLevel(treeNodes, newTool, firstChild, ref lastIndex,
                customNavigation);
          }
          else
            break;
        }
      }
      // Each parent is expanded once its children have been placed.
      if (root != null)
        root.Expanded = true;

      return firstChild;
    }

    private static void CorrectNode(UltraTreeNode root, NavigationElement element,
        UltraTreeNode item)
    {
      if (element != null)
      {
        NavigationElement ne = null;
        // The item becomes a checkbox that starts unchecked, and it turns gray when its element is
        // not executable.
        item.Override.NodeStyle = NodeStyle.CheckBox;
        item.CheckedState = System.Windows.Forms.CheckState.Unchecked;
        if (element.Executable == false)
        {
          item.Override.NodeAppearance.ForeColor = Color.Gray;
        }
        if (root != null)
          ne = root.Tag as NavigationElement;
        // An active element checks its item and also marks the parent element active and checks
        // the parent node, so one active child is enough to check its parent.
        if (element.Active)
        {
          item.CheckedState = System.Windows.Forms.CheckState.Checked;
          if (ne != null && root != null)
          {
            ne.Active = true;
            root.CheckedState = System.Windows.Forms.CheckState.Checked;
          }
        }
        else
        {
          item.CheckedState = System.Windows.Forms.CheckState.Unchecked;
        }
        // When the element is an executable local default page and the parent's ExecuteElementInd
        // is not "999", the parent takes this element's ExecuteElementInd. The item then shows
        // green, and pink when selected.
        if (element.LocalDefaultPage)
        {
          if (ne != null)
          {
            if (ne.ExecuteElementInd != "999")
            {
              if (element.Executable == true)
              {
                ne.ExecuteElementInd = element.ExecuteElementInd;
                item.Override.NodeAppearance.ForeColor = Color.Green;
                item.Override.SelectedNodeAppearance.ForeColor = Color.Pink;
              }
            }
          }
        }
      }
    }

    #endregion CreateTree
    #endregion
    #endregion
  }
}
