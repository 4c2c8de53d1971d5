/*
 * Configures the first series' selectors and a right-docked toolbar, then resumes every suspended
 * layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

using DorteRo.BaseControls;

using Infragistics.Win;
using Infragistics.Win.UltraWinToolbars;

namespace DorteRo.CustomViewParts.FourLineChartEx
{
	public partial class FourLineChartEx : BaseHolderControl
	{
		/// <summary>
		/// Ends with EndInit and ResumeLayout calls, so other component setup must run before it.
		/// </summary>
		private void InitializeComponentPart5() {
			Infragistics.Win.Appearance appearance123 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar_toolbarActions = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_History = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Data = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Relationships = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_ShowEst = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowEst");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_SaveAs = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Zoom = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Restore = new Infragistics.Win.UltraWinToolbars.ButtonTool("Restore");
			Infragistics.Win.Appearance appearance124 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance125 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool56 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_relative = new Infragistics.Win.UltraWinToolbars.ButtonTool("relative");
			Infragistics.Win.Appearance appearance126 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool57 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
			Infragistics.Win.Appearance appearance127 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_cptcCompany = new Infragistics.Win.UltraWinToolbars.ButtonTool("company");
			Infragistics.Win.Appearance appearance128 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_cptcBenchmark = new Infragistics.Win.UltraWinToolbars.ButtonTool("benchmark");
			Infragistics.Win.Appearance appearance129 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttontool_ShowChartZoom = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.Appearance appearance130 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_tsSettings = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
			Infragistics.Win.Appearance appearance131 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool58 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.Appearance appearance132 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_tsAbout = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.Appearance appearance133 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_tsExpand = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
			Infragistics.Win.Appearance appearance134 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_tsShrink = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
			Infragistics.Win.Appearance appearance135 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Out = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
			Infragistics.Win.Appearance appearance136 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Default = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
			Infragistics.Win.Appearance appearance137 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Fit = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
			Infragistics.Win.Appearance appearance138 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSearch_history_left = new Infragistics.Win.UltraWinToolbars.ButtonTool("Q");
			Infragistics.Win.Appearance appearance139 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSearch_history_right = new Infragistics.Win.UltraWinToolbars.ButtonTool("Y");
			Infragistics.Win.Appearance appearance140 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Restore1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Restore");
			Infragistics.Win.Appearance appearance141 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_SaveAs1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("SaveAs");
			Infragistics.Win.Appearance appearance142 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_Relationships1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
			Infragistics.Win.Appearance appearance143 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool_ShowEst1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ShowEst");
			Infragistics.Win.Appearance appearance144 = new Infragistics.Win.Appearance();
			#region firstTS
			((Control)nameRelativeTB_1).Name = "nameRelativeTB_1";
			((TextBoxBase)nameRelativeTB_1).ReadOnly = true;
			((Control)nameRelativeTB_1).Size = new System.Drawing.Size(148, 20);
			((Control)nameRelativeTB_1).TabIndex = 50;
			#region Series 1	
			tsGB_1.Controls.Add((Control)buttonLine1);
			tsGB_1.Controls.Add(this.ts_broker_recomen_RB_1);
			tsGB_1.Controls.Add(this.ts_fundamentals_RB_1);
			tsGB_1.Controls.Add(this.label2);
			tsGB_1.Controls.Add(this.ts_valuation_RB_1);
			tsGB_1.Controls.Add(this.ts_price_RB_1);
			tsGB_1.Controls.Add(this.tsNameTB_1);
			tsGB_1.Location = new System.Drawing.Point(419, 7);
			tsGB_1.Name = "tsGB_1";
			tsGB_1.Size = new System.Drawing.Size(223, 114);
			tsGB_1.TabIndex = 69;
			tsGB_1.TabStop = false;
			tsGB_1.Text = "Time Series";
			//
			// buttonLine1
			//
			this.buttonLine1.ImageIndex = 0;
			this.buttonLine1.ImageList = this.imageListTools;
			this.buttonLine1.Location = new System.Drawing.Point(177, 72);
			this.buttonLine1.Name = "buttonLine1";
			this.buttonLine1.Size = new System.Drawing.Size(25, 21);
			this.buttonLine1.TabIndex = 50;
			this.buttonLine1.UseVisualStyleBackColor = true;
			this.buttonLine1.Click += new System.EventHandler(this.buttonLine1_Click);
			//
			// ts_broker_recomen_RB_1
			//
			this.ts_broker_recomen_RB_1.AutoSize = true;
			this.ts_broker_recomen_RB_1.Location = new System.Drawing.Point(79, 27);
			this.ts_broker_recomen_RB_1.Name = "ts_broker_recomen_RB_1";
			this.ts_broker_recomen_RB_1.Size = new System.Drawing.Size(142, 17);
			this.ts_broker_recomen_RB_1.TabIndex = 49;
			this.ts_broker_recomen_RB_1.Text = "Broker Recommendation";
			this.ts_broker_recomen_RB_1.UseVisualStyleBackColor = true;
			this.ts_broker_recomen_RB_1.Click += new System.EventHandler(this.ts_brokerrecom_RB_1_Click);
			//
			// ts_fundamentals_RB_1
			//
			this.ts_fundamentals_RB_1.AutoSize = true;
			this.ts_fundamentals_RB_1.Location = new System.Drawing.Point(79, 50);
			this.ts_fundamentals_RB_1.Name = "ts_fundamentals_RB_1";
			this.ts_fundamentals_RB_1.Size = new System.Drawing.Size(91, 17);
			this.ts_fundamentals_RB_1.TabIndex = 46;
			this.ts_fundamentals_RB_1.Text = "Fundamentals";
			this.ts_fundamentals_RB_1.UseVisualStyleBackColor = true;
			this.ts_fundamentals_RB_1.Click += new System.EventHandler(this.ts_fundamentals_RB_1_Click);
			//
			// label2
			//
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label2.Location = new System.Drawing.Point(9, 75);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(41, 14);
			this.label2.TabIndex = 48;
			this.label2.Text = "Name:";
			this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			//
			// ts_valuation_RB_1
			//
			this.ts_valuation_RB_1.AutoSize = true;
			this.ts_valuation_RB_1.Location = new System.Drawing.Point(11, 50);
			this.ts_valuation_RB_1.Name = "ts_valuation_RB_1";
			this.ts_valuation_RB_1.Size = new System.Drawing.Size(69, 17);
			this.ts_valuation_RB_1.TabIndex = 47;
			this.ts_valuation_RB_1.Text = "Valuation";
			this.ts_valuation_RB_1.UseVisualStyleBackColor = true;
			this.ts_valuation_RB_1.Click += new System.EventHandler(this.ts_valuation_RB_1_Click);
			//
			// ts_price_RB_1
			//
			this.ts_price_RB_1.AutoSize = true;
			this.ts_price_RB_1.Location = new System.Drawing.Point(11, 27);
			this.ts_price_RB_1.Name = "ts_price_RB_1";
			this.ts_price_RB_1.Size = new System.Drawing.Size(49, 17);
			this.ts_price_RB_1.TabIndex = 45;
			this.ts_price_RB_1.Text = "Price";
			this.ts_price_RB_1.UseVisualStyleBackColor = true;
			this.ts_price_RB_1.Click += new System.EventHandler(this.ts_price_RB_1_Click);
			//
			// tsNameTB_1
			//
			((TextBox)this.tsNameTB_1).AcceptsReturn = true;
			((Control)this.tsNameTB_1).BackColor = System.Drawing.Color.LemonChiffon;
			((Control)this.tsNameTB_1).Location = new System.Drawing.Point(50, 73);
			((Control)this.tsNameTB_1).Name = "tsNameTB_1";
			((TextBoxBase)this.tsNameTB_1).ReadOnly = true;
			((Control)this.tsNameTB_1).Size = new System.Drawing.Size(127, 20);
			((Control)this.tsNameTB_1).TabIndex = 44;
			#endregion

			#region Category 1

			categoryGB_1.Controls.Add((Control)compositeRB_1);
			categoryGB_1.Controls.Add((Control)economicsRB_1);
			categoryGB_1.Controls.Add((Control)indicesRB_1);
			categoryGB_1.Controls.Add((Control)aggregateRB_1);
			categoryGB_1.Controls.Add((Control)companyRB_1);
			categoryGB_1.Controls.Add((Control)etfRB_1);
			categoryGB_1.Controls.Add((Control)mfRB_1);
			categoryGB_1.Controls.Add((Control)nameOfCategoryTB_1);

			categoryGB_1.Controls.Add((Control)choiseCategory_1);

			categoryGB_1.Controls.Add((Control)label_1);
			categoryGB_1.Location = new System.Drawing.Point(102, 7);
			categoryGB_1.Name = "categoryGB_1";
			categoryGB_1.Size = new System.Drawing.Size(311, 114);
			categoryGB_1.TabIndex = 68;
			categoryGB_1.TabStop = false;
			categoryGB_1.Text = "Category";
			//
			// compositeRB_1
			//
			this.compositeRB_1.AutoSize = true;
			this.compositeRB_1.Location = new System.Drawing.Point(11, 50);
			this.compositeRB_1.Name = "compositeRB_1";
			this.compositeRB_1.Size = new System.Drawing.Size(74, 17);
			this.compositeRB_1.TabIndex = 63;
			this.compositeRB_1.Text = "Composite";
			this.compositeRB_1.UseVisualStyleBackColor = true;
			this.compositeRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// economicsRB_1
			//
			this.economicsRB_1.AutoSize = true;
			this.economicsRB_1.Location = new System.Drawing.Point(221, 50);
			this.economicsRB_1.Name = "economicsRB_1";
			this.economicsRB_1.Size = new System.Drawing.Size(77, 17);
			this.economicsRB_1.TabIndex = 62;
			this.economicsRB_1.Text = "Economics";
			this.economicsRB_1.UseVisualStyleBackColor = true;
			this.economicsRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// indicesRB_1
			//
			this.indicesRB_1.AutoSize = true;
			this.indicesRB_1.Location = new System.Drawing.Point(158, 50);
			this.indicesRB_1.Name = "indicesRB_1";
			this.indicesRB_1.Size = new System.Drawing.Size(59, 17);
			this.indicesRB_1.TabIndex = 61;
			this.indicesRB_1.Text = "Indices";
			this.indicesRB_1.UseVisualStyleBackColor = true;
			this.indicesRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// aggregateRB_1
			//
			this.aggregateRB_1.AutoSize = true;
			this.aggregateRB_1.Location = new System.Drawing.Point(93, 50);
			this.aggregateRB_1.Name = "aggregateRB_1";
			this.aggregateRB_1.Size = new System.Drawing.Size(62, 17);
			this.aggregateRB_1.TabIndex = 60;
			this.aggregateRB_1.Text = "Industry";
			this.aggregateRB_1.UseVisualStyleBackColor = true;
			this.aggregateRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// companyRB_1
			//
			this.companyRB_1.AutoSize = true;
			this.companyRB_1.Checked = true;
			this.companyRB_1.Location = new System.Drawing.Point(11, 27);
			this.companyRB_1.Name = "companyRB_1";
			this.companyRB_1.Size = new System.Drawing.Size(69, 17);
			this.companyRB_1.TabIndex = 54;
			this.companyRB_1.TabStop = true;
			this.companyRB_1.Text = "Company";
			this.companyRB_1.UseVisualStyleBackColor = true;
			this.companyRB_1.Click += new System.EventHandler(this.companyRB_1_Click);
			//
			// etfRB_1
			//
			this.etfRB_1.AutoSize = true;
			this.etfRB_1.Location = new System.Drawing.Point(158, 27);
			this.etfRB_1.Name = "etfRB_1";
			this.etfRB_1.Size = new System.Drawing.Size(45, 17);
			this.etfRB_1.TabIndex = 51;
			this.etfRB_1.Text = "ETF";
			this.etfRB_1.UseVisualStyleBackColor = true;
			this.etfRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// mfRB_1
			//
			this.mfRB_1.AutoSize = true;
			this.mfRB_1.Location = new System.Drawing.Point(93, 27);
			this.mfRB_1.Name = "mfRB_1";
			this.mfRB_1.Size = new System.Drawing.Size(40, 17);
			this.mfRB_1.TabIndex = 50;
			this.mfRB_1.Text = "MF";
			this.mfRB_1.UseVisualStyleBackColor = true;
			this.mfRB_1.Click += new System.EventHandler(this.category_1_RadioButton_Click);
			//
			// nameOfCategoryTB_1
			//
			((Control)this.nameOfCategoryTB_1).BackColor = System.Drawing.Color.LemonChiffon;
			((Control)this.nameOfCategoryTB_1).Location = new System.Drawing.Point(80, 73);

			((Control)this.nameOfCategoryTB_1).Name = "nameOfCategoryTB_1";
			((TextBoxBase)this.nameOfCategoryTB_1).ReadOnly = true;
			((Control)this.nameOfCategoryTB_1).Size = new System.Drawing.Size(170, 20);
			((Control)this.nameOfCategoryTB_1).TabIndex = 49;
			//
			// choiseCategory_1
			//
			this.choiseCategory_1.BackColor = System.Drawing.SystemColors.Control;
			this.choiseCategory_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.choiseCategory_1.ImageIndex = 0;
			this.choiseCategory_1.ImageList = this.imageListTools;
			this.choiseCategory_1.Location = new System.Drawing.Point(250, 73);
			this.choiseCategory_1.Name = "choiseCategory_1";
			this.choiseCategory_1.Size = new System.Drawing.Size(25, 20);
			this.choiseCategory_1.TabIndex = 48;
			this.choiseCategory_1.Text = "...";
			this.choiseCategory_1.UseVisualStyleBackColor = false;
			this.choiseCategory_1.Click += new System.EventHandler(this.choiseCategory_1_Click);
			//
			// label_1
			//
			this.label_1.AutoSize = true;
			this.label_1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label_1.ForeColor = System.Drawing.Color.MidnightBlue;
			this.label_1.Location = new System.Drawing.Point(9, 75);
			this.label_1.Name = "label_1";
			this.label_1.Size = new System.Drawing.Size(45, 14);
			this.label_1.TabIndex = 47;
			this.label_1.Text = "Ticker:";
			this.label_1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			#endregion
			#endregion
			
			//
			// _BaseHolderControl_Toolbars_Dock_Area_Left
			//
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).ForeColor = System.Drawing.SystemColors.ControlText;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).Location = new System.Drawing.Point(0, 24);
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Left).Size = new System.Drawing.Size(0, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
			// 
			// ToolbarsManager
			// 
			appearance123.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this.ToolbarsManager.Appearance = appearance123;
			this.ToolbarsManager.DesignerFlags = 1;
			this.ToolbarsManager.DockWithinContainer = this;
			this.ToolbarsManager.ImageListSmall = this.imageListTools;
			this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ToolbarsManager.ShowFullMenusDelay = 5;
			ultraToolbar_toolbarActions.DockedColumn = 0;
			ultraToolbar_toolbarActions.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			ultraToolbar_toolbarActions.DockedRow = 0;
			ultraToolbar_toolbarActions.IsMainMenuBar = true;
			buttonTool_History.InstanceProps.IsFirstInGroup = true;
			buttonTool_Zoom.InstanceProps.IsFirstInGroup = true;
			ultraToolbar_toolbarActions.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
						buttonTool_History,
						buttonTool_Data,
						buttonTool_Relationships,
						buttonTool_ShowEst,
						buttonTool_SaveAs,
						buttonTool_Zoom,
						buttonTool_Restore});
			appearance124.BackColor = System.Drawing.SystemColors.Control;
			appearance124.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			appearance124.ForeColor = System.Drawing.Color.MidnightBlue;
			ultraToolbar_toolbarActions.Settings.ToolAppearance = appearance124;
			ultraToolbar_toolbarActions.Text = "ToolbarActions";
			this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
						ultraToolbar_toolbarActions});
			this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			appearance125.ForeColor = System.Drawing.Color.MidnightBlue;
			this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance125;
			this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
			buttonTool56.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance126.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance126.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance126.Image = 2;
			buttonTool_relative.SharedPropsInternal.AppearancesSmall.Appearance = appearance126;
			buttonTool_relative.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool_relative.SharedPropsInternal.ToolTipText = "Relative";
			appearance127.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance127.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance127.Image = 3;
			buttonTool57.SharedPropsInternal.AppearancesSmall.Appearance = appearance127;
			buttonTool57.SharedPropsInternal.Caption = "Local Explorer...";
			buttonTool57.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool57.SharedPropsInternal.ToolTipText = "Local Explorer...";
			appearance128.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance128.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance128.Image = 0;
			buttonTool_cptcCompany.SharedPropsInternal.AppearancesSmall.Appearance = appearance128;
			buttonTool_cptcCompany.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool_cptcCompany.SharedPropsInternal.ToolTipText = "Company";
			appearance129.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance129.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance129.Image = 1;
			buttonTool_cptcBenchmark.SharedPropsInternal.AppearancesSmall.Appearance = appearance129;
			buttonTool_cptcBenchmark.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool_cptcBenchmark.SharedPropsInternal.ToolTipText = "Benchmark";
			appearance130.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance130.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance130.Image = 2;
			buttontool_ShowChartZoom.SharedPropsInternal.AppearancesSmall.Appearance = appearance130;
			buttontool_ShowChartZoom.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance131.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance131.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance131.Image = 6;
			buttonTool_tsSettings.SharedPropsInternal.AppearancesSmall.Appearance = appearance131;
			buttonTool_tsSettings.SharedPropsInternal.Caption = "Frequency";
			appearance132.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance132.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance132.Image = 3;
			buttonTool58.SharedPropsInternal.AppearancesSmall.Appearance = appearance132;
			buttonTool58.SharedPropsInternal.Caption = "History";
			appearance133.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance133.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance133.Image = 4;
			buttonTool_tsAbout.SharedPropsInternal.AppearancesSmall.Appearance = appearance133;
			buttonTool_tsAbout.SharedPropsInternal.Caption = "Data";
			appearance134.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance134.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance134.Image = 9;
			buttonTool_tsExpand.SharedPropsInternal.AppearancesSmall.Appearance = appearance134;
			buttonTool_tsExpand.SharedPropsInternal.Caption = "Scale";
			appearance135.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance135.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance135.Image = 10;
			buttonTool_tsShrink.SharedPropsInternal.AppearancesSmall.Appearance = appearance135;
			buttonTool_tsShrink.SharedPropsInternal.Caption = "Zoom In";
			appearance136.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance136.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance136.Image = 11;
			buttonTool_Out.SharedPropsInternal.AppearancesSmall.Appearance = appearance136;
			buttonTool_Out.SharedPropsInternal.Caption = "Zoom Out";
			appearance137.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance137.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance137.Image = 12;
			buttonTool_Default.SharedPropsInternal.AppearancesSmall.Appearance = appearance137;
			buttonTool_Default.SharedPropsInternal.Caption = "Zoom Default";
			appearance138.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance138.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance138.Image = 13;
			buttonTool_Fit.SharedPropsInternal.AppearancesSmall.Appearance = appearance138;
			buttonTool_Fit.SharedPropsInternal.ToolTipText = "Zoom In/Out";
			appearance139.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance139.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance139.Image = 14;
			buttonToolSearch_history_left.SharedPropsInternal.AppearancesSmall.Appearance = appearance139;
			buttonToolSearch_history_left.SharedPropsInternal.Caption = "Q";
			buttonToolSearch_history_left.SharedPropsInternal.ToolTipText = "Quarterly";
			appearance140.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance140.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance140.Image = 15;
			buttonToolSearch_history_right.SharedPropsInternal.AppearancesSmall.Appearance = appearance140;
			buttonToolSearch_history_right.SharedPropsInternal.Caption = "Y";
			buttonToolSearch_history_right.SharedPropsInternal.ToolTipText = "Display Annual Data";
			appearance141.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance141.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance141.Image = 5;
			buttonTool_Restore1.SharedPropsInternal.AppearancesSmall.Appearance = appearance141;
			buttonTool_Restore1.SharedPropsInternal.Caption = "Restore Standard";
			buttonTool_Restore1.SharedPropsInternal.Visible = false;
			appearance142.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance142.BackColor2 = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance142.Image = "SaveAs.ico";
			buttonTool_SaveAs1.SharedPropsInternal.AppearancesSmall.Appearance = appearance142;
			buttonTool_SaveAs1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool_SaveAs1.SharedPropsInternal.ToolTipText = "Save As";
			appearance143.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance143.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance143.Image = "beta-blue.bmp";
			buttonTool_Relationships1.SharedPropsInternal.AppearancesSmall.Appearance = appearance143;
			buttonTool_Relationships1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool_Relationships1.SharedPropsInternal.ToolTipText = "Display Relationships...";
			appearance144.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance144.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			appearance144.Image = "line-estimate.png";
			buttonTool_ShowEst1.SharedPropsInternal.AppearancesSmall.Appearance = appearance144;
			buttonTool_ShowEst1.SharedPropsInternal.ToolTipText = "Show Estimates";
			this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
						buttonTool56,
						buttonTool_relative,
						buttonTool57,
						buttonTool_cptcCompany,
						buttonTool_cptcBenchmark,
						buttontool_ShowChartZoom,
						buttonTool_tsSettings,
						buttonTool58,
						buttonTool_tsAbout,
						buttonTool_tsExpand,
						buttonTool_tsShrink,
						buttonTool_Out,
						buttonTool_Default,
						buttonTool_Fit,
						buttonToolSearch_history_left,
						buttonToolSearch_history_right,
						buttonTool_Restore1,
						buttonTool_SaveAs1,
						buttonTool_Relationships1,
						buttonTool_ShowEst1});
			this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Right
			// 
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).ForeColor = System.Drawing.SystemColors.ControlText;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).Location = new System.Drawing.Point(1042, 24);
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Right).Size = new System.Drawing.Size(27, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Bottom
			// 
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).ForeColor = System.Drawing.SystemColors.ControlText;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).Location = new System.Drawing.Point(0, 728);
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Bottom).Size = new System.Drawing.Size(1069, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Top
			// 
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
			this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).ForeColor = System.Drawing.SystemColors.ControlText;
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).Location = new System.Drawing.Point(0, 0);
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
			((Control)this._BaseHolderControl_Toolbars_Dock_Area_Top).Size = new System.Drawing.Size(1069, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
			// 
			// FourLineChartEx
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this._BaseHolderControlAutoHideControl);
			this.Controls.Add(this.BaseHolderControl_Fill_Panel);
			this.Controls.Add(this.panelControl);
			this.Controls.Add(this._BaseHolderControlUnpinnedTabAreaTop);
			this.Controls.Add(this._BaseHolderControlUnpinnedTabAreaBottom);
			this.Controls.Add(this._BaseHolderControlUnpinnedTabAreaLeft);
			this.Controls.Add(this._BaseHolderControlUnpinnedTabAreaRight);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
			this.Name = "FourLineChartEx";
			this.Size = new System.Drawing.Size(1069, 728);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
			this.contextMenuStripChart.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraDockManagerBottom)).EndInit();
			this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
			this.topPanel.ResumeLayout(false);
			this.panelCustomize.ResumeLayout(false);
			this.groupBoxCommon.ResumeLayout(false);
			this.groupBoxCommon.PerformLayout();
			this.facadePanelControl.ResumeLayout(false);
			this.groupBox4.ResumeLayout(false);
			this.groupBox4.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			((System.Windows.Forms.Control)(this.topChart)).ResumeLayout(false);
			this.panelImage.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.pictureBox)).EndInit();
			this.panelControl.ResumeLayout(false);
			this.panelButtons.ResumeLayout(false);

			#region fourthTS
			this.panelFourManage.ResumeLayout(false);

			relativeGB_4.ResumeLayout(false);
			relativeGB_4.PerformLayout();

			tsGB_4.ResumeLayout(false);
			tsGB_4.PerformLayout();

			categoryGB_4.ResumeLayout(false);
			categoryGB_4.PerformLayout();

			#endregion

			#region thirdTS
			this.panelThreeManage.ResumeLayout(false);

			relativeGB_3.ResumeLayout(false);
			relativeGB_3.PerformLayout();

			tsGB_3.ResumeLayout(false);
			tsGB_3.PerformLayout();

			categoryGB_3.ResumeLayout(false);
			categoryGB_3.PerformLayout();

			#endregion

			#region secondTS
			this.panelTwoManage.ResumeLayout(false);

			relativeGB_2.ResumeLayout(false);
			relativeGB_2.PerformLayout();

			tsGB_2.ResumeLayout(false);
			tsGB_2.PerformLayout();

			categoryGB_2.ResumeLayout(false);
			categoryGB_2.PerformLayout();

			#endregion

			#region firstTS
			this.panelOneManage.ResumeLayout(false);

			relativeGB_1.ResumeLayout(false);
			relativeGB_1.PerformLayout();

			tsGB_1.ResumeLayout(false);
			tsGB_1.PerformLayout();

			categoryGB_1.ResumeLayout(false);
			categoryGB_1.PerformLayout();

			#endregion

			((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
			this.ResumeLayout(false);
		}
	}
}
