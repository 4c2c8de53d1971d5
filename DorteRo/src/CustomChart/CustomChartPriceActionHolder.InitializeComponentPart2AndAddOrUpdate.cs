/*
 * Wires the add button and the time-series radio buttons, lays out more designer controls, and
 * turns the form's state into a chart series. InitializeComponentPart2 builds the chart context
 * menu with its tagged history periods, positions the price-action check boxes, and styles the
 * hidden line, volume, point and bar series with their custom axes. AddOrUpdate reads chartState
 * and selectedMainKey to choose between adding and replacing. It then fills configContext from the
 * radio buttons and combos, and hands it to InitStateByAction. After that it removes any replaced
 * series, redraws through DoDisplay, saves settings and clears the context.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using Infragistics.Shared;
using Infragistics.Win.UltraWinTree;
using Microsoft.Web.WebView2.Core;
using Newtonsoft.Json;
using Steema.TeeChart.Styles;
using System.Collections.Specialized;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.Serialization.Formatters.Soap;
using System.Text;
using System.Xml;
using DorteRo.Constants;
using DorteRo.MFKeyCenter;
using DorteRo.Properties;
using DorteRo.commonGUI;
using Steema.TeeChart;
using Steema.TeeChart.Export;
using System.IO.Compression;
using DorteRo.KeyStats.KeyStatsCommon;
using Steema.TeeChart.Tools;
using FarPoint.Win.Spread;
using Infragistics.Win.UltraWinToolbars;
using Infragistics.Win.UltraWinDock;
using Infragistics.Win;
using Infragistics.Win.UltraWinTabControl;
using Infragistics.Win.UltraWinTabs;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Members this holder has in the same form as a sibling holder of the same family.
	/// </summary>
	public partial class CustomChartPriceActionHolder
	{
		// As in MFMainChartHolder
		private void addButton_Click(object sender, EventArgs e)
		{
			// The same button adds and updates; AddOrUpdate puts its text back to "Add" once an
			// update is done.
			this.AddOrUpdate();
		}

		// As in CustomChartEmbededHolder

        private void timeSeriesRadioButton_Click(object sender, EventArgs e)
        {
            RadioButton radioButton = sender as RadioButton;
            // A checked radio button is the only case that goes on; a null sender or an unchecked
            // button does nothing.
            if (radioButton == null || !radioButton.Checked)
            {
                return;
            }
            // The series chooser opens only while its button is enabled, so a click on a disabled
            // chooser has no effect.
            if (choiseTimeSeriesButton.Enabled)
            {
                choiseTimeSeriesButton_Click(sender, e);
            }
        }

		// The price-action check boxes InitializeComponent leaves after checkBoxDividendCompare
		// (named, as the colour list keys them by Name), then the line series as in
		// CustomChartEmbededHolder's InitializeComponentPart2.
        private void InitializeComponentPart2()
        {
            this.topChart.Header.Lines = new string[] { "", "" };
            this.topChart.Dock = System.Windows.Forms.DockStyle.Fill;
            // 
            // contextMenuStripChart: the menu the History, Data, Scale and Delta tools open, the history
            // periods in their submenu with the tags setHistoryBaseDateToolStripMenuItem_Clicked reads
            // (as CustomChartEmbededHolder lays it out)
            // 
            this.defaultToolStripMenuItem.Text = "Default";
            this.defaultToolStripMenuItem.Tag = "def";
            this.defaultToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.year1ToolStripMenuItem.Text = "1 year";
            this.year1ToolStripMenuItem.Tag = "year1";
            this.year1ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years2ToolStripMenuItem.Text = "2 years";
            this.years2ToolStripMenuItem.Tag = "year2";
            this.years2ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years3ToolStripMenuItem.Text = "3 years";
            this.years3ToolStripMenuItem.Tag = "year3";
            this.years3ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years5ToolStripMenuItem.Text = "5 years";
            this.years5ToolStripMenuItem.Tag = "year5";
            this.years5ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years10ToolStripMenuItem.Text = "10 years";
            this.years10ToolStripMenuItem.Tag = "year10";
            this.years10ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years15ToolStripMenuItem.Text = "15 years";
            this.years15ToolStripMenuItem.Tag = "year15";
            this.years15ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years20ToolStripMenuItem.Text = "20 years";
            this.years20ToolStripMenuItem.Tag = "year20";
            this.years20ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years25ToolStripMenuItem.Text = "25 years";
            this.years25ToolStripMenuItem.Tag = "year25";
            this.years25ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.years30ToolStripMenuItem.Text = "30 years";
            this.years30ToolStripMenuItem.Tag = "year30";
            this.years30ToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.maxToolStripMenuItem.Text = "Max";
            this.maxToolStripMenuItem.Tag = "max";
            this.maxToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.customToolStripMenuItem.Text = "Custom...";
            this.customToolStripMenuItem.Tag = "custom";
            this.customToolStripMenuItem.Click += new System.EventHandler(this.setHistoryBaseDateToolStripMenuItem_Clicked);
            this.defaultToolStripMenuItem.Checked = true;
            this.historyToolStripMenuItem.Text = "History";
            this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] { this.defaultToolStripMenuItem, this.year1ToolStripMenuItem, this.years2ToolStripMenuItem, this.years3ToolStripMenuItem, this.years5ToolStripMenuItem, this.years10ToolStripMenuItem, this.years15ToolStripMenuItem, this.years20ToolStripMenuItem, this.years25ToolStripMenuItem, this.years30ToolStripMenuItem, this.maxToolStripMenuItem, this.customToolStripMenuItem });
            this.displayDataToolStripMenuItem.Text = "Display Data";
            this.displayDataToolStripMenuItem.Click += new System.EventHandler(this.displayDataToolStripMenuItem_Clicked);
            this.scaleToolStripMenuItem.Text = "Log Scale";
            this.displayIntervalChangeToolStripMenuItem.Text = "View Interval Change For...";
            this.displayIntervalChangeToolStripMenuItem.Enabled = false;
            this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] { this.historyToolStripMenuItem, this.displayDataToolStripMenuItem, this.toolStripSeparator1, this.scaleToolStripMenuItem, this.displayIntervalChangeToolStripMenuItem, this.frequencyToolStripMenuItem });
            this.topChart.ContextMenuStrip = this.contextMenuStripChart;
            // 
            // checkBoxCFCompare
            // 
            this.checkBoxCFCompare.AutoSize = true;
            this.checkBoxCFCompare.Location = new System.Drawing.Point(507, 176);
            this.checkBoxCFCompare.Name = "checkBoxCFCompare";
            this.checkBoxCFCompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxCFCompare.TabIndex = 82;
            this.checkBoxCFCompare.Text = "Cash Flow";
            this.checkBoxCFCompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxEarningsCompare
            // 
            this.checkBoxEarningsCompare.AutoSize = true;
            this.checkBoxEarningsCompare.Location = new System.Drawing.Point(507, 116);
            this.checkBoxEarningsCompare.Name = "checkBoxEarningsCompare";
            this.checkBoxEarningsCompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEarningsCompare.TabIndex = 81;
            this.checkBoxEarningsCompare.Text = "Earnings";
            this.checkBoxEarningsCompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxRevenueCompare
            // 
            this.checkBoxRevenueCompare.AutoSize = true;
            this.checkBoxRevenueCompare.Location = new System.Drawing.Point(507, 136);
            this.checkBoxRevenueCompare.Name = "checkBoxRevenueCompare";
            this.checkBoxRevenueCompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxRevenueCompare.TabIndex = 80;
            this.checkBoxRevenueCompare.Text = "Revenue";
            this.checkBoxRevenueCompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeerCompare
            // 
            this.checkBoxPeerCompare.AutoSize = true;
            this.checkBoxPeerCompare.Location = new System.Drawing.Point(359, 236);
            this.checkBoxPeerCompare.Name = "checkBoxPeerCompare";
            this.checkBoxPeerCompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxPeerCompare.TabIndex = 79;
            this.checkBoxPeerCompare.Text = "Peer";
            this.checkBoxPeerCompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxZSICompare
            // 
            this.checkBoxZSICompare.AutoSize = true;
            this.checkBoxZSICompare.Location = new System.Drawing.Point(359, 216);
            this.checkBoxZSICompare.Name = "checkBoxZSICompare";
            this.checkBoxZSICompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZSICompare.TabIndex = 78;
            this.checkBoxZSICompare.Text = "Expanded Industry";
            this.checkBoxZSICompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxZICompare
            // 
            this.checkBoxZICompare.AutoSize = true;
            this.checkBoxZICompare.Location = new System.Drawing.Point(359, 196);
            this.checkBoxZICompare.Name = "checkBoxZICompare";
            this.checkBoxZICompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZICompare.TabIndex = 77;
            this.checkBoxZICompare.Text = "Industry";
            this.checkBoxZICompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxZSCompare
            // 
            this.checkBoxZSCompare.AutoSize = true;
            this.checkBoxZSCompare.Location = new System.Drawing.Point(359, 176);
            this.checkBoxZSCompare.Name = "checkBoxZSCompare";
            this.checkBoxZSCompare.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZSCompare.TabIndex = 76;
            this.checkBoxZSCompare.Text = "Sector";
            this.checkBoxZSCompare.UseVisualStyleBackColor = true;
            // 
            // checkBoxGS
            // 
            this.checkBoxGS.AutoSize = true;
            this.checkBoxGS.Location = new System.Drawing.Point(27, 156);
            this.checkBoxGS.Name = "checkBoxGS";
            this.checkBoxGS.Size = new System.Drawing.Size(90, 17);
            this.checkBoxGS.TabIndex = 75;
            this.checkBoxGS.Text = "Global Sector";
            this.checkBoxGS.UseVisualStyleBackColor = true;
            // 
            // checkBoxDividend
            // 
            this.checkBoxDividend.AutoSize = true;
            this.checkBoxDividend.Location = new System.Drawing.Point(175, 156);
            this.checkBoxDividend.Name = "checkBoxDividend";
            this.checkBoxDividend.Size = new System.Drawing.Size(90, 17);
            this.checkBoxDividend.TabIndex = 74;
            this.checkBoxDividend.Text = "Dividend";
            this.checkBoxDividend.UseVisualStyleBackColor = true;
            // 
            // checkBoxCashFlow
            // 
            this.checkBoxCashFlow.AutoSize = true;
            this.checkBoxCashFlow.Location = new System.Drawing.Point(175, 176);
            this.checkBoxCashFlow.Name = "checkBoxCashFlow";
            this.checkBoxCashFlow.Size = new System.Drawing.Size(90, 17);
            this.checkBoxCashFlow.TabIndex = 73;
            this.checkBoxCashFlow.Text = "Cash Flow";
            this.checkBoxCashFlow.UseVisualStyleBackColor = true;
            // 
            // checkBoxEarnings
            // 
            this.checkBoxEarnings.AutoSize = true;
            this.checkBoxEarnings.Location = new System.Drawing.Point(175, 116);
            this.checkBoxEarnings.Name = "checkBoxEarnings";
            this.checkBoxEarnings.Size = new System.Drawing.Size(90, 17);
            this.checkBoxEarnings.TabIndex = 72;
            this.checkBoxEarnings.Text = "Earnings";
            this.checkBoxEarnings.UseVisualStyleBackColor = true;
            // 
            // checkBoxRevenue
            // 
            this.checkBoxRevenue.AutoSize = true;
            this.checkBoxRevenue.Location = new System.Drawing.Point(175, 136);
            this.checkBoxRevenue.Name = "checkBoxRevenue";
            this.checkBoxRevenue.Size = new System.Drawing.Size(90, 17);
            this.checkBoxRevenue.TabIndex = 71;
            this.checkBoxRevenue.Text = "Revenue";
            this.checkBoxRevenue.UseVisualStyleBackColor = true;
            // 
            // checkBoxPeer
            // 
            this.checkBoxPeer.AutoSize = true;
            this.checkBoxPeer.Location = new System.Drawing.Point(27, 256);
            this.checkBoxPeer.Name = "checkBoxPeer";
            this.checkBoxPeer.Size = new System.Drawing.Size(90, 17);
            this.checkBoxPeer.TabIndex = 70;
            this.checkBoxPeer.Text = "Peer";
            this.checkBoxPeer.UseVisualStyleBackColor = true;
            // 
            // checkBoxZSI
            // 
            this.checkBoxZSI.AutoSize = true;
            this.checkBoxZSI.Location = new System.Drawing.Point(27, 236);
            this.checkBoxZSI.Name = "checkBoxZSI";
            this.checkBoxZSI.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZSI.TabIndex = 69;
            this.checkBoxZSI.Text = "Expanded Industry";
            this.checkBoxZSI.UseVisualStyleBackColor = true;
            // 
            // checkBoxZI
            // 
            this.checkBoxZI.AutoSize = true;
            this.checkBoxZI.Location = new System.Drawing.Point(27, 216);
            this.checkBoxZI.Name = "checkBoxZI";
            this.checkBoxZI.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZI.TabIndex = 68;
            this.checkBoxZI.Text = "Industry";
            this.checkBoxZI.UseVisualStyleBackColor = true;
            // 
            // checkBoxZS
            // 
            this.checkBoxZS.AutoSize = true;
            this.checkBoxZS.Location = new System.Drawing.Point(27, 196);
            this.checkBoxZS.Name = "checkBoxZS";
            this.checkBoxZS.Size = new System.Drawing.Size(90, 17);
            this.checkBoxZS.TabIndex = 67;
            this.checkBoxZS.Text = "Sector";
            this.checkBoxZS.UseVisualStyleBackColor = true;
            // 
            // line1
            // 
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";

            // 
            // line2
            // 
            this.line2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
            this.line2.ColorEach = false;
            this.line2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
            this.line2.LinePen.Width = 2;
            this.line2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Bevel.StringColorTwo = "FF808080";
            this.line2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line2.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line2.Pointer.HorizSize = 1;
            this.line2.Pointer.Pen.Visible = false;
            this.line2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line2.Pointer.VertSize = 1;
            this.line2.Pointer.Visible = true;
            this.line2.Title = "line2";
            this.line2.Visible = false;
            this.line2.XValues.DataMember = "X";
            this.line2.XValues.DateTime = true;
            this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line2.YValues.DataMember = "Y";

            // 
            // line3
            // 
            this.line3.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.line3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
            this.line3.ColorEach = false;
            this.line3.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(46)))), ((int)(((byte)(12)))));
            this.line3.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.line3.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line3.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line3.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line3.Marks.Bevel.StringColorTwo = "FF808080";
            this.line3.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line3.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line3.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line3.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line3.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line3.Pointer.HorizSize = 1;
            this.line3.Pointer.Pen.Visible = false;
            this.line3.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line3.Pointer.VertSize = 1;
            this.line3.Pointer.Visible = true;
            this.line3.Title = "line3";
            this.line3.Visible = false;
            this.line3.XValues.DataMember = "X";
            this.line3.XValues.DateTime = true;
            this.line3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line3.YValues.DataMember = "Y";

            // 
            // line4
            // 
            this.line4.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.line4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.line4.ColorEach = false;
            this.line4.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(91)))), ((int)(((byte)(101)))));
            this.line4.LinePen.Width = 2;
            this.line4.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line4.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line4.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Bevel.StringColorTwo = "FF808080";
            this.line4.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line4.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line4.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line4.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line4.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line4.Pointer.HorizSize = 1;
            this.line4.Pointer.Pen.Visible = false;
            this.line4.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line4.Pointer.VertSize = 1;
            this.line4.Pointer.Visible = true;
            this.line4.Title = "line4";
            this.line4.Visible = false;
            this.line4.XValues.DataMember = "X";
            this.line4.XValues.DateTime = true;
            this.line4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line4.YValues.DataMember = "Y";

            // 
            // line5
            // 
            this.line5.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.line5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.line5.ColorEach = false;
            this.line5.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(38)))), ((int)(((byte)(64)))));
            this.line5.LinePen.Width = 2;
            this.line5.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line5.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line5.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Bevel.StringColorTwo = "FF808080";
            this.line5.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line5.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line5.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line5.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line5.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line5.Pointer.HorizSize = 1;
            this.line5.Pointer.Pen.Visible = false;
            this.line5.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line5.Pointer.VertSize = 1;
            this.line5.Pointer.Visible = true;
            this.line5.Title = "line5";
            this.line5.Visible = false;
            this.line5.XValues.DataMember = "X";
            this.line5.XValues.DateTime = true;
            this.line5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line5.YValues.DataMember = "Y";

            // 
            // line6
            // 
            this.line6.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.line6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.line6.ColorEach = false;
            this.line6.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(74)))), ((int)(((byte)(59)))));
            this.line6.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.line6.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line6.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line6.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Bevel.StringColorTwo = "FF808080";
            this.line6.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line6.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line6.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line6.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line6.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line6.Pointer.HorizSize = 1;
            this.line6.Pointer.Pen.Visible = false;
            this.line6.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line6.Pointer.VertSize = 1;
            this.line6.Pointer.Visible = true;
            this.line6.Title = "line6";
            this.line6.Visible = false;
            this.line6.XValues.DataMember = "X";
            this.line6.XValues.DateTime = true;
            this.line6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line6.YValues.DataMember = "Y";

            // 
            // line7
            // 
            this.line7.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
            this.line7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
            this.line7.ColorEach = false;
            this.line7.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(5)))), ((int)(((byte)(8)))));
            this.line7.LinePen.Width = 2;
            this.line7.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line7.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line7.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Bevel.StringColorTwo = "FF808080";
            this.line7.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line7.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line7.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line7.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line7.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line7.Pointer.HorizSize = 1;
            this.line7.Pointer.Pen.Visible = false;
            this.line7.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line7.Pointer.VertSize = 1;
            this.line7.Pointer.Visible = true;
            this.line7.Title = "line7";
            this.line7.Visible = false;
            this.line7.XValues.DataMember = "X";
            this.line7.XValues.DateTime = true;
            this.line7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line7.YValues.DataMember = "Y";

            // 
            // line8
            // 
            this.line8.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
            this.line8.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
            this.line8.ColorEach = false;
            this.line8.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(115)))), ((int)(((byte)(56)))));
            this.line8.LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
            this.line8.LinePen.Width = 2;
            this.line8.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line8.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line8.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line8.Marks.Bevel.StringColorTwo = "FF808080";
            this.line8.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line8.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line8.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line8.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line8.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line8.Pointer.HorizSize = 1;
            this.line8.Pointer.Pen.Visible = false;
            this.line8.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line8.Pointer.VertSize = 1;
            this.line8.Pointer.Visible = true;
            this.line8.Title = "line8";
            this.line8.Visible = false;
            this.line8.XValues.DataMember = "X";
            this.line8.XValues.DateTime = true;
            this.line8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line8.YValues.DataMember = "Y";

            // 
            // line9
            // 
            this.line9.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.line9.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.line9.ColorEach = false;
            this.line9.CustomVertAxis = this.axis2;
            this.line9.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(110)))), ((int)(((byte)(95)))));
            this.line9.LinePen.Width = 2;
            this.line9.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line9.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line9.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Bevel.StringColorTwo = "FF808080";
            this.line9.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line9.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line9.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line9.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line9.Pointer.HorizSize = 1;
            this.line9.Pointer.Pen.Visible = false;
            this.line9.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line9.Pointer.VertSize = 1;
            this.line9.Pointer.Visible = true;
            this.line9.Title = "line9";
            this.line9.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line9.Visible = false;
            this.line9.XValues.DataMember = "X";
            this.line9.XValues.DateTime = true;
            this.line9.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line9.YValues.DataMember = "Y";

            // 
            // line10
            // 
            this.line10.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.line10.Color = System.Drawing.Color.FromArgb(((int)(((byte)(112)))), ((int)(((byte)(112)))), ((int)(((byte)(112)))));
            this.line10.ColorEach = false;
            this.line10.CustomVertAxis = this.axis2;
            this.line10.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
            this.line10.LinePen.Width = 2;
            this.line10.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line10.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line10.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line10.Marks.Bevel.StringColorTwo = "FF808080";
            this.line10.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line10.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line10.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line10.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line10.Pointer.HorizSize = 1;
            this.line10.Pointer.Pen.Visible = false;
            this.line10.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line10.Pointer.VertSize = 1;
            this.line10.Pointer.Visible = true;
            this.line10.Title = "line10";
            this.line10.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line10.Visible = false;
            this.line10.XValues.DataMember = "X";
            this.line10.XValues.DateTime = true;
            this.line10.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line10.YValues.DataMember = "Y";

            // 
            // line11
            // 
            this.line11.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.line11.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.line11.ColorEach = false;
            this.line11.CustomVertAxis = this.axis2;
            this.line11.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.line11.LinePen.Width = 2;
            this.line11.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line11.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line11.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line11.Marks.Bevel.StringColorTwo = "FF808080";
            this.line11.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line11.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line11.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line11.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line11.Pointer.HorizSize = 1;
            this.line11.Pointer.Pen.Visible = false;
            this.line11.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line11.Pointer.VertSize = 1;
            this.line11.Pointer.Visible = true;
            this.line11.Title = "line11";
            this.line11.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line11.Visible = false;
            this.line11.XValues.DataMember = "X";
            this.line11.XValues.DateTime = true;
            this.line11.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line11.YValues.DataMember = "Y";

            // 
            // line12
            // 
            this.line12.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.line12.Color = System.Drawing.Color.FromArgb(((int)(((byte)(180)))), ((int)(((byte)(180)))), ((int)(((byte)(180)))));
            this.line12.ColorEach = false;
            this.line12.CustomVertAxis = this.axis3;
            this.line12.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(108)))), ((int)(((byte)(108)))), ((int)(((byte)(108)))));
            this.line12.LinePen.Width = 2;
            this.line12.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line12.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line12.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Bevel.StringColorTwo = "FF808080";
            this.line12.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line12.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line12.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line12.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line12.Pointer.HorizSize = 1;
            this.line12.Pointer.Pen.Visible = false;
            this.line12.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line12.Pointer.VertSize = 1;
            this.line12.Pointer.Visible = true;
            this.line12.Title = "line12";
            this.line12.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line12.Visible = false;
            this.line12.XValues.DataMember = "X";
            this.line12.XValues.DateTime = true;
            this.line12.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line12.YValues.DataMember = "Y";

            // 
            // line13
            // 
            this.line13.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line13.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line13.ColorEach = false;
            this.line13.CustomVertAxis = this.axis3;
            this.line13.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.line13.LinePen.Width = 2;
            this.line13.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line13.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line13.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line13.Marks.Bevel.StringColorTwo = "FF808080";
            this.line13.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line13.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line13.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line13.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line13.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.line13.Pointer.HorizSize = 1;
            this.line13.Pointer.Pen.Visible = false;
            this.line13.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line13.Pointer.VertSize = 1;
            this.line13.Pointer.Visible = true;
            this.line13.Title = "line13";
            this.line13.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line13.Visible = false;
            this.line13.XValues.DataMember = "X";
            this.line13.XValues.DateTime = true;
            this.line13.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line13.YValues.DataMember = "Y";

            // 
            // line14
            // 
            this.line14.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line14.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line14.ColorEach = false;
            this.line14.CustomVertAxis = this.axis3;
            this.line14.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.line14.LinePen.Width = 2;
            this.line14.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line14.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line14.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line14.Marks.Bevel.StringColorTwo = "FF808080";
            this.line14.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line14.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line14.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line14.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line14.Pointer.HorizSize = 2;
            this.line14.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line14.Pointer.VertSize = 2;
            this.line14.Title = "line14";
            this.line14.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line14.Visible = false;
            this.line14.XValues.DataMember = "X";
            this.line14.XValues.DateTime = true;
            this.line14.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line14.YValues.DataMember = "Y";

            // 
            // volume1
            // 
            this.volume1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.volume1.ClickableLine = false;
            this.volume1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.volume1.ColorEach = false;
            this.volume1.CustomVertAxis = this.axis1;
            this.volume1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.volume1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.volume1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.volume1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.volume1.Marks.Bevel.StringColorTwo = "FF808080";
            this.volume1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.volume1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.volume1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.volume1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.volume1.ShowInLegend = false;
            this.volume1.Title = "volume1";
            this.volume1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.volume1.Visible = false;
            this.volume1.XValues.DataMember = "X";
            this.volume1.XValues.DateTime = true;
            this.volume1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.volume1.YValues.DataMember = "Y";

            // 
            // points1
            // 
            this.points1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.points1.ColorEach = false;
            this.points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.points1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Bevel.StringColorTwo = "FF808080";
            this.points1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(192)))), ((int)(((byte)(192)))));
            this.points1.Pointer.HorizSize = 2;
            this.points1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(153)))), ((int)(((byte)(115)))), ((int)(((byte)(115)))));
            this.points1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.points1.Pointer.VertSize = 2;
            this.points1.Title = "points1";
            this.points1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            this.points1.Visible = false;
            this.points1.XValues.DataMember = "X";
            this.points1.XValues.DateTime = true;
            this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points1.YValues.DataMember = "Y";

            // 
            // points2
            // 
            this.points2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.points2.ColorEach = false;
            this.points2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
            this.points2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points2.Marks.Bevel.StringColorTwo = "FF808080";
            this.points2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points2.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.points2.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.points2.Pointer.HorizSize = 2;
            this.points2.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
            this.points2.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.points2.Pointer.VertSize = 2;
            this.points2.Title = "points2";
            this.points2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Right;
            this.points2.Visible = false;
            this.points2.XValues.DataMember = "X";
            this.points2.XValues.DateTime = true;
            this.points2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points2.YValues.DataMember = "Y";

            // 
            // bar3D1
            // 
            this.bar3D1.BarWidthPercent = 50;
            this.bar3D1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D1.ColorEach = false;
            this.bar3D1.CustomVertAxis = this.axis2;
            this.bar3D1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar3D1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3D1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar3D1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar3D1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3D1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar3D1.Marks.Visible = false;
            this.bar3D1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(77)))), ((int)(((byte)(77)))));
            this.bar3D1.ShowInLegend = false;
            this.bar3D1.Title = "bar3D1";
            this.bar3D1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar3D1.Visible = false;
            this.bar3D1.XValues.DataMember = "X";
            this.bar3D1.XValues.DateTime = true;
            this.bar3D1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar3D1.YValues.DataMember = "Bar";

            // 
            // bar3D2
            // 
            this.bar3D2.BarWidthPercent = 50;
            this.bar3D2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.bar3D2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
            this.bar3D2.ColorEach = false;
            this.bar3D2.CustomVertAxis = this.axis3;
            this.bar3D2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar3D2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3D2.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar3D2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar3D2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3D2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar3D2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar3D2.Marks.Visible = false;
            this.bar3D2.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(91)))), ((int)(((byte)(101)))));
            this.bar3D2.ShowInLegend = false;
            this.bar3D2.Title = "bar3D2";
            this.bar3D2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar3D2.Visible = false;
            this.bar3D2.XValues.DataMember = "X";
            this.bar3D2.XValues.DateTime = true;
            this.bar3D2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar3D2.YValues.DataMember = "Bar";

            // 
            // line15
            // 
            this.line15.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line15.Brush.Visible = false;
            this.line15.Color = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
            this.line15.ColorEach = false;
            this.line15.CustomVertAxis = this.axis4;
            this.line15.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
            this.line15.LinePen.Visible = false;
            this.line15.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line15.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line15.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line15.Marks.Bevel.StringColorTwo = "FF808080";
            this.line15.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line15.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line15.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line15.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line15.ShowInLegend = false;
            this.line15.Title = "line15";
            this.line15.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.line15.Visible = false;
            this.line15.XValues.DataMember = "X";
            this.line15.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line15.YValues.DataMember = "Y";

            // 
            // bar1
            // 
            this.bar1.BarWidthPercent = 50;
            this.bar1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.bar1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
            this.bar1.ColorEach = false;
            this.bar1.CustomHorizAxis = this.axis5;
            this.bar1.CustomVertAxis = this.axis2;
            this.bar1.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.bar1.Marks.ArrowLength = 10;
            this.bar1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar1.Marks.Visible = false;
            this.bar1.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            this.bar1.OffsetPercent = 100;
            this.bar1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(153)))));
            this.bar1.Pen.Visible = false;
            this.bar1.ShowInLegend = false;
            this.bar1.Title = "bar1";
            this.bar1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar1.Visible = false;
            this.bar1.XValues.DataMember = "X";
            this.bar1.XValues.DateTime = true;
            this.bar1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar1.YValues.DataMember = "Bar";

            // 
            // bar2
            // 
            this.bar2.BarWidthPercent = 50;
            this.bar2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.bar2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
            this.bar2.ColorEach = false;
            this.bar2.CustomHorizAxis = this.axis5;
            this.bar2.CustomVertAxis = this.axis2;
            this.bar2.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.bar2.Marks.ArrowLength = 10;
            this.bar2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar2.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar2.Marks.Visible = false;
            this.bar2.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            this.bar2.OffsetPercent = 100;
            this.bar2.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(38)))), ((int)(((byte)(64)))));
            this.bar2.Pen.Visible = false;
            this.bar2.ShowInLegend = false;
            this.bar2.Title = "bar2";
            this.bar2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar2.Visible = false;
            this.bar2.XValues.DataMember = "X";
            this.bar2.XValues.DateTime = true;
            this.bar2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar2.YValues.DataMember = "Bar";

            // 
            // bar3
            // 
            this.bar3.BarWidthPercent = 50;
            this.bar3.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.bar3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
            this.bar3.ColorEach = false;
            this.bar3.CustomHorizAxis = this.axis5;
            this.bar3.CustomVertAxis = this.axis2;
            this.bar3.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.bar3.Marks.ArrowLength = 10;
            this.bar3.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.bar3.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.bar3.Marks.Bevel.StringColorOne = "FFFFFFFF";
        }
		// As in MFMainChartHolder
		private void AddOrUpdate()
		{
			// These flags are reset on every call, so no state from an earlier add or update
			// carries over.
			this.mainHasTechnical = false;
			bool isUpdate = false;
			this.itIsUpdateTime = false;
			// An update needs both the update state and a chart series that still exists for the
			// selected key. Otherwise the series is added as new and indexOfUpdated is -1.
			if (this.chartState == ChartState.tsUpdate && this.dictOfMainSeriesSelected.ContainsKey(this.selectedMainKey))
			{
				this.indexOfUpdated = this.topChart.Series.IndexOf(this.dictOfMainSeriesSelected[selectedMainKey]);
				this.itIsUpdateTime = true;
				isUpdate = true;
				// When the series being updated hosts the current technicals, mainHasTechnical is
				// set so the overlay branch below can keep them.
				if (string.CompareOrdinal(this.selectedMainKey, this.currentTechnicalMainKey) == 0)
				{
					this.mainHasTechnical = true;
				}
			}
			else
			{
				this.indexOfUpdated = -1;
			}
			// The color is reset before validation, so a failed validation still leaves it empty.
			this.configContext.seriesColor = Color.Empty;
			if (this.ValidateFillContextInput())
			{
				this.configContext.compareCode = "NONE";
				this.configContext.mfTimeSeriesCode = string.Empty;
				// Each attempt gets a fresh group ID, so two adds with the same settings never
				// share one.
				this.configContext.currentGroupID = string.Copy(CommonFunctions.GetGuidName());
				switch (this.internalState)
				{
				case ContextBase.InternalState.stockTicker:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.saveLastUsedTickers.ticker = this.configContext.ticker;
					break;
				case ContextBase.InternalState.tickerETF:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.saveLastUsedTickers.mainETFTicker = this.configContext.ticker;
					break;
				case ContextBase.InternalState.tickerMF:
					this.configContext.ticker = this.nameOfDisplayTextBox.Text;
					this.configContext.mainMFTicker = this.configContext.ticker;
					this.saveLastUsedTickers.mainMFTicker = this.configContext.ticker;
					this.configContext.mfTimeSeriesCode = (string)this.comboBoxMFTimeSeries.Tag;
					break;
				case ContextBase.InternalState.indices:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.industry:
					this.configContext.ticker = string.Empty;
					break;
				case ContextBase.InternalState.economic:
					this.saveLastUsedTickers.economicMainTicker = this.configContext.economicMainTicker;
					this.configContext.ticker = string.Empty;
					break;
				}
				// The compare fields are set to defaults again here, so only the overlay branch
				// below can change them.
				this.needDPforTchIndAndOvr = false;
				this.configContext.viewVolume = false;
				this.configContext.compareCode = "NONE";
				this.configContext.compareTicker = "";
				// Price overlays for stocks and ETFs are compared against the fixed ticker "SP5M"
				// with compare code "TKR". Every other case keeps "NONE".
				if ((this.tickerRadioButton.Checked || this.EtfTickerRadioButton.Checked) && (this.ovrPriceRadioButton.Checked || this.ovrPriceRadioButtonAndVolume.Checked))
				{
					this.needDPforTchIndAndOvr = true;
					this.configContext.compareCode = "TKR";
					this.configContext.compareTicker = "SP5M";
					this.configContext.viewVolume = this.ovrPriceRadioButtonAndVolume.Checked;
					if (this.comboBoxPriceAs.Enabled)
					{
						// Only indexes 0 to 2 are mapped. Any other index, such as -1 with nothing
						// selected, leaves priceTypeState as an earlier call set it.
						int selectedIndex = this.comboBoxPriceAs.SelectedIndex;
						switch (selectedIndex)
						{
						case 0:
							this.priceTypeState = ContextBase.PricePresentAs.prcCandlesticks;
							break;
						case 1:
							this.priceTypeState = ContextBase.PricePresentAs.prcOHLCBars;
							break;
						case 2:
							this.priceTypeState = ContextBase.PricePresentAs.prcLine;
							break;
						}
					}
					else
					{
						// When the price-style combo is disabled, the technical link is dropped
						// and the style falls back to prcOther.
						this.mainHasTechnical = false;
						this.priceTypeState = ContextBase.PricePresentAs.prcOther;
					}
				}
				else
				{
					this.priceTypeState = ContextBase.PricePresentAs.prcOther;
				}
				// With nothing selected the index is -1, and the default case gives performance.
				int selectedIndex2 = this.comboBoxDisplay.SelectedIndex;
				switch (selectedIndex2)
				{
				// For mutual funds, both display choices 0 and 1 depend only on the time-series
				// code: "MF0" gives performance, and any other code gives value.
				case 0:
					if (this.internalState != ContextBase.InternalState.tickerMF)
					{
						this.displayLineAs = ContextBase.DisplayAs.performance;
					}
					else
					{
						string timeSeriesCode = this.configContext.mfTimeSeriesCode;
						if (string.CompareOrdinal(timeSeriesCode, "MF0") == 0)
						{
							this.displayLineAs = ContextBase.DisplayAs.performance;
						}
						else
						{
							this.displayLineAs = ContextBase.DisplayAs.value;
						}
					}
					break;
				case 1:
				{
					// For a non-MF ticker, mfTimeSeriesCode is still the empty string set above.
					// The check below therefore also gives value, for example "" vs "MF0" is not
					// equal.
					if (this.internalState != ContextBase.InternalState.tickerMF)
					{
						this.displayLineAs = ContextBase.DisplayAs.value;
					}
					string timeSeriesCode = this.configContext.mfTimeSeriesCode;
					if (string.CompareOrdinal(timeSeriesCode, "MF0") == 0)
					{
						this.displayLineAs = ContextBase.DisplayAs.performance;
					}
					else
					{
						this.displayLineAs = ContextBase.DisplayAs.value;
					}
					break;
				}
				case 2:
					this.displayLineAs = ContextBase.DisplayAs.prcChangeP2P;
					break;
				// These combo positions map differently from RestoreSelectedSettings, where index
				// 3 is prcChangeP2PminYear and 4 is changeP2P. The two mappings must be kept in
				// mind together when editing either side.
				case 3:
					this.displayLineAs = ContextBase.DisplayAs.changeP2P;
					break;
				case 4:
					this.displayLineAs = ContextBase.DisplayAs.prcChangeP2PminYear;
					break;
				case 5:
					this.displayLineAs = ContextBase.DisplayAs.changeP2PminYear;
					break;
				default:
					this.displayLineAs = ContextBase.DisplayAs.performance;
					break;
				}
				// When the display combo is bound to dataTransfRelativeTable, its selected value
				// replaces the index mapping above. That value must unbox as an int.
				if (this.comboBoxDisplay.DataSource == this.dataTransfRelativeTable)
					this.displayLineAs = (ContextBase.DisplayAs)(int)this.comboBoxDisplay.SelectedValue;
				// The history period comes from the live context, not from the form, so the new
				// series uses the chart's current period.
				this.configContext.HistoryPeriod = this.context.HistoryPeriod;
				this.configContext.internalState = this.internalState;
				this.configContext.displayAs = this.displayLineAs;
				this.configContext.pricePresentAs = this.priceTypeState;
				// The new line's title starts with the text of the name box.
				this.currentTextTickerForAddSeries = this.nameOfDisplayTextBox.Text;
				// If InitStateByAction returns false, nothing is drawn, saved or flagged as
				// changed. The colour reset and ClearContext below still run.
				if (this.InitStateByAction(this.localAction, out ActionDescription cloneAction, out Series series))
				{
					// The relative line is built only when the relative combo is past its first
					// entry and a relative action exists. It is built on the cloned action and the
					// series just made.
					if (this.comboBoxRelativeTo.SelectedIndex > 0 && this.localRelativeAction != null)
						this.InitRelativeLine(cloneAction, series);
					// Only a price overlay that had technicals keeps them. The key now points at
					// the new series, and the interval menu and price combo are resynced to it.
					if (this.needDPforTchIndAndOvr && this.mainHasTechnical)
					{
						this.currentTechnicalMainKey = this.currentNewMainKey;
						// The menu position i is used as the index into comboBoxPriceSeries, so
						// both lists must keep the same order. The loop has no break, so the last
						// matching tag wins.
						for (int i = 0; i < this.displayIntervalChangeToolStripMenuItem.DropDownItems.Count; i++)
						{
							if (this.currentNewMainKey == (string)this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Tag)
							{
								this.currentTechnicalTitle = this.displayIntervalChangeToolStripMenuItem.DropDownItems[i].Text;
								this.comboBoxPriceSeries.SelectedIndex = i;
							}
						}
					}
					else if (string.CompareOrdinal(this.selectedMainKey, this.currentTechnicalMainKey) == 0)
					{
						this.currentTechnicalMainKey = null;
						this.currentTechnicalTitle = null;
						this.ClearTechnical();
					}
					// In update mode the old series is removed before DoDisplay draws its
					// replacement. Clearing by the derived key handles the case where the series
					// is no longer on the chart.
					if (isUpdate)
					{
						if (this.dictOfMainSeriesSelected.ContainsKey(this.selectedMainKey))
						{
							this.ClearSelected(true);
						}
						else
						{
							// The indexer throws if selectedMainKey has no action description. For
							// example, with key "Main3" and initStateKey "X", the key cleared
							// would be "X3".
							ActionDescription actionDescription = this.dictOfMainActionDescription[this.selectedMainKey];
							string usedKey = this.selectedMainKey.Replace("Main", actionDescription.initStateKey);
							this.ClearByKeys(usedKey);
						}
						this.addButton.Text = "Add";
						// Going back to tsNormal makes the next click add a new series unless
						// update mode is entered again.
						this.chartState = ChartState.tsNormal;
					}
					// DoDisplay runs after the old series is cleared. Settings are saved only
					// after drawing, so they describe the chart as shown.
					this.DoDisplay();
					this.SaveSettingsAfterAddOrUpdate();
					this.chartChanged = true;
				}
				// After every validated attempt, the colour choice goes back to automatic, whether
				// or not a series was added.
				this.autoColorRadioButton.Checked = true;
				// The working context is cleared after every attempt, successful or not.
				this.ClearContext(this.configContext);
			}
		}
	}
}
