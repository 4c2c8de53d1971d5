/*
 * Shows economic overlay entries as trees inside two Outlook-style navigation panes and lets the
 * user pick one, exposing its DorveraTicker in key and nodeKey and setting DialogResult to OK.
 * Init must run after the panes hold their groups, because it attaches the click, double-click and
 * hover handlers to each group's tree. Clicks resolve a node to a leaf row through GetKey, which
 * also enables OK. Typing in the search box filters the shared CommonFunctions.main.EconomicOvl
 * table by DisplayName. Next and Previous then step through the matches with currentIndex, and
 * SelectRow opens whichever pane holds each match's category.
 */
using System;
using System.Windows.Forms;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinExplorerBar;
using DorteRo.InternalTools.Navigation;
using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
	public class EconomicOvlMap : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Button closeButton;
		public UltraExplorerBar leftUltraExplorerBar;
		public UltraExplorerBar rightUltraExplorerBar;
		private Button buttonGo;
		/// <summary>
		/// Set on each mouse move to the node under the pointer, or null over empty space; each
		/// click clears it.
		/// </summary>
		public UltraTreeNode nodeUnderMouse;
		/// <summary>
		/// The last node whose tooltip was handled; it is never reset, so leaving a node and
		/// returning to it does not refresh the tooltip.
		/// </summary>
		public UltraTreeNode previousNodeUnderMouse;
		public NavigationElement element;
		private ToolTip toolTipEconomicOvl;
		/// <summary>
		/// Stays null until GetKey resolves a row; a new search disables OK but does not reset it.
		/// </summary>
		public string key;
		private Button buttonNext;
		private Button buttonPrev;
		private Label label1;
		private TextBox textBoxSearch;
		public Infragistics.Win.UltraWinTree.UltraTreeNode nodeKey;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Panel topPanel;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _EconomicOvlMapUnpinnedTabAreaLeft;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _EconomicOvlMapUnpinnedTabAreaRight;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _EconomicOvlMapUnpinnedTabAreaTop;
		private Infragistics.Win.UltraWinDock.UnpinnedTabArea _EconomicOvlMapUnpinnedTabAreaBottom;
		private Infragistics.Win.UltraWinDock.AutoHideControl _EconomicOvlMapAutoHideControl;
		public Infragistics.Win.UltraWinDock.UltraDockManager icaMapUltraDockManager;
		/// <summary>
		/// Matches from the current search text; null when the text is empty.
		/// </summary>
		System.Data.DataRow[] rowsFind;
		/// <summary>
		/// Position in rowsFind; -1 means no current match.
		/// </summary>
		int currentIndex = -1;

		public EconomicOvlMap()
		{
			InitializeComponent();
		}

		/// <summary>
		/// components holds the tooltip and dock manager, so they are disposed with the form.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// No explorer bar groups are added here, and OK, Next and Previous all start disabled.
		/// </summary>
		private void InitializeComponent()
		{
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(EconomicOvlMap));
            this.topPanel = new System.Windows.Forms.Panel();
            this.buttonNext = new System.Windows.Forms.Button();
            this.buttonPrev = new System.Windows.Forms.Button();
            this.label1 = new System.Windows.Forms.Label();
            this.textBoxSearch = new System.Windows.Forms.TextBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.rightUltraExplorerBar = new UltraExplorerBar();
            this.closeButton = new System.Windows.Forms.Button();
            this.leftUltraExplorerBar = new UltraExplorerBar();
            this.toolTipEconomicOvl = new System.Windows.Forms.ToolTip(this.components);
            this.icaMapUltraDockManager = new Infragistics.Win.UltraWinDock.UltraDockManager(this.components);
            this._EconomicOvlMapUnpinnedTabAreaLeft = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._EconomicOvlMapUnpinnedTabAreaRight = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._EconomicOvlMapUnpinnedTabAreaTop = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._EconomicOvlMapUnpinnedTabAreaBottom = new Infragistics.Win.UltraWinDock.UnpinnedTabArea();
            this._EconomicOvlMapAutoHideControl = new Infragistics.Win.UltraWinDock.AutoHideControl();
            this.topPanel.SuspendLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).BeginInit();
            this.SuspendLayout();
            // 
            // topPanel
            // 
            this.topPanel.Anchor = (((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right);
            this.topPanel.AutoScroll = true;
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(235)), ((System.Byte)(235)), ((System.Byte)(241)));
            this.topPanel.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.topPanel.Controls.Add(this.buttonNext);
            this.topPanel.Controls.Add(this.buttonPrev);
            this.topPanel.Controls.Add(this.label1);
            this.topPanel.Controls.Add(this.textBoxSearch);
            this.topPanel.Controls.Add(this.buttonGo);
            this.topPanel.Controls.Add(this.rightUltraExplorerBar);
            this.topPanel.Controls.Add(this.closeButton);
            this.topPanel.Controls.Add(this.leftUltraExplorerBar);
            this.topPanel.Font = new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.topPanel.Location = new System.Drawing.Point(0, 0);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(760, 734);
            this.topPanel.TabIndex = 2;
            // 
            // buttonNext
            // 
            this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left));
            this.buttonNext.Enabled = false;
            this.buttonNext.Location = new System.Drawing.Point(440, 689);
            this.buttonNext.Name = "buttonNext";
            this.buttonNext.Size = new System.Drawing.Size(75, 23);
            this.buttonNext.TabIndex = 8;
            this.buttonNext.Text = "Next";
            this.buttonNext.UseVisualStyleBackColor = true;
            this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
            // 
            // buttonPrev
            // 
            this.buttonPrev.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonPrev.Enabled = false;
            this.buttonPrev.Location = new System.Drawing.Point(365, 689);
            this.buttonPrev.Name = "buttonPrev";
            this.buttonPrev.Size = new System.Drawing.Size(75, 23);
            this.buttonPrev.TabIndex = 7;
            this.buttonPrev.Text = "Previous";
            this.buttonPrev.UseVisualStyleBackColor = true;
            this.buttonPrev.Click += new System.EventHandler(this.buttonPrev_Click);
            // 
            // label1
            // 
            this.label1.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Location = new System.Drawing.Point(6, 692);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(54, 16);
            this.label1.TabIndex = 6;
            this.label1.Text = "Search:";
            // 
            // textBoxSearch
            // 
            this.textBoxSearch.Anchor = (((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.textBoxSearch.Location = new System.Drawing.Point(67, 690);
            this.textBoxSearch.Name = "textBoxSearch";
            this.textBoxSearch.Size = new System.Drawing.Size(294, 22);
            this.textBoxSearch.TabIndex = 5;
            this.textBoxSearch.TextChanged += new System.EventHandler(this.textBoxSearch_TextChanged);
            // 
            // buttonGo
            // 
            this.buttonGo.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.buttonGo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGo.Enabled = false;
            this.buttonGo.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.buttonGo.Location = new System.Drawing.Point(591, 689);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(75, 23);
            this.buttonGo.TabIndex = 4;
            this.buttonGo.Text = "OK";
            this.buttonGo.UseVisualStyleBackColor = false;
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // rightUltraExplorerBar
            // 
            this.rightUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.rightUltraExplorerBar.Location = new System.Drawing.Point(374, 8);
            this.rightUltraExplorerBar.Name = "rightUltraExplorerBar";
            this.rightUltraExplorerBar.NavigationOverflowButtonAreaVisible = false;
            this.rightUltraExplorerBar.Size = new System.Drawing.Size(368, 660);
            this.rightUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.rightUltraExplorerBar.TabIndex = 3;
            this.rightUltraExplorerBar.Tag = "ICAMAP";
            // 
            // closeButton
            // 
            this.closeButton.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right))));
            this.closeButton.BackColor = System.Drawing.SystemColors.Control;
            this.closeButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this.closeButton.Location = new System.Drawing.Point(666, 689);
            this.closeButton.Name = "closeButton";
            this.closeButton.Size = new System.Drawing.Size(75, 23);
            this.closeButton.TabIndex = 1;
            this.closeButton.Text = "Close";
            this.closeButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.closeButton.UseVisualStyleBackColor = false;
            this.closeButton.Click += new System.EventHandler(this.closeButton_Click);
            // 
            // leftUltraExplorerBar
            // 
            this.leftUltraExplorerBar.Anchor = ((System.Windows.Forms.AnchorStyles)(((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right))));
            this.leftUltraExplorerBar.GroupSettings.AllowDrag = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.AllowEdit = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.AllowItemDrop = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.AllowItemUncheck = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.HeaderVisible = Infragistics.Win.DefaultableBoolean.True;
            this.leftUltraExplorerBar.GroupSettings.NavigationAllowHide = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.ShowExpansionIndicator = Infragistics.Win.DefaultableBoolean.False;
            this.leftUltraExplorerBar.GroupSettings.ShowInkButton = Infragistics.Win.ShowInkButton.Always;
            this.leftUltraExplorerBar.Location = new System.Drawing.Point(8, 8);
            this.leftUltraExplorerBar.Name = "leftUltraExplorerBar";
            this.leftUltraExplorerBar.NavigationAllowGroupReorder = false;
            this.leftUltraExplorerBar.NavigationOverflowButtonAreaVisible = false;
            this.leftUltraExplorerBar.Size = new System.Drawing.Size(355, 660);
            this.leftUltraExplorerBar.Style = Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarStyle.OutlookNavigationPane;
            this.leftUltraExplorerBar.TabIndex = 0;
            this.leftUltraExplorerBar.Tag = "ICAMAP";
            // 
            // icaMapUltraDockManager
            // 
            this.icaMapUltraDockManager.HostControl = this;
            // 
            // _EconomicOvlMapUnpinnedTabAreaLeft
            // 
            this._EconomicOvlMapUnpinnedTabAreaLeft.Dock = System.Windows.Forms.DockStyle.Left;
            this._EconomicOvlMapUnpinnedTabAreaLeft.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._EconomicOvlMapUnpinnedTabAreaLeft.Location = new System.Drawing.Point(0, 0);
            this._EconomicOvlMapUnpinnedTabAreaLeft.Name = "_EconomicOvlMapUnpinnedTabAreaLeft";
            this._EconomicOvlMapUnpinnedTabAreaLeft.Owner = this.icaMapUltraDockManager;
            this._EconomicOvlMapUnpinnedTabAreaLeft.Size = new System.Drawing.Size(0, 734);
            this._EconomicOvlMapUnpinnedTabAreaLeft.TabIndex = 3;
            // 
            // _EconomicOvlMapUnpinnedTabAreaRight
            // 
            this._EconomicOvlMapUnpinnedTabAreaRight.Dock = System.Windows.Forms.DockStyle.Right;
            this._EconomicOvlMapUnpinnedTabAreaRight.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._EconomicOvlMapUnpinnedTabAreaRight.Location = new System.Drawing.Point(760, 0);
            this._EconomicOvlMapUnpinnedTabAreaRight.Name = "_EconomicOvlMapUnpinnedTabAreaRight";
            this._EconomicOvlMapUnpinnedTabAreaRight.Owner = this.icaMapUltraDockManager;
            this._EconomicOvlMapUnpinnedTabAreaRight.Size = new System.Drawing.Size(0, 734);
            this._EconomicOvlMapUnpinnedTabAreaRight.TabIndex = 4;
            // 
            // _EconomicOvlMapUnpinnedTabAreaTop
            // 
            this._EconomicOvlMapUnpinnedTabAreaTop.Dock = System.Windows.Forms.DockStyle.Top;
            this._EconomicOvlMapUnpinnedTabAreaTop.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._EconomicOvlMapUnpinnedTabAreaTop.Location = new System.Drawing.Point(0, 0);
            this._EconomicOvlMapUnpinnedTabAreaTop.Name = "_EconomicOvlMapUnpinnedTabAreaTop";
            this._EconomicOvlMapUnpinnedTabAreaTop.Owner = this.icaMapUltraDockManager;
            this._EconomicOvlMapUnpinnedTabAreaTop.Size = new System.Drawing.Size(760, 0);
            this._EconomicOvlMapUnpinnedTabAreaTop.TabIndex = 5;
            // 
            // _EconomicOvlMapUnpinnedTabAreaBottom
            // 
            this._EconomicOvlMapUnpinnedTabAreaBottom.Dock = System.Windows.Forms.DockStyle.Bottom;
            this._EconomicOvlMapUnpinnedTabAreaBottom.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._EconomicOvlMapUnpinnedTabAreaBottom.Location = new System.Drawing.Point(0, 734);
            this._EconomicOvlMapUnpinnedTabAreaBottom.Name = "_EconomicOvlMapUnpinnedTabAreaBottom";
            this._EconomicOvlMapUnpinnedTabAreaBottom.Owner = this.icaMapUltraDockManager;
            this._EconomicOvlMapUnpinnedTabAreaBottom.Size = new System.Drawing.Size(760, 0);
            this._EconomicOvlMapUnpinnedTabAreaBottom.TabIndex = 6;
            // 
            // _EconomicOvlMapAutoHideControl
            // 
            this._EconomicOvlMapAutoHideControl.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
            this._EconomicOvlMapAutoHideControl.Location = new System.Drawing.Point(0, 0);
            this._EconomicOvlMapAutoHideControl.Name = "_EconomicOvlMapAutoHideControl";
            this._EconomicOvlMapAutoHideControl.Owner = this.icaMapUltraDockManager;
            this._EconomicOvlMapAutoHideControl.Size = new System.Drawing.Size(0, 0);
            this._EconomicOvlMapAutoHideControl.TabIndex = 7;
            // 
            // toolTipEconomicOvl
            // 
            this.toolTipEconomicOvl.AutoPopDelay = 15000;
            this.toolTipEconomicOvl.InitialDelay = 500;
            this.toolTipEconomicOvl.ReshowDelay = 100;
            // 
            // EconomicOvlMap
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(760, 734);
            this.Controls.Add(this._EconomicOvlMapAutoHideControl);
            this.Controls.Add(this.topPanel);
            this.Controls.Add(this._EconomicOvlMapUnpinnedTabAreaTop);
            this.Controls.Add(this._EconomicOvlMapUnpinnedTabAreaBottom);
            this.Controls.Add(this._EconomicOvlMapUnpinnedTabAreaLeft);
            this.Controls.Add(this._EconomicOvlMapUnpinnedTabAreaRight);
            this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
            this.KeyPreview = true;
            this.MaximizeBox = false;
            this.MaximumSize = new System.Drawing.Size(776, 850);
            this.MinimizeBox = false;
            this.MinimumSize = new System.Drawing.Size(776, 550);
            this.Name = "EconomicOvlMap";
            this.ShowInTaskbar = false;
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            this.Text = "    LANSARO \u00A0Economics Overlay Explorer";
            this.Load += new System.EventHandler(this.EconomicOvlMap_Load);
            this.KeyDown += new System.Windows.Forms.KeyEventHandler(this.EconomicOvlMap_KeyDown);
            this.topPanel.ResumeLayout(false);
            this.topPanel.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.rightUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.leftUltraExplorerBar)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.icaMapUltraDockManager)).EndInit();
            this.ResumeLayout(false);
		}
		#endregion

		public void Init()
		{
			this.AddToNavigatorEvent(leftUltraExplorerBar);
			this.AddToNavigatorEvent(rightUltraExplorerBar);
		}

		public void closeButton_Click(object sender, System.EventArgs e)
		{
			this.Close();
		}

		/// <summary>
		/// If a group's first control is not an UltraTree, the as-cast gives null and the += throws
		/// NullReferenceException.
		/// </summary>
		private void AddToNavigatorEvent(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBar navigator)
		{
			// Handlers attach only to groups that exist when Init runs. Each group's first control
			// is taken to be its tree. Calling Init twice would attach every handler twice.
			for (int i = 0; i < navigator.Groups.Count; i++)
			{
				(navigator.Groups[i].Container.Controls[0] as UltraTree).MouseMove += new MouseEventHandler(this.commonUultraTree_MouseMove);
				(navigator.Groups[i].Container.Controls[0] as UltraTree).Click += new EventHandler(this.commonUltraTree_Click);
				(navigator.Groups[i].Container.Controls[0] as UltraTree).DoubleClick += new EventHandler(this.common_DoubleClick);
			}
		}

		/// <summary>
		/// With a selection, this resolves the node and confirms in one step, the same path as a
		/// click followed by OK.
		/// </summary>
		private void common_DoubleClick(object sender, EventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
			if (tree != null)
			{
				if (tree.SelectedNodes.Count > 0)
				{
					GetKey(tree.SelectedNodes[0]);
					// Called directly, so it runs even while buttonGo is disabled; if GetKey found
					// no row, an earlier key is still accepted.
					buttonGo_Click(sender, e);
				}
				else
				{
					// Double-clicking with nothing selected expands every node instead of
					// confirming.
					tree.ExpandAll(Infragistics.Win.UltraWinTree.ExpandAllType.Always);	
				}
			}
		}

		private void commonUultraTree_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			UltraTree tree = sender as UltraTree;
			// Reset first so a move over empty space leaves it null.
			nodeUnderMouse = null;
			if (tree  != null) 
			{ 
				nodeUnderMouse = tree.GetNodeFromPoint(e.X, e.Y);
				if (nodeUnderMouse != null)
				{
					// The tooltip is only updated when the mouse reaches a different node, not on
					// every move within the same one.
					if (previousNodeUnderMouse == null || !previousNodeUnderMouse.Equals(nodeUnderMouse))
					{
						previousNodeUnderMouse = nodeUnderMouse;

						System.Data.DataRow row = nodeUnderMouse.Tag as System.Data.DataRow;;
						// Parent nodes carry no DataRow, so hovering them leaves the previous
						// tooltip text in place.
						if (row != null )
						{
							// The ToolTip column is cast straight to string, so a DBNull value
							// throws InvalidCastException.
							string text = (string)row["ToolTip"];
							if (text.Trim().Length > 0)
							{
								// The tooltip is set on the whole tree control, not per node, so
								// one text shows until the mouse reaches another node with a row.
								toolTipEconomicOvl.SetToolTip(tree, text);
							}
							else
							{
								// RemoveAll drops this component's tooltip from every tree, not
								// only this one.
								toolTipEconomicOvl.RemoveAll();
							}
						}
					}
				}
			}
		}

		/// <summary>
		/// Uses the tree's selection after the click rather than the node under the mouse.
		/// </summary>
		private void commonUltraTree_Click(object sender, System.EventArgs e)
		{
			Infragistics.Win.UltraWinTree.UltraTree tree = sender as Infragistics.Win.UltraWinTree.UltraTree;
			if (tree != null)
			{
				if (tree.SelectedNodes.Count > 0)
				{
					GetKey(tree.SelectedNodes[0]);
				}	
			}
			nodeUnderMouse = null;
		}

		private void GetKey(UltraTreeNode node)
		{
			if (node != null)
			{
				System.Data.DataRow row = null;
				// Clicking a parent resolves to a leaf by following first children, at most two
				// levels down. For example, a category node with subgroups yields the first leaf
				// of its first subgroup.
				if (node.Nodes.Count == 0)
				{
					row = node.Tag as System.Data.DataRow;
				}
				else
				{
					//item one; not tag data row
					node = node.Nodes[0];
					if (node.Nodes.Count == 0)
					{
						row = node.Tag as System.Data.DataRow;
					}
					else
					{
						//item two; not tag data row
						node = node.Nodes[0];
						// At the third level the node is used whether or not it has children, so
						// deeper trees yield a row only if that node carries one.
						row = node.Tag as System.Data.DataRow;
					}
				}
				// With no row, key, nodeKey and buttonGo keep their previous state.
				if (row != null)
				{
					// nodeKey is the node the row came from, which may be a descendant of the
					// clicked node.
					nodeKey = node;
					key = (string)row["DorveraTicker"];
					buttonGo.Enabled = true;
				}
			}
		}

		private void buttonGo_Click(object sender, EventArgs e)
		{
			// key is only set once some node has resolved to a row, so OK refuses until then.
			if (key != null)
			{
				// Setting DialogResult closes the form when it was shown with ShowDialog.
				DialogResult = DialogResult.OK;
			}
			else
			{
				MessageBox.Show("Please select an economic overlay.", "Economics Overlay Explorer", MessageBoxButtons.OK, MessageBoxIcon.Exclamation);
			}
		}

		private void EconomicOvlMap_Load(object sender, EventArgs e)
		{
		}

		/// <summary>
		/// KeyPreview is on, so Escape closes the form even while a child control has focus.
		/// </summary>
		private void EconomicOvlMap_KeyDown(object sender, System.Windows.Forms.KeyEventArgs e){	
			if(e.KeyCode == System.Windows.Forms.Keys.Escape) {	
				this.Close();	
			}	
		}

		private void textBoxSearch_TextChanged(object sender, System.EventArgs e)
		{
			// Every edit clears the previous selection and restarts stepping from the first match.
			ClearAllSelected();
			rowsFind = null;
			currentIndex = -1;
			// Checked before trimming, so text of only spaces still searches; "  " trims to "" and
			// the pattern '%%' matches every row with a DisplayName.
			if (textBoxSearch.Text.Length == 0)
			{
				buttonPrev.Enabled = false;
				buttonNext.Enabled = false;
			}
			else
			{
				// A quote in the search text becomes a space, so it cannot end the quoted LIKE
				// literal. The % on each side matches the text anywhere in DisplayName.
				string criteria = " DisplayName LIKE (\'%" + EscapeLikeValue(textBoxSearch.Text.Trim().Replace("'", " ")) + "%\') ";
				// Matches are sorted by Category, then DisplayName, so Next and Previous walk one
				// category's matches before the next category's.
				rowsFind = CommonFunctions.main.EconomicOvl.Select(criteria, "Category ASC, DisplayName ASC");
				if (rowsFind.Length > 0)
				{
					buttonPrev.Enabled = false;
					// Next is enabled only when there is a second match to step to.
					buttonNext.Enabled = rowsFind.Length > 1;
					// currentIndex 0 marks the first match even if SelectRow later finds no node
					// to select.
					currentIndex = 0;
					SelectRow(currentIndex);

				}
				else
				{
					buttonPrev.Enabled = false;
					buttonNext.Enabled = false;
				}
			}
		}

		/// <summary>
		/// Wraps the DataColumn expression wildcards * and % and the bracket characters in brackets
		/// so they match literally; for example "a%b" becomes "a[%]b" and "]" becomes "[]]".
		/// </summary>
		private static string EscapeLikeValue(string value)
		{
			System.Text.StringBuilder sb = new System.Text.StringBuilder(value.Length);
			foreach (char c in value)
			{
				if (c == '*' || c == '%' || c == '[' || c == ']')
				{
					sb.Append('[').Append(c).Append(']');
				}
				else
				{
					sb.Append(c);
				}
			}
			return sb.ToString();
		}

		/// <summary>
		/// Only each group's first control is treated as its tree; empty groups and non-tree first
		/// controls are skipped.
		/// </summary>
		private void ClearAllSelected()
		{
			// OK stays disabled until another node resolves to a row.
			buttonGo.Enabled = false;

			Infragistics.Win.UltraWinTree.UltraTree navTree = null;
			foreach(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group in this.leftUltraExplorerBar.Groups )
			{
				if (group.Container.Controls.Count > 0)
				{ 
					navTree = group.Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
					if (navTree != null)
					{
						navTree.SelectedNodes.Clear();
					}
				}
			}

			foreach(Infragistics.Win.UltraWinExplorerBar.UltraExplorerBarGroup group in this.rightUltraExplorerBar.Groups )
			{
				if (group.Container.Controls.Count > 0)
				{
					navTree = group.Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
					if (navTree != null)
					{
						navTree.SelectedNodes.Clear();
					}
				}
			}
		}

		/// <summary>
		/// index must lie within rowsFind; callers keep it there through currentIndex.
		/// </summary>
		private void SelectRow(int index)
		{
			ClearAllSelected();

			string category = (string)rowsFind[index]["Category"];
			string symbol = (string)rowsFind[index]["DisplayName"];

			Infragistics.Win.UltraWinTree.UltraTree element = null;
			// Categories are looked up by group key. The left panel is checked first, so a
			// category present in both panels opens on the left.
			if (this.leftUltraExplorerBar.Groups.Exists(category))
			{
				this.leftUltraExplorerBar.Groups[category].Selected = true;
				this.leftUltraExplorerBar.ActiveGroup = this.leftUltraExplorerBar.Groups[category];
				if (this.leftUltraExplorerBar.Groups[category].Container.Controls.Count > 0)
				{ 
					element = this.leftUltraExplorerBar.Groups[category].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
				}
			} 
			else if (this.rightUltraExplorerBar.Groups.Exists(category))
			{
				this.rightUltraExplorerBar.Groups[category].Selected = true;
				this.rightUltraExplorerBar.ActiveGroup = this.rightUltraExplorerBar.Groups[category];
				if (this.rightUltraExplorerBar.Groups[category].Container.Controls.Count > 0)
				{ 
					element = this.rightUltraExplorerBar.Groups[category].Container.Controls[0] as Infragistics.Win.UltraWinTree.UltraTree;
				}
			}
			if (element != null)
			{
				// Only the tree's top-level nodes are searched, by DorveraTicker as the node key. If
				// no node matches, the group is still activated but nothing is selected.
				int indexNode = element.Nodes.IndexOf(Convert.ToString(rowsFind[index]["DorveraTicker"]));
				if (indexNode != -1)
				{
					element.SelectedNodes.Clear();
					element.SelectedNodes.AddRange( new UltraTreeNode[] { element.Nodes[indexNode] }, true );
					element.ActiveNode = element.Nodes[indexNode];
					element.ActiveNode.BringIntoView();
					element.ActiveNode.Selected = true;
					// A matched top-level node with children resolves through GetKey down to its
					// first leaf, so key may come from a child rather than the matched row.
					GetKey(element.SelectedNodes[0]);
				}
			}
		}
	
		/// <summary>
		/// With 3 matches, going from 0 to 1 enables Previous, and going from 1 to 2 disables Next.
		/// </summary>
		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			if ( rowsFind != null && currentIndex < (rowsFind.Length - 1) )
			{
				currentIndex++;
				this.SelectRow(currentIndex);
				// At the last match Next is disabled, so the guard above is not the only bound.
				if (currentIndex == (rowsFind.Length -1 ))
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
		/// With 3 matches at index 2, going to 1 re-enables Next and keeps Previous on; going on to
		/// 0 turns Previous off.
		/// </summary>
		private void buttonPrev_Click(object sender, System.EventArgs e)
		{
			if ( rowsFind != null && currentIndex > 0 )
			{
				currentIndex--;
				this.SelectRow(currentIndex);
				if (currentIndex < (rowsFind.Length -1 ))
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
