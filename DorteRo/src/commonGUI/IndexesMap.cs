/*
 * Shows a picker window with two explorer bars whose groups each hold a tree of index rows, and
 * returns DialogResult.OK with the chosen row's Ticker in key. Init must run once the bars hold
 * their groups, because it hooks hover, click and double-click handlers onto each group's tree.
 * Clicks, double-clicks and the search box all pass through GetKey, which reads the node's DataRow
 * tag, stores the ticker and enables OK. Search results are kept in rowsFind, and Next and
 * Previous move currentIndex through them, with SelectRow opening the matching group and node.
 * Escape and the Close button close the form without setting OK.
 */
using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.InternalTools.Navigation;

namespace DorteRo.commonGUI
{
    public class IndexesMap : Form
    {
        public Panel topPanel;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaLeft;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaRight;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaTop;
        private Infragistics.Win.UltraWinDock.UnpinnedTabArea _IndexesMapUnpinnedTabAreaBottom;
        private Infragistics.Win.UltraWinDock.AutoHideControl _IndexesMapAutoHideControl;
        public Infragistics.Win.UltraWinDock.UltraDockManager icaMapUltraDockManager;
        private Button closeButton;
        /// <summary>
        /// Reset to null on every mouse move and click, then refilled with the node under the
        /// pointer, if any.
        /// </summary>
        public UltraTreeNode nodeUnderMouse;
        /// <summary>
        /// The last hovered node, kept so the tooltip is only rewritten when the pointer reaches a
        /// different node.
        /// </summary>
        public UltraTreeNode previousNodeUnderMouse;
        public NavigationElement element;
        public UltraExplorerBar leftUltraExplorerBar;
        public UltraExplorerBar rightUltraExplorerBar;
        private Button buttonGo;
        private System.ComponentModel.IContainer components;
        private ToolTip toolTipIndexes;
        private Button buttonNext;
        private Button buttonPrev;
        private Label label1;
        private TextBox textBoxSearch;
        /// <summary>
        /// Ticker of the last row GetKey resolved; stays null until one is found, and
        /// buttonGo_Click refuses to return OK while it is null.
        /// </summary>
        public string key;
        /// <summary>
        /// Position in rowsFind of the shown match; -1 while no search results are held.
        /// </summary>
        private int currentIndex = -1;
        /// <summary>
        /// Matches of the current search text, ordered by ID; null when the box is empty.
        /// </summary>
        private DataRow[] rowsFind;

        public IndexesMap()
        {
            InitializeComponent();
    
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(IndexesMap));
            this.topPanel = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.rightUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.leftUltraExplorerBar = new Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar();
            this.icaMapUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._IndexesMapUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._IndexesMapAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.toolTipIndexes = new System.Windows.Forms.ToolTip(this.components);
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topPanel.AutoScroll = true;
            this.topPanel.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topPanel.Controls.Add(this.buttonNext);
            this.topPanel.Controls.Add(this.buttonPrev);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.textBoxSearch);
            this.topPanel.Controls.Add(this.buttonGo);
            this.topPanel.Controls.Add(this.rightUltraExplorerBar);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.leftUltraExplorerBar);
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(760, 746);
            this.topPanel.TabIndex = 2;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonNext.Enabled = false;
            this.buttonNext.Location = new System.Drawing.Point(442, 698);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 12;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Enabled = false;
            this.buttonPrev.Location = new System.Drawing.Point(367, 698);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonPrev.TabIndex = 11;
            this.buttonPrev.Text = "Previous";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(8, 701);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(44, 13);
            this.label1.TabIndex = 10;
            this.label1.Text = "Search:";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSearch.Location = new System.Drawing.Point(69, 699);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(294, 20);
            this.textBoxSearch.TabIndex = 9;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.buttonGo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGo.Enabled = false;
            this.buttonGo.Location = new System.Drawing.Point(592, 699);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 22);
            this.buttonGo.TabIndex = 4;
            this.buttonGo.Text = "OK";
            this.buttonGo.UseVisualStyleBackColor = false;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // rightUltraExplorerBar
            // 
            this.rightUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.rightUltraExplorerBar.Location = new System.Drawing.Point(374, 8);
            this.rightUltraExplorerBar.Name = "rightUltraExplorerBar";
            this.rightUltraExplorerBar.NavigationOverflowButtonAreaVisible = false;
            this.rightUltraExplorerBar.Size = new System.Drawing.Size(368, 660);
            this.rightUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.VisualStudio2005Toolbox;
            this.rightUltraExplorerBar.TabIndex = 3;
            this.rightUltraExplorerBar.Tag = "ICAMAP";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.closeButton.Location = new System.Drawing.Point(667, 699);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 22);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // leftUltraExplorerBar
            // 
            this.leftUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.leftUltraExplorerBar.Location = new System.Drawing.Point(8, 8);
            this.leftUltraExplorerBar.Name = "leftUltraExplorerBar";
            this.leftUltraExplorerBar.NavigationOverflowButtonAreaVisible = false;
            this.leftUltraExplorerBar.Size = new System.Drawing.Size(355, 660);
            this.leftUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.VisualStudio2005Toolbox;
            this.leftUltraExplorerBar.TabIndex = 0;
            this.leftUltraExplorerBar.Tag = "ICAMAP";
            // 
            // icaMapUltraDockManager
            // 
            this.icaMapUltraDockManager.HostControl = this;
            this._IndexesMapUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._IndexesMapUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IndexesMapUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapUnpinnedTabAreaLeft.Name = "_IndexesMapUnpinnedTabAreaLeft";
            this._IndexesMapUnpinnedTabAreaLeft.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 746);
            this._IndexesMapUnpinnedTabAreaLeft.TabIndex = 3;
            this._IndexesMapUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._IndexesMapUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IndexesMapUnpinnedTabAreaRight.Location = new System.Drawing.Point(760, 0);
            this._IndexesMapUnpinnedTabAreaRight.Name = "_IndexesMapUnpinnedTabAreaRight";
            this._IndexesMapUnpinnedTabAreaRight.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 746);
            this._IndexesMapUnpinnedTabAreaRight.TabIndex = 4;
            this._IndexesMapUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._IndexesMapUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IndexesMapUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapUnpinnedTabAreaTop.Name = "_IndexesMapUnpinnedTabAreaTop";
            this._IndexesMapUnpinnedTabAreaTop.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaTop.Size = new System.Drawing.Size(760, 0);
            this._IndexesMapUnpinnedTabAreaTop.TabIndex = 5;
            this._IndexesMapUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._IndexesMapUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IndexesMapUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 746);
            this._IndexesMapUnpinnedTabAreaBottom.Name = "_IndexesMapUnpinnedTabAreaBottom";
            this._IndexesMapUnpinnedTabAreaBottom.Owner = this.icaMapUltraDockManager;
            this._IndexesMapUnpinnedTabAreaBottom.Size = new System.Drawing.Size(760, 0);
            this._IndexesMapUnpinnedTabAreaBottom.TabIndex = 6;
            this._IndexesMapAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this._IndexesMapAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._IndexesMapAutoHideControl.Name = "_IndexesMapAutoHideControl";
            this._IndexesMapAutoHideControl.Owner = this.icaMapUltraDockManager;
            this._IndexesMapAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._IndexesMapAutoHideControl.TabIndex = 7;
            // 
            // IndexesMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 746);
            this.Controls.Add(this._IndexesMapAutoHideControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaTop);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaBottom);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaLeft);
            this.Controls.Add(this._IndexesMapUnpinnedTabAreaRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(776, 850);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(776, 550);
            this.Name = "IndexesMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
            this.Text = "    ZRS  Indices Explorer";
            this.Load += new System.EventHandler(this.IndexesMap_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.IndexesMap_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).EndInit();
            this.ResumeLayout(false);
        }

        /// <summary>
        /// Call once after the groups exist; calling it again attaches every handler a second time.
        /// </summary>
        public void Init()
        {
            AddToNavigatorEvent(leftUltraExplorerBar);
            AddToNavigatorEvent(rightUltraExplorerBar);
        }
        public void closeButton_Click(object sender, EventArgs e)
        {
            Close();
        }
        private void AddToNavigatorEvent(UltraExplorerBar navigator)
        {
            for (int i = 0; i < navigator.Groups.Count; i++)
            {
                // Direct cast, so a group whose first control is not an UltraTree throws
                // InvalidCastException here, unlike the as-casts used elsewhere.
                UltraTree tree = (UltraTree)navigator.Groups[i].Container.Controls[0];
                tree.MouseMove += new MouseEventHandler(commonUultraTree_MouseMove);
                tree.Click += new EventHandler(commonUltraTree_Click);
                tree.DoubleClick += new EventHandler(common_DoubleClick);
            }
        }
        /// <summary>
        /// With a selection, resolves the key and then acts as the OK button, which still warns if
        /// no DataRow was found; with nothing selected it expands the whole tree instead.
        /// </summary>
        private void common_DoubleClick(object sender, EventArgs e)
        {
            UltraTree tree = sender as UltraTree;
            if (tree != null)
            {
                if (tree.SelectedNodes.Count > 0)
                {
                    GetKey(tree.SelectedNodes[0]);
                    this.buttonGo_Click(sender, e);
                }
                else
                {
                    tree.ExpandAll(ExpandAllType.Always);
                }
            }
        }
        /// <summary>
        /// Updates the tooltip from the Description column of the hovered node's DataRow tag; nodes
        /// without a DataRow tag leave the tooltip unchanged.
        /// </summary>
        private void commonUultraTree_MouseMove(object sender, MouseEventArgs e)
        {
            var tree = sender as UltraTree;
            nodeUnderMouse = null;
            if (tree != null)
            {
                nodeUnderMouse = tree.GetNodeFromPoint(e.X, e.Y);
                if (nodeUnderMouse != null)
                {
                    if (previousNodeUnderMouse == null || !previousNodeUnderMouse.Equals(nodeUnderMouse))
                    {
                        previousNodeUnderMouse = nodeUnderMouse;
                        var row = nodeUnderMouse.Tag as DataRow;
                        if (row != null)
                        {
                            // The cast expects Description to hold a string for every tagged row.
                            string description = (string)row["Description"];
                            if (description.Trim().Length > 0)
                            {
                                // The tooltip is attached to the whole tree, so the text follows
                                // the last described node until another one replaces it.
                                toolTipIndexes.SetToolTip(tree, description);
                            }
                            else
                            {
                                // A blank description removes every tooltip of toolTipIndexes, not
                                // just this tree's.
                                toolTipIndexes.RemoveAll();
                            }
                        }
                    }
                }
            }
        }
        private void commonUltraTree_Click(object sender, EventArgs e)
        {
            var tree = sender as UltraTree;
            if (tree != null)
            {
                if (tree.SelectedNodes.Count > 0)
                {
                    GetKey(tree.SelectedNodes[0]);
                }
            }
            nodeUnderMouse = null;
        }
        /// <summary>
        /// Descends at most two levels through first children to reach a row: a leaf uses its own
        /// tag, a parent uses its first child's, and a grandparent uses its first grandchild's tag
        /// even if that node has children. When no DataRow is found, key and the OK button are left
        /// as they were.
        /// </summary>
        private void GetKey(UltraTreeNode node)
        {
            if (node != null)
            {
                DataRow row = null;
                if (node.Nodes.Count == 0)
                {
                    row = node.Tag as DataRow;
                }
                else
                {
                    node = node.Nodes[0];
                    if (node.Nodes.Count == 0)
                    {
                        row = node.Tag as DataRow;
                    }
                    else
                    {
                        node = node.Nodes[0];
                        row = node.Tag as DataRow;
                    }
                }
                if (row != null)
                {
                    key = (string)row["Ticker"];
                    buttonGo.Enabled = true;
                }
            }
        }

        /// <summary>
        /// Setting DialogResult on a modally shown form closes it, and the caller then reads key.
        /// </summary>
        private void buttonGo_Click(object sender, EventArgs e)
        {
            if (key != null)
            {
                DialogResult = DialogResult.OK;
            }
            else
            {
                MessageBox.Show("Please select an index.", "Indices Explorer", MessageBoxButtons.OK, MessageBoxIcon.Warning);
            }
        }

        /// <summary>
        /// Preselects the Equity group on the left and the Debt group on the right; the Debt tree
        /// gets focus last, so it ends up focused when both groups exist.
        /// </summary>
        private void IndexesMap_Load(object sender, EventArgs e)
        {
            UltraTree tree = null;
            if (leftUltraExplorerBar.Groups.Exists("Equity"))
            {
                leftUltraExplorerBar.Groups["Equity"].Selected = true;
                leftUltraExplorerBar.ActiveGroup = leftUltraExplorerBar.Groups["Equity"];
                if (leftUltraExplorerBar.Groups["Equity"].Container.Controls.Count > 0)
                {
                    tree = leftUltraExplorerBar.Groups["Equity"].Container.Controls[0] as UltraTree;
                }
                if (tree != null)
                {
                    tree.Focus();
                }
            }
            if (rightUltraExplorerBar.Groups.Exists("Debt"))
            {
                rightUltraExplorerBar.Groups["Debt"].Selected = true;
                rightUltraExplorerBar.ActiveGroup = rightUltraExplorerBar.Groups["Debt"];
                if (rightUltraExplorerBar.Groups["Debt"].Container.Controls.Count > 0)
                {
                    tree = rightUltraExplorerBar.Groups["Debt"].Container.Controls[0] as UltraTree;
                }
                if (tree != null)
                {
                    tree.Focus();
                }
            }
        }

        /// <summary>
        /// KeyPreview is on, so Escape reaches the form even while a tree or the text box has
        /// focus.
        /// </summary>
        private void IndexesMap_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        /// <summary>
        /// Each keystroke throws away the previous results and selection and starts the search
        /// again from the first match.
        /// </summary>
        private void textBoxSearch_TextChanged(object sender, EventArgs e)
        {
            ClearAllSelected();
            rowsFind = null;
            currentIndex = -1;
            if (textBoxSearch.Text.Length > 0)
            {
                // Level '0' rows are the group roots and are left out of the results. Single
                // quotes become spaces so the text cannot end the filter literal. For example,
                // "S&P 500" yields Name LIKE ('%S&P 500%'). Text of only spaces trims to empty,
                // giving '%%', which matches every non-root row.
                string query = "Level <> '0' AND Name LIKE ('%" + EscapeLikeValue(textBoxSearch.Text.Trim().Replace("'", " ")) + "%') ";
                // Ascending ID order makes Next walk the rows in table order, which SelectRow
                // relies on to find each match's root.
                rowsFind = DorteRo.commonManagement.CommonFunctions.main.IndexesDescription.Select(query, "ID ASC");
                if (rowsFind.Length > 0)
                {
                    buttonPrev.Enabled = false;
                    if (rowsFind.Length > 1)
                    {
                        buttonNext.Enabled = true;
                    }
                    else
                    {
                        buttonNext.Enabled = false;
                    }
                    currentIndex = 0;
                    SelectRow(currentIndex);
                    return;
                }
            }
            buttonPrev.Enabled = false;
            buttonNext.Enabled = false;
        }

        /// <summary>
        /// Escapes DataColumn expression wildcards by wrapping them in brackets, including the
        /// brackets themselves; "50%" becomes "50[%]".
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            StringBuilder builder = new StringBuilder(value.Length);
            foreach (char ch in value)
            {
                if (ch == '[' || ch == ']' || ch == '*' || ch == '%')
                {
                    builder.Append('[').Append(ch).Append(']');
                }
                else
                {
                    builder.Append(ch);
                }
            }
            return builder.ToString();
        }

        /// <summary>
        /// Also disables OK, so a new selection must pass through GetKey again before it can be
        /// confirmed.
        /// </summary>
        private void ClearAllSelected()
        {
            buttonGo.Enabled = false;
            UltraTree tree = null;
            foreach (UltraExplorerBarGroup group in leftUltraExplorerBar.Groups)
            {
                if (group.Container.Controls.Count > 0)
                {
                    tree = group.Container.Controls[0] as UltraTree;
                    if (tree != null)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }
            foreach (UltraExplorerBarGroup group in rightUltraExplorerBar.Groups)
            {
                if (group.Container.Controls.Count > 0)
                {
                    tree = group.Container.Controls[0] as UltraTree;
                    if (tree != null)
                    {
                        tree.SelectedNodes.Clear();
                    }
                }
            }
        }

        /// <summary>
        /// Finds the match's group as the Level '0' row with the largest ID below the match's ID.
        /// For example, with roots at IDs 1 and 40, a match with ID 57 selects root 40. That root's
        /// Name must equal a group key on either bar, otherwise nothing is selected.
        /// </summary>
        private void SelectRow(int index)
        {
            ClearAllSelected();
            // The ID is inserted as a bare number, so the filter compares numerically.
            string query = "Level = '0' AND ID < " + Convert.ToString(rowsFind[index]["ID"]) + " ";
            string rootName = (string)rowsFind[index]["Name"];

            DataRow[] rowsRoot;
            rowsRoot = DorteRo.commonManagement.CommonFunctions.main.IndexesDescription.Select(query, "ID DESC");
            string root = null;
            if (rowsRoot.Length > 0)
            {
                root = (string)rowsRoot[0]["Name"];
                UltraTree tree = null;
                if (leftUltraExplorerBar.Groups.Exists(root))
                {
                    leftUltraExplorerBar.Groups[root].Selected = true;
                    leftUltraExplorerBar.ActiveGroup = leftUltraExplorerBar.Groups[root];
                    if (leftUltraExplorerBar.Groups[root].Container.Controls.Count > 0)
                    {
                        tree = leftUltraExplorerBar.Groups[root].Container.Controls[0] as UltraTree;
                    }
                }
                else if (rightUltraExplorerBar.Groups.Exists(root))
                {
                    rightUltraExplorerBar.Groups[root].Selected = true;
                    rightUltraExplorerBar.ActiveGroup = rightUltraExplorerBar.Groups[root];
                    if (rightUltraExplorerBar.Groups[root].Container.Controls.Count > 0)
                    {
                        tree = rightUltraExplorerBar.Groups[root].Container.Controls[0] as UltraTree;
                    }
                }
                if (tree != null)
                {
                    tree.SelectedNodes.Clear();
                    // Tree node keys are the row IDs as strings, which is what GetNode looks up.
                    UltraTreeNode nodeRoot = GetNode(tree, Convert.ToString(rowsFind[index]["ID"]));
                    if (nodeRoot != null)
                    {
                        tree.SelectedNodes.AddRange(new UltraTreeNode[] { nodeRoot }, true);
                        tree.ActiveNode = nodeRoot;
                        tree.ActiveNode.BringIntoView();
                        tree.ActiveNode.Selected = true;

                        // Resolves the ticker and re-enables OK, which ClearAllSelected disabled
                        // at the start.
                        GetKey(tree.SelectedNodes[0]);
                    }
                }
            }
        }
        /// <summary>
        /// Searches the top level and then one level below; deeper nodes are not found and null is
        /// returned. The local currentIndex shadows the field, so the search position is not
        /// touched here.
        /// </summary>
        private UltraTreeNode GetNode(UltraTree tree, string key)
        {
            UltraTreeNode result = null;
            int currentIndex = -1;
            currentIndex = tree.Nodes.IndexOf(key);
            if (currentIndex == -1)
            {
                for (int i = 0; i < tree.Nodes.Count; i++)
                {
                    if (tree.Nodes[i].HasNodes)
                    {
                        currentIndex = tree.Nodes[i].Nodes.IndexOf(key);
                        if (currentIndex != -1)
                        {
                            result = tree.Nodes[i].Nodes[currentIndex];
                            break;
                        }
                    }
                }
            }
            else
            {
                result = tree.Nodes[currentIndex];
            }
            return result;
        }

        /// <summary>
        /// Steps forward and keeps the buttons consistent with the new position. For example, with
        /// 3 matches, moving from 1 to 2 disables Next and leaves Previous enabled.
        /// </summary>
        private void buttonNext_Click(object sender, EventArgs e)
        {
            if (rowsFind != null && (currentIndex < rowsFind.Length - 1))
            {
                currentIndex++;
                SelectRow(currentIndex);
                if (currentIndex == (rowsFind.Length - 1))
                {
                    buttonNext.Enabled = false;
                }
                if (rowsFind.Length > 0 && currentIndex > 0)
                {
                    buttonPrev.Enabled = true;
                }
                else
                {
                    buttonPrev.Enabled = false;
                }
            }
        }

        /// <summary>
        /// Mirror of buttonNext_Click: stepping back to 0 disables Previous, and any position below
        /// the last match enables Next.
        /// </summary>
        private void buttonPrev_Click(object sender, EventArgs e)
        {
            if (rowsFind != null && (currentIndex > 0))
            {
                currentIndex--;
                SelectRow(currentIndex);
                if (currentIndex < (rowsFind.Length - 1))
                {
                    buttonNext.Enabled = true;
                }
                else
                {
                    buttonNext.Enabled = false;
                }
                if (rowsFind.Length > 0 && currentIndex > 0)
                {
                    buttonPrev.Enabled = true;
                }
                else
                {
                    buttonPrev.Enabled = false;
                }
            }
        }
    }
}
