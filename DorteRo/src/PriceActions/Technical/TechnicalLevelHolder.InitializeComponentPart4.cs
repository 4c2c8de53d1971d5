/*
 * Builds the right-docked actions toolbar and its shared tool styles, wires toolbar and resize
 * events, defines the intraday price and news tables, styles a chart line, then closes the pending
 * EndInit/ResumeLayout calls.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Data.Common;
using System.Drawing;
using System.Windows.Forms;
using System.Runtime.InteropServices;
using System.Text;
using System.Resources;
using System.Security.Cryptography;
using Microsoft.Win32;
using Microsoft.VisualBasic;

using Infragistics.Win;
using Infragistics.Win.Misc;
using Infragistics.Win.UltraWinGrid;
using Infragistics.Win.UltraWinTree;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win.UltraWinStatusBar;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinEditors;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo.BaseControls;

namespace DorteRo.PriceActions.Technical
{
    public partial class TechnicalLevelHolder : BaseHolderControl
    {
        /// <summary>
        /// The toolbar's tools only place buttons by key; each key needs a same-named entry in
        /// ToolbarsManager.Tools, which supplies its caption, image and tooltip.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TechnicalLevelHolder));
            Infragistics.Win.UltraWinToolbars.UltraToolbar UltraToolbar0 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool0 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool2 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PriceReturn");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TotalReturn");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool6 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool7 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool8 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Compare");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool9 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Indices");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool10 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Economic");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool11 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool12 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Text");
            Infragistics.Win.Appearance Appearance0 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance1 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool13 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Indices");
            Infragistics.Win.Appearance Appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool14 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
            Infragistics.Win.Appearance Appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool15 = new Infragistics.Win.UltraWinToolbars.ButtonTool("3");
            Infragistics.Win.Appearance Appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool16 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance Appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool17 = new Infragistics.Win.UltraWinToolbars.ButtonTool("LogScale");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool18 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Economic");
            Infragistics.Win.Appearance Appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool19 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
            Infragistics.Win.Appearance Appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool20 = new Infragistics.Win.UltraWinToolbars.ButtonTool("In");
            Infragistics.Win.Appearance Appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool21 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Out");
            Infragistics.Win.Appearance Appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool22 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Def");
            Infragistics.Win.Appearance Appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool23 = new Infragistics.Win.UltraWinToolbars.ButtonTool("IntraDay");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool24 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Daily");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool25 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Weekly");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool26 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Monthly");
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool27 = new Infragistics.Win.UltraWinToolbars.ButtonTool("03726b0a-91e4-4d5e-b542-0a1b6b91df88");
            Infragistics.Win.Appearance Appearance12 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.StateButtonTool StateButtonTool0 = new Infragistics.Win.UltraWinToolbars.StateButtonTool("d57eb0f4-40ce-41f3-85ae-56e153d76028", "");
            Infragistics.Win.Appearance Appearance13 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool28 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ac9e17c4-e1ed-4383-9a05-a89fee753e83");
            Infragistics.Win.Appearance Appearance14 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool29 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance Appearance15 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool30 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance Appearance16 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool31 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance Appearance17 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool32 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance Appearance18 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool33 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
            Infragistics.Win.Appearance Appearance19 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool34 = new Infragistics.Win.UltraWinToolbars.ButtonTool("ChartZoom");
            Infragistics.Win.Appearance Appearance20 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool35 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Text");
            Infragistics.Win.Appearance Appearance21 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance Appearance22 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool36 = new Infragistics.Win.UltraWinToolbars.ButtonTool("PriceReturn");
            Infragistics.Win.Appearance Appearance23 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool37 = new Infragistics.Win.UltraWinToolbars.ButtonTool("TotalReturn");
            Infragistics.Win.Appearance Appearance24 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool ButtonTool38 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Compare");
            Infragistics.Win.Appearance Appearance25 = new Infragistics.Win.Appearance();
            UltraToolbar0.DockedColumn = 0;
            UltraToolbar0.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            UltraToolbar0.DockedRow = 0;
            UltraToolbar0.IsMainMenuBar = true;
            ButtonTool4.InstanceProps.IsFirstInGroup = true;
            ButtonTool9.InstanceProps.IsFirstInGroup = true;
            ButtonTool11.InstanceProps.IsFirstInGroup = true;
            UltraToolbar0.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool0,
            ButtonTool1,
            ButtonTool2,
            ButtonTool3,
            ButtonTool4,
            ButtonTool5,
            ButtonTool6,
            ButtonTool7,
            ButtonTool8,
            ButtonTool9,
            ButtonTool10,
            ButtonTool11,
            ButtonTool12});
            Appearance0.BackColor = System.Drawing.SystemColors.Control;
            Appearance0.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            Appearance0.ForeColor = System.Drawing.Color.MidnightBlue;
            UltraToolbar0.Settings.ToolAppearance = Appearance0;
            UltraToolbar0.Text = "ToolbarActions";
            ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            UltraToolbar0});
            ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            Appearance1.ForeColor = System.Drawing.Color.MidnightBlue;
            ToolbarsManager.ToolbarSettings.ToolAppearance = Appearance1;
            ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            Appearance2.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance2.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance2.Image = 6;
            ButtonTool13.SharedPropsInternal.AppearancesSmall.Appearance = Appearance2;
            ButtonTool13.SharedPropsInternal.Caption = "Indices";
            ButtonTool13.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            Appearance3.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            ButtonTool14.SharedPropsInternal.AppearancesLarge.Appearance = Appearance3;
            Appearance4.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance4.Image = 3;
            ButtonTool14.SharedPropsInternal.AppearancesSmall.Appearance = Appearance4;
            ButtonTool14.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            Appearance5.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance5.Image = 4;
            ButtonTool15.SharedPropsInternal.AppearancesSmall.Appearance = Appearance5;
            ButtonTool15.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyAlways;
            ButtonTool15.SharedPropsInternal.ToolTipText = "Local Explorer...";
            Appearance6.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance6.Image = 1;
            ButtonTool16.SharedPropsInternal.AppearancesSmall.Appearance = Appearance6;
            ButtonTool16.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            ButtonTool17.SharedPropsInternal.Caption = "Log Scale";
            ButtonTool17.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            Appearance7.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance7.Image = 7;
            ButtonTool18.SharedPropsInternal.AppearancesSmall.Appearance = Appearance7;
            ButtonTool18.SharedPropsInternal.Caption = "Economic";
            Appearance8.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance8.Image = 8;
            ButtonTool19.SharedPropsInternal.AppearancesSmall.Appearance = Appearance8;
            ButtonTool19.SharedPropsInternal.Caption = "Display Relationships...";
            ButtonTool19.SharedPropsInternal.Enabled = false;
            ButtonTool19.SharedPropsInternal.ToolTipText = "Display Relationships...";
            Appearance9.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance9.BackColor2 = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance9.Image = 9;
            ButtonTool20.SharedPropsInternal.AppearancesSmall.Appearance = Appearance9;
            ButtonTool20.SharedPropsInternal.ToolTipText = "Zoom In";
            Appearance10.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance10.Image = 10;
            ButtonTool21.SharedPropsInternal.AppearancesSmall.Appearance = Appearance10;
            ButtonTool21.SharedPropsInternal.ToolTipText = "Zoom Out";
            Appearance11.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance11.Image = 11;
            ButtonTool22.SharedPropsInternal.AppearancesSmall.Appearance = Appearance11;
            ButtonTool22.SharedPropsInternal.ToolTipText = "Zoom Default";
            ButtonTool23.SharedPropsInternal.Caption = "IntraDay";
            ButtonTool24.SharedPropsInternal.Caption = "Daily";
            ButtonTool25.SharedPropsInternal.Caption = "Weekly";
            ButtonTool26.SharedPropsInternal.Caption = "Monthly";
            Appearance12.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance12.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance12.Image = 13;
            ButtonTool27.SharedPropsInternal.AppearancesSmall.Appearance = Appearance12;
            ButtonTool27.SharedPropsInternal.Caption = "Frequency";
            ButtonTool27.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DropDownButtonOnly;
            Appearance13.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance13.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance13.Image = 13;
            StateButtonTool0.SharedPropsInternal.AppearancesSmall.Appearance = Appearance13;
            StateButtonTool0.SharedPropsInternal.Caption = "Frequency";
            StateButtonTool0.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DropDownButtonOnly;
            Appearance14.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance14.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance14.Image = 13;
            ButtonTool28.SharedPropsInternal.AppearancesSmall.Appearance = Appearance14;
            ButtonTool28.SharedPropsInternal.Caption = "Frequency";
            ButtonTool28.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DropDownButtonOnly;
            Appearance15.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance15.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance15.Image = 13;
            ButtonTool29.SharedPropsInternal.AppearancesSmall.Appearance = Appearance15;
            ButtonTool29.SharedPropsInternal.ToolTipText = "History";
            Appearance16.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance16.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance16.Image = 12;
            ButtonTool30.SharedPropsInternal.AppearancesSmall.Appearance = Appearance16;
            ButtonTool30.SharedPropsInternal.ToolTipText = "Frequency";
            Appearance17.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance17.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance17.Image = 15;
            ButtonTool31.SharedPropsInternal.AppearancesSmall.Appearance = Appearance17;
            ButtonTool31.SharedPropsInternal.ToolTipText = "Scale";
            Appearance18.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance18.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance18.Image = 14;
            ButtonTool32.SharedPropsInternal.AppearancesSmall.Appearance = Appearance18;
            ButtonTool32.SharedPropsInternal.ToolTipText = "Data";
            Appearance19.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance19.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance19.Image = 17;
            ButtonTool33.SharedPropsInternal.AppearancesSmall.Appearance = Appearance19;
            ButtonTool33.SharedPropsInternal.ToolTipText = "Interval Change";
            Appearance20.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance20.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance20.Image = 18;
            ButtonTool34.SharedPropsInternal.AppearancesSmall.Appearance = Appearance20;
            ButtonTool34.SharedPropsInternal.ToolTipText = "Zoom In/Out";
            Appearance21.Image = "Text.png";
            ButtonTool35.SharedPropsInternal.AppearancesLarge.Appearance = Appearance21;
            Appearance22.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance22.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance22.Image = "Text.png";
            ButtonTool35.SharedPropsInternal.AppearancesSmall.Appearance = Appearance22;
            ButtonTool35.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.DropDownButtonOnly;
            ButtonTool35.SharedPropsInternal.Visible = false;
            Appearance23.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance23.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance23.Image = "PricelReturn.png";
            ButtonTool36.SharedPropsInternal.AppearancesSmall.Appearance = Appearance23;
            ButtonTool36.SharedPropsInternal.Caption = "Price Return";
            Appearance24.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance24.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance24.Image = "TotalReturn.png";
            ButtonTool37.SharedPropsInternal.AppearancesSmall.Appearance = Appearance24;
            ButtonTool37.SharedPropsInternal.Caption = "Total Return";
            Appearance25.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance25.BackColorDisabled = System.Drawing.Color.FromArgb(0, 51, 102);
            Appearance25.Image = "edit ticker list.bmp";
            ButtonTool38.SharedPropsInternal.AppearancesSmall.Appearance = Appearance25;
            ButtonTool38.SharedPropsInternal.ToolTipText = "Add/Remove Tickers";
            ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            ButtonTool13,
            ButtonTool14,
            ButtonTool15,
            ButtonTool16,
            ButtonTool17,
            ButtonTool18,
            ButtonTool19,
            ButtonTool20,
            ButtonTool21,
            ButtonTool22,
            ButtonTool23,
            ButtonTool24,
            ButtonTool25,
            ButtonTool26,
            ButtonTool27,
            StateButtonTool0,
            ButtonTool28,
            ButtonTool29,
            ButtonTool30,
            ButtonTool31,
            ButtonTool32,
            ButtonTool33,
            ButtonTool34,
            ButtonTool35,
            ButtonTool36,
            ButtonTool37,
            ButtonTool38});
            this.ToolbarsManager.BeforeToolActivate += new Infragistics.Win.UltraWinToolbars.CancelableToolEventHandler(this.ToolbarsManager_BeforeToolActivate);
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            this.ToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ToolbarsManager_MouseLeaveElement);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 30);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 698);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(885, 30);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 698);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(912, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 728);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(912, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            //
            //IntraDayPriceDataSet
            //
            this.IntraDayPriceDataSet.DataSetName = "NewDataSet";
            this.IntraDayPriceDataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.IntraDayPrice});
            //
            //IntraDayPrice
            //
            this.IntraDayPrice.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2});
            this.IntraDayPrice.TableName = "IntraDayPrice";
            this.dataColumn1.ColumnName = "Time";
            this.dataColumn2.ColumnName = "Price";
            this.dataColumn2.DataType = typeof(double);
            //
            //dataSetNews
            //
            this.dataSetNews.DataSetName = "NewDataSet";
            this.dataSetNews.Tables.AddRange(new System.Data.DataTable[] {
            this.CompanyNews});
            //
            //CompanyNews
            //
            this.CompanyNews.Columns.AddRange(new System.Data.DataColumn[] {
            this.dateColumn,
            this.eventColumn,
            this.messageColumn,
            this.idColumn});
            this.CompanyNews.Constraints.AddRange(new System.Data.Constraint[] {
            new System.Data.UniqueConstraint("Constraint1", new string[] {
                        "Event",
                        "Date",
                        "ID"}, true)});
            this.CompanyNews.PrimaryKey = new System.Data.DataColumn[] {
        this.eventColumn,
        this.dateColumn,
        this.idColumn};
            this.CompanyNews.TableName = "CompanyNews";
            this.dateColumn.AllowDBNull = false;
            this.dateColumn.ColumnName = "Date";
            this.dateColumn.DataType = typeof(System.DateTime);
            this.eventColumn.AllowDBNull = false;
            this.eventColumn.ColumnName = "Event";
            this.eventColumn.DataType = typeof(int);
            this.eventColumn.DefaultValue = 0;
            this.messageColumn.AllowDBNull = false;
            this.messageColumn.ColumnName = "Message";
            this.messageColumn.DefaultValue = "";
            this.idColumn.AllowDBNull = false;
            this.idColumn.ColumnName = "ID";
            this.idColumn.DefaultValue = "";
            //
            //line9
            //
            this.line9.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.line9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.line9.ColorEach = false;
            this.line9.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.line9.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line9.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line9.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Bevel.StringColorTwo = "FF808080";
            this.line9.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line9.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line9.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line9.SeriesData = resources.GetString("line9.SeriesData");
            this.line9.Title = "line9";
            this.line9.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            this.line9.XValues.DataMember = "X";
            this.line9.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line9.YValues.DataMember = "Y";
            //
            //TechnicalLevelHolder
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "TechnicalLevelHolder";
            this.Size = new System.Drawing.Size(912, 728);
            this.Resize += new System.EventHandler(this.TechnicalLevelHolder_Resize);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTableDrawings)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.panelPriceAction.ResumeLayout(false);
            this.panelPriceAction.PerformLayout();
            this.panelAct.ResumeLayout(false);
            this.panelIntervalChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDelta)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpreadDelta_Sheet1)).EndInit();
            this.contextMenuStripChart.ResumeLayout(false);
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntraDayPriceDataSet)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.IntraDayPrice)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataSetNews)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.CompanyNews)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
