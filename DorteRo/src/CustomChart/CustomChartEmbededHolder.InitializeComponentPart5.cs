/*
 * Finishes setting up the chart holder: the loading label, the toolbar manager and its buttons,
 * the four dock areas, the owner-drawn tooltips and the chart-settings file dialogs. It then ends
 * initialization and resumes layout across the child controls.
 */
namespace DorteRo.CustomChart
{
	#region Using Directives
	using System;
	using System.ComponentModel;
	using System.Drawing;

	using System.Web;
	using System.Windows.Forms;
	using System.Runtime.Serialization.Formatters.Soap;
	using System.Drawing.Drawing2D;
	
	using Microsoft.Win32;

	using Infragistics;
	using Infragistics.Win;
	using Infragistics.Win.Misc;
	using Infragistics.Win.Layout;
	using Infragistics.Win.UltraWinDock;
	using Infragistics.Win.UltraWinToolbars;
	using Infragistics.Win.UltraWinStatusBar;

	using DorteRo.BaseControls;
	using Steema.TeeChart;
	using Steema.TeeChart.Tools;
	using Steema.TeeChart.Styles;
	using FarPoint.Win;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.Model;
	#endregion Using Directives
	using System.Windows.Forms;
	public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
	{
/// <summary>
/// Tool images are indexes into imageListTools, except Save, which uses a named image.
/// ToolbarsManager starts hidden.
/// </summary>
private void InitializeComponentPart5()
		{
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.UltraToolbar ultraToolbar1 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
			Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
			Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
			Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
			Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
			Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
			Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
			Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
			Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relative");
			Infragistics.Win.Appearance appearance12 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
			Infragistics.Win.Appearance appearance13 = new Infragistics.Win.Appearance();
			this.progressBar.Value = 40;
			// 
			// labelPage
			// 
			this.labelPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
			this.labelPage.Font = new System.Drawing.Font("Arial", 9.75F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelPage.ForeColor = System.Drawing.Color.Maroon;
			this.labelPage.Location = new System.Drawing.Point(30, 58);
			this.labelPage.Name = "labelPage";
			this.labelPage.Size = new System.Drawing.Size(288, 23);
			this.labelPage.TabIndex = 14;
			this.labelPage.Text = "Please wait while the data is being populated.";
			this.labelPage.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.labelPage.UseWaitCursor = true;
			// 
			// frequencyToolStripMenuItem
			// 
			this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
			this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
			this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
			this.frequencyToolStripMenuItem.Text = "Frequency";
			this.frequencyToolStripMenuItem.Visible = false;
			// 
			// monthlyToolStripMenuItem
			// 
			this.monthlyToolStripMenuItem.Checked = true;
			this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
			this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
			this.monthlyToolStripMenuItem.Text = "Monthly";
			// 
			// BaseHolderControl_Fill_Panel
			// 
			this.BaseHolderControl_Fill_Panel.Controls.Add(this.topPanel);
			this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
			this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
			this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 24);
			this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
			this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(1035, 704);
			this.BaseHolderControl_Fill_Panel.TabIndex = 0;
			// 
			// ToolbarsManager
			// 
			appearance1.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			this.ToolbarsManager.Appearance = appearance1;
			this.ToolbarsManager.DesignerFlags = 1;
			this.ToolbarsManager.DockWithinContainer = this;
			this.ToolbarsManager.ImageListSmall = this.imageListTools;
			this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
			this.ToolbarsManager.ShowFullMenusDelay = 5;
			ultraToolbar1.DockedColumn = 0;
			ultraToolbar1.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			ultraToolbar1.DockedRow = 0;
			ultraToolbar1.IsMainMenuBar = true;
			ultraToolbar1.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1,
            buttonTool2,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool6});
			ultraToolbar1.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
			ultraToolbar1.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			ultraToolbar1.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			appearance2.BackColor = System.Drawing.SystemColors.Control;
			appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
			appearance2.ForeColor = System.Drawing.Color.MidnightBlue;
			ultraToolbar1.Settings.ToolAppearance = appearance2;
			ultraToolbar1.Text = "ToolbarActions";
			this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            ultraToolbar1});
			this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
			this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
			appearance3.ForeColor = System.Drawing.Color.MidnightBlue;
			this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance3;
			this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
			buttonTool7.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance4.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance4.Image = 3;
			buttonTool8.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
			buttonTool8.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
			appearance5.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance5.Image = 0;
			buttonTool9.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
			buttonTool9.SharedPropsInternal.Caption = "Display Relationships...";
			buttonTool9.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
			buttonTool9.SharedPropsInternal.Enabled = false;
			buttonTool9.SharedPropsInternal.ToolTipText = "Display Relationships...";
			appearance6.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance6.Image = 10;
			buttonTool10.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
			buttonTool10.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			appearance7.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance7.Image = 1;
			buttonTool11.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
			buttonTool11.SharedPropsInternal.Caption = "Frequency";
			appearance8.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance8.Image = 2;
			buttonTool12.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
			buttonTool12.SharedPropsInternal.Caption = "History";
			appearance9.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance9.Image = 3;
			buttonTool13.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
			buttonTool13.SharedPropsInternal.Caption = "Data";
			appearance10.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance10.Image = 4;
			buttonTool14.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
			buttonTool14.SharedPropsInternal.Caption = "Scale";
			appearance11.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance11.Image = 6;
			buttonTool15.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
			buttonTool15.SharedPropsInternal.ToolTipText = "Interval Change";
			appearance12.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance12.Image = 12;
			buttonTool16.SharedPropsInternal.AppearancesSmall.Appearance = appearance12;
			buttonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
			buttonTool16.SharedPropsInternal.ToolTipText = "Relative";
			appearance13.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
			appearance13.Image = "SaveAs.ico";
			buttonTool17.SharedPropsInternal.AppearancesSmall.Appearance = appearance13;
			buttonTool17.SharedPropsInternal.Caption = "Save";
			this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool7,
            buttonTool8,
            buttonTool9,
            buttonTool10,
            buttonTool11,
            buttonTool12,
            buttonTool13,
            buttonTool14,
            buttonTool15,
            buttonTool16,
            buttonTool17});
			this.ToolbarsManager.Visible = false;
			this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
			this.ToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ToolbarsManager_MouseLeaveElement);
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Left
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 24);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
			this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Right
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1035, 24);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
			this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 704);
			this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Top
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
			this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1062, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
			// 
			// _BaseHolderControl_Toolbars_Dock_Area_Bottom
			// 
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 728);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1062, 0);
			this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
			// 
			// colorDialog
			// 
			this.colorDialog.FullOpen = true;
			// 
			// toolTipDisplay
			// 
			this.toolTipDisplay.AutomaticDelay = 5;
			this.toolTipDisplay.AutoPopDelay = 1000;
			this.toolTipDisplay.InitialDelay = 5;
			this.toolTipDisplay.OwnerDraw = true;
			this.toolTipDisplay.ReshowDelay = 1;
			this.toolTipDisplay.UseAnimation = false;
			this.toolTipDisplay.UseFading = false;
			this.toolTipDisplay.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDisplay_Draw);
			// 
			// toolTipCategory
			// 
			this.toolTipCategory.AutomaticDelay = 5;
			this.toolTipCategory.AutoPopDelay = 1000;
			this.toolTipCategory.InitialDelay = 5;
			this.toolTipCategory.OwnerDraw = true;
			this.toolTipCategory.ReshowDelay = 1;
			this.toolTipCategory.UseAnimation = false;
			this.toolTipCategory.UseFading = false;
			this.toolTipCategory.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipCategory_Draw);
			// 
			// toolTipTimeSeries
			// 
			this.toolTipTimeSeries.AutomaticDelay = 5;
			this.toolTipTimeSeries.AutoPopDelay = 1000;
			this.toolTipTimeSeries.InitialDelay = 5;
			this.toolTipTimeSeries.OwnerDraw = true;
			this.toolTipTimeSeries.ReshowDelay = 1;
			this.toolTipTimeSeries.UseAnimation = false;
			this.toolTipTimeSeries.UseFading = false;
			this.toolTipTimeSeries.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipTimeSeries_Draw);
			// 
			// toolTip1
			// 
			this.toolTip1.AutomaticDelay = 5;
			this.toolTip1.AutoPopDelay = 2000;
			this.toolTip1.BackColor = System.Drawing.Color.White;
			this.toolTip1.InitialDelay = 5;
			this.toolTip1.OwnerDraw = true;
			this.toolTip1.ReshowDelay = 1;
			this.toolTip1.UseAnimation = false;
			this.toolTip1.UseFading = false;
			this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
			this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.DefaultExt = "*.chrtint";
			this.saveFileDialog.Filter = "Interactive Charts|*.chrtint";
			this.saveFileDialog.RestoreDirectory = true;
			this.saveFileDialog.Title = "Save Chart's Setings As..";
			// 
			// openFileDialog
			// 
			this.openFileDialog.CheckPathExists = false;
			this.openFileDialog.DefaultExt = "*.chrtint";
			this.openFileDialog.Filter = "Interactive Charts|*.chrtint";
			this.openFileDialog.RestoreDirectory = true;
			this.openFileDialog.Title = "Load Chart's Setings...";
			// 
			// toolTipRelative
			// 
			this.toolTipRelative.AutomaticDelay = 5;
			this.toolTipRelative.AutoPopDelay = 1000;
			this.toolTipRelative.BackColor = System.Drawing.Color.White;
			this.toolTipRelative.InitialDelay = 5;
			this.toolTipRelative.OwnerDraw = true;
			this.toolTipRelative.ReshowDelay = 1;
			this.toolTipRelative.UseAnimation = false;
			this.toolTipRelative.UseFading = false;
			this.toolTipRelative.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipRelative_Draw);
			// 
			// CustomChartEmbededHolder
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.Controls.Add(this.BaseHolderControl_Fill_Panel);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
			this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
			this.Name = "CustomChartEmbededHolder";
			this.Size = new System.Drawing.Size(1062, 728);
			this.Resize += new System.EventHandler(this.CustomChartEmbededHolder_Resize);
			((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
			this.topPanel.ResumeLayout(false);
			this.panelChartPad.ResumeLayout(false);
			this.contextMenuStripChart.ResumeLayout(false);
			this.panelIntervalChange.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
			this.panelManageSetIndicatorsAndOverlays.ResumeLayout(false);
			this.panelAddLine.ResumeLayout(false);
			this.groupBox2.ResumeLayout(false);
			this.groupBox2.PerformLayout();
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBoxPriceAs.ResumeLayout(false);
			this.displayAsGroupBox.ResumeLayout(false);
			this.displayAsGroupBox.PerformLayout();
			this.colorGroupBox.ResumeLayout(false);
			this.colorGroupBox.PerformLayout();
			this.panelColor.ResumeLayout(false);
			this.panelColor.PerformLayout();
			this.timeSeriesGroupBox.ResumeLayout(false);
			this.timeSeriesGroupBox.PerformLayout();
			this.categoryGroupBox.ResumeLayout(false);
			this.categoryGroupBox.PerformLayout();
			this.panelTechical.ResumeLayout(false);
			this.groupBoxPriceSeries.ResumeLayout(false);
			this.groupBoxInd.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.secondIndPrm3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.secondIndPrm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.secondIndPrm1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstIndPrm3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstIndPrm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstIndPrm1)).EndInit();
			this.groupBoxOverlays.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm1)).EndInit();
			this.groupBoxDisplay.ResumeLayout(false);
			this.groupBoxDisplay.PerformLayout();
			this.groupBox3.ResumeLayout(false);
			this.groupBox3.PerformLayout();
			this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
			this.ResumeLayout(false);

		}
	}
}
