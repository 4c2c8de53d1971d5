using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;

using Steema.TeeChart.Tools;


namespace DorteRo.PriceActions.ValuationHistory
{
	public partial class ValuationHistory : BaseHolderControl
	{
		/// <summary>
		/// candle1 is given its own Y and X value lists as its close and date values. Every
		/// series starts hidden, and chart zoom and panning are off.
		/// </summary>
		private   void InitializeComponentPart4(){
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend)).Pen.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend)).Shadow.Visible = false;
			this.topChart.Legend.Symbol.Width = 5;

			this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
			this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Plain;
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend.Title)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend.Title)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend.Title)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Legend.Title)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.TextShape)(this.topChart.Legend.Title)).Font.Name = "Arial";
			this.topChart.Legend.TopLeftPos = -43;
			this.topChart.Legend.VertMargin = 1;
			this.topChart.Legend.VertSpacing = 3;
			this.topChart.Location = new System.Drawing.Point(0, 0);
			this.topChart.Name = "topChart";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.Lowered;

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Brush.Color = System.Drawing.Color.LightSteelBlue;
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Panel)).Brush.Gradient.Visible = false;
			this.topChart.Panel.MarginBottom = 2;
			this.topChart.Panel.MarginTop = 0;
			this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
			this.topChart.Series.Add(this.candle1);
			this.topChart.Series.Add(this.candle2);
			this.topChart.Series.Add(this.line1);
			this.topChart.Series.Add(this.line2);
			this.topChart.Series.Add(this.line3);
			this.topChart.Series.Add(this.candle3);
			this.topChart.Series.Add(this.candle4);
			this.topChart.Series.Add(this.line4);
			this.topChart.Series.Add(this.line5);
			this.topChart.Series.Add(this.line6);
			this.topChart.Series.Add(this.line7);
			this.topChart.Series.Add(this.points1);
			this.topChart.Series.Add(this.points2);
			this.topChart.Size = new System.Drawing.Size(885, 484);
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubFooter)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubFooter)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubFooter)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubFooter)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubHeader)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubHeader)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubHeader)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.SubHeader)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.TextShape)(this.topChart.SubHeader)).Font.Bold = true;
			((Steema.TeeChart.Drawing.TextShape)(this.topChart.SubHeader)).Font.Brush.Color = System.Drawing.Color.Yellow;
			((Steema.TeeChart.Drawing.TextShape)(this.topChart.SubHeader)).Font.Name = "Arial";
			this.topChart.TabIndex = 10;
			this.topChart.Tools.Add(this.cursorTool1);
			this.topChart.Tools.Add(this.marksTip1);
			this.topChart.Tools.Add(this.marksTip2);
			this.topChart.Tools.Add(this.annotation1);
			this.topChart.Tools.Add(this.marksTip3);
			this.topChart.Tools.Add(this.marksTip4);
			this.topChart.Tools.Add(this.cursorToolIntervalRight);
			this.topChart.Tools.Add(this.cursorToolIntervalLeft);
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Back)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Back)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Back)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Back)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Bottom)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Bottom)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Bottom)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Bottom)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Left)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Left)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Left)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Left)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Right)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Right)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Right)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.topChart.Walls.Right)).Bevel.StringColorTwo = "FF808080";
			this.topChart.Walls.Visible = false;
			this.topChart.Zoom.Allow = false;
			this.topChart.AfterDraw += new Steema.TeeChart.PaintChartEventHandler(this.topChart_AfterDraw);
			this.topChart.Paint += new System.Windows.Forms.PaintEventHandler(this.topChart_Paint);
			this.topChart.MouseDown += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseDown);
			this.topChart.MouseLeave += new System.EventHandler(this.topChart_MouseLeave);
			this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
			this.contextMenuStripChart.DropShadowEnabled = false;
			this.contextMenuStripChart.ImageScalingSize = new System.Drawing.Size(20, 20);
			this.contextMenuStripChart.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.historyToolStripMenuItem,
            this.toolStripMenuItemMedian,
            this.displayDataToolStripMenuItem,
            this.toolStripSeparator1,
            this.scaleToolStripMenuItem,
            this.toolStripSeparator2,
            this.clipingToolStripMenuItem,
            this.zoomToolStripMenuItem,
            this.toolStripSeparator4,
            this.detailsToolStripMenuItem,
            this.toolStripSeparator3,
            this.displayIntervalChangeToolStripMenuItem,
            this.moreToolStripMenuItem,
            this.viewToolStripMenuItem});
			this.contextMenuStripChart.Name = "contextMenuStripChart";
			this.contextMenuStripChart.Size = new System.Drawing.Size(231, 268);
			this.contextMenuStripChart.Closed += new System.Windows.Forms.ToolStripDropDownClosedEventHandler(this.contextMenuStripChart_Closed);
			this.contextMenuStripChart.Opening += new System.ComponentModel.CancelEventHandler(this.contextMenuStripChart_Opening);
			this.historyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.defaultToolStripMenuItem,
            this.month1ToolStripMenuItem,
            this.months3ToolStripMenuItem,
            this.months6ToolStripMenuItem,
            this.year1ToolStripMenuItem,
            this.years2ToolStripMenuItem,
            this.years3ToolStripMenuItem,
            this.years5ToolStripMenuItem,
            this.years10ToolStripMenuItem,
            this.years15ToolStripMenuItem,
            this.years20ToolStripMenuItem,
            this.years25ToolStripMenuItem,
            this.years30ToolStripMenuItem,
            this.maxToolStripMenuItem,
            this.customToolStripMenuItem});
			this.historyToolStripMenuItem.Name = "historyToolStripMenuItem";
			this.historyToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.historyToolStripMenuItem.Text = "History";
			this.defaultToolStripMenuItem.Checked = true;
			this.defaultToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.defaultToolStripMenuItem.Name = "defaultToolStripMenuItem";
			this.defaultToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.defaultToolStripMenuItem.Tag = "def";
			this.defaultToolStripMenuItem.Text = "Default";
			this.month1ToolStripMenuItem.Name = "month1ToolStripMenuItem";
			this.month1ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.month1ToolStripMenuItem.Tag = "month1";
			this.month1ToolStripMenuItem.Text = "1 month";
			this.months3ToolStripMenuItem.Name = "months3ToolStripMenuItem";
			this.months3ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.months3ToolStripMenuItem.Tag = "month3";
			this.months3ToolStripMenuItem.Text = "3 months";
			this.months6ToolStripMenuItem.Name = "months6ToolStripMenuItem";
			this.months6ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.months6ToolStripMenuItem.Tag = "month6";
			this.months6ToolStripMenuItem.Text = "6 months";
			this.year1ToolStripMenuItem.Name = "year1ToolStripMenuItem";
			this.year1ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.year1ToolStripMenuItem.Tag = "year1";
			this.year1ToolStripMenuItem.Text = "1 year";
			this.years2ToolStripMenuItem.Name = "years2ToolStripMenuItem";
			this.years2ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years2ToolStripMenuItem.Tag = "year2";
			this.years2ToolStripMenuItem.Text = "2 years";
			this.years3ToolStripMenuItem.Name = "years3ToolStripMenuItem";
			this.years3ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years3ToolStripMenuItem.Tag = "year3";
			this.years3ToolStripMenuItem.Text = "3 years";
			this.years5ToolStripMenuItem.Name = "years5ToolStripMenuItem";
			this.years5ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years5ToolStripMenuItem.Tag = "year5";
			this.years5ToolStripMenuItem.Text = "5 years";
			this.years10ToolStripMenuItem.Name = "years10ToolStripMenuItem";
			this.years10ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years10ToolStripMenuItem.Tag = "year10";
			this.years10ToolStripMenuItem.Text = "10 years";
			this.years15ToolStripMenuItem.Name = "years15ToolStripMenuItem";
			this.years15ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years15ToolStripMenuItem.Tag = "year15";
			this.years15ToolStripMenuItem.Text = "15 years";
			this.years20ToolStripMenuItem.Name = "years20ToolStripMenuItem";
			this.years20ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years20ToolStripMenuItem.Tag = "year20";
			this.years20ToolStripMenuItem.Text = "20 years";
			this.years25ToolStripMenuItem.Name = "years25ToolStripMenuItem";
			this.years25ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years25ToolStripMenuItem.Tag = "year25";
			this.years25ToolStripMenuItem.Text = "25 years";
			this.years30ToolStripMenuItem.Name = "years30ToolStripMenuItem";
			this.years30ToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.years30ToolStripMenuItem.Tag = "year30";
			this.years30ToolStripMenuItem.Text = "30 years";
			this.years30ToolStripMenuItem.Visible = false;
			this.maxToolStripMenuItem.Name = "maxToolStripMenuItem";
			this.maxToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.maxToolStripMenuItem.Tag = "max";
			this.maxToolStripMenuItem.Text = "Max";
			this.customToolStripMenuItem.Name = "customToolStripMenuItem";
			this.customToolStripMenuItem.Size = new System.Drawing.Size(145, 26);
			this.customToolStripMenuItem.Tag = "custom";
			this.customToolStripMenuItem.Text = "Custom...";
			this.toolStripMenuItemMedian.Enabled = false;
			this.toolStripMenuItemMedian.Name = "toolStripMenuItemMedian";
			this.toolStripMenuItemMedian.Size = new System.Drawing.Size(230, 24);
			this.toolStripMenuItemMedian.Text = "Median";
			this.toolStripMenuItemMedian.Visible = false;
			this.toolStripMenuItemMedian.Click += new System.EventHandler(this.toolStripMenuItemMedian_Click);
			this.displayDataToolStripMenuItem.Name = "displayDataToolStripMenuItem";
			this.displayDataToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.displayDataToolStripMenuItem.Text = "Display Data";
			this.toolStripSeparator1.Name = "toolStripSeparator1";
			this.toolStripSeparator1.Size = new System.Drawing.Size(227, 6);
			this.scaleToolStripMenuItem.Name = "scaleToolStripMenuItem";
			this.scaleToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.scaleToolStripMenuItem.Text = "Log Scale";
			this.toolStripSeparator2.Name = "toolStripSeparator2";
			this.toolStripSeparator2.Size = new System.Drawing.Size(227, 6);
			this.clipingToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.clipingDefaultToolStripMenuItem,
            this.clipingCustomToolStripMenuItem});
			this.clipingToolStripMenuItem.Name = "clipingToolStripMenuItem";
			this.clipingToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.clipingToolStripMenuItem.Text = "Clipping";
			this.clipingDefaultToolStripMenuItem.Name = "clipingDefaultToolStripMenuItem";
			this.clipingDefaultToolStripMenuItem.Size = new System.Drawing.Size(134, 26);
			this.clipingDefaultToolStripMenuItem.Text = "Default";
			this.clipingDefaultToolStripMenuItem.Click += new System.EventHandler(this.clipingDefaultToolStripMenuItem_Click);
			this.clipingCustomToolStripMenuItem.Name = "clipingCustomToolStripMenuItem";
			this.clipingCustomToolStripMenuItem.Size = new System.Drawing.Size(134, 26);
			this.clipingCustomToolStripMenuItem.Text = "Custom";
			this.clipingCustomToolStripMenuItem.Click += new System.EventHandler(this.clipingCustomToolStripMenuItem_Click);
			this.zoomToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.zoomInToolStripMenuItem,
            this.zoomOutToolStripMenuItem,
            this.zoomDefaultToolStripMenuItem});
			this.zoomToolStripMenuItem.Name = "zoomToolStripMenuItem";
			this.zoomToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.zoomToolStripMenuItem.Text = "Zoom";
			this.zoomToolStripMenuItem.Visible = false;
			this.zoomInToolStripMenuItem.Name = "zoomInToolStripMenuItem";
			this.zoomInToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
			this.zoomInToolStripMenuItem.Text = "Zoom In";
			this.zoomOutToolStripMenuItem.Name = "zoomOutToolStripMenuItem";
			this.zoomOutToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
			this.zoomOutToolStripMenuItem.Text = "Zoom Out";
			this.zoomDefaultToolStripMenuItem.Name = "zoomDefaultToolStripMenuItem";
			this.zoomDefaultToolStripMenuItem.Size = new System.Drawing.Size(177, 26);
			this.zoomDefaultToolStripMenuItem.Text = "Zoom Default";
			this.toolStripSeparator4.Name = "toolStripSeparator4";
			this.toolStripSeparator4.Size = new System.Drawing.Size(227, 6);
			this.detailsToolStripMenuItem.Name = "detailsToolStripMenuItem";
			this.detailsToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.detailsToolStripMenuItem.Text = "Decompose Ratio...";
			this.detailsToolStripMenuItem.Click += new System.EventHandler(this.detailsToolStripMenuItem_Click);
			this.toolStripSeparator3.Name = "toolStripSeparator3";
			this.toolStripSeparator3.Size = new System.Drawing.Size(227, 6);
			this.displayIntervalChangeToolStripMenuItem.Name = "displayIntervalChangeToolStripMenuItem";
			this.displayIntervalChangeToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.displayIntervalChangeToolStripMenuItem.Text = "View Interval Change ...";
			this.displayIntervalChangeToolStripMenuItem.Click += new System.EventHandler(this.displayIntervalChangeToolStripMenuItem_Click);
			this.moreToolStripMenuItem.Name = "moreToolStripMenuItem";
			this.moreToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.moreToolStripMenuItem.Text = "More...";
			this.moreToolStripMenuItem.Click += new System.EventHandler(this.moreToolStripMenuItem_Click);
			this.viewToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.headerToolStripMenuItem,
            this.legendToolStripMenuItem,
            this.bottomLegend90ToolStripMenuItem});
			this.viewToolStripMenuItem.Name = "viewToolStripMenuItem";
			this.viewToolStripMenuItem.Size = new System.Drawing.Size(230, 24);
			this.viewToolStripMenuItem.Text = "View";
			this.viewToolStripMenuItem.Visible = false;
			this.headerToolStripMenuItem.Checked = true;
			this.headerToolStripMenuItem.CheckOnClick = true;
			this.headerToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.headerToolStripMenuItem.Name = "headerToolStripMenuItem";
			this.headerToolStripMenuItem.Size = new System.Drawing.Size(268, 26);
			this.headerToolStripMenuItem.Text = "Header";
			this.headerToolStripMenuItem.CheckedChanged += new System.EventHandler(this.headerToolStripMenuItem_CheckedChanged);
			this.legendToolStripMenuItem.Checked = true;
			this.legendToolStripMenuItem.CheckOnClick = true;
			this.legendToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
			this.legendToolStripMenuItem.Name = "legendToolStripMenuItem";
			this.legendToolStripMenuItem.Size = new System.Drawing.Size(268, 26);
			this.legendToolStripMenuItem.Text = "Legend";
			this.legendToolStripMenuItem.CheckedChanged += new System.EventHandler(this.legendToolStripMenuItem_CheckedChanged);
			this.bottomLegend90ToolStripMenuItem.CheckOnClick = true;
			this.bottomLegend90ToolStripMenuItem.Name = "bottomLegend90ToolStripMenuItem";
			this.bottomLegend90ToolStripMenuItem.Size = new System.Drawing.Size(268, 26);
			this.bottomLegend90ToolStripMenuItem.Text = "Angle of Bottom Legend 90";
			this.bottomLegend90ToolStripMenuItem.CheckedChanged += new System.EventHandler(this.bottomLegend90ToolStripMenuItem_CheckedChanged);
			this.upDownModelManageUserControl1.Location = new System.Drawing.Point(799, 434);
			this.upDownModelManageUserControl1.Margin = new System.Windows.Forms.Padding(4);
			this.upDownModelManageUserControl1.Name = "upDownModelManageUserControl1";
			this.upDownModelManageUserControl1.Size = new System.Drawing.Size(43, 42);
			this.upDownModelManageUserControl1.TabIndex = 29;
			this.upDownModelManageUserControl1.Visible = false;
			this.upDownModelManageUserControl1.ModelMouseClick += new System.Windows.Forms.MouseEventHandler(this.upDownModelManageUserControl1_MouseClick);
			((Steema.TeeChart.Styles.Custom)(this.candle1)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.candle1.CandleWidth = 30;
			((Steema.TeeChart.Styles.OHLC)(this.candle1)).CloseValues = this.candle1.YValues;
			this.candle1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.candle1.ColorEach = false;
			((Steema.TeeChart.Styles.OHLC)(this.candle1)).DateValues = this.candle1.XValues;
			this.candle1.HighLowPen.Color = System.Drawing.Color.Black;
			((Steema.TeeChart.Styles.BaseLine)(this.candle1)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(74)))), ((int)(((byte)(59)))));
			this.candle1.Marks.Arrow.Visible = false;
			this.candle1.Marks.ArrowLength = 1;
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Pen.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Shadow.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle1.Marks)).Visible = true;
			((Steema.TeeChart.Styles.CustomPoint)(this.candle1)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.CustomPoint)(this.candle1)).Pointer.Pen.Visible = false;
			this.candle1.Style = Steema.TeeChart.Styles.CandleStyles.CandleStick;
			this.candle1.Title = "candle1";
			this.candle1.ValueFormat = "0.00";
			this.candle1.Visible = false;
			this.candle1.XValues.DataMember = "Date";
			this.candle1.XValues.DateTime = true;
			this.candle1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.candle1.YValues.DataMember = "Close";
			((Steema.TeeChart.Styles.Custom)(this.candle3)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.candle3.CandleWidth = 30;
			((Steema.TeeChart.Styles.OHLC)(this.candle3)).CloseValues = this.candle3.YValues;
			this.candle3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(29)))), ((int)(((byte)(123)))), ((int)(((byte)(99)))));
			this.candle3.ColorEach = false;
			((Steema.TeeChart.Styles.OHLC)(this.candle3)).DateValues = this.candle3.XValues;
			this.candle3.HighLowPen.Color = System.Drawing.Color.Black;
			((Steema.TeeChart.Styles.BaseLine)(this.candle3)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(17)))), ((int)(((byte)(74)))), ((int)(((byte)(59)))));
			this.candle3.Marks.Arrow.Visible = false;
			this.candle3.Marks.ArrowLength = 1;
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Pen.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Shadow.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle3.Marks)).Visible = true;
			((Steema.TeeChart.Styles.CustomPoint)(this.candle3)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.CustomPoint)(this.candle3)).Pointer.Pen.Visible = false;
			this.candle3.Style = Steema.TeeChart.Styles.CandleStyles.CandleStick;
			this.candle3.Title = "candle3";
			this.candle3.ValueFormat = "0.00";
			this.candle3.Visible = false;
			this.candle3.XValues.DataMember = "Date";
			this.candle3.XValues.DateTime = true;
			this.candle3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.candle3.YValues.DataMember = "Close";
			((Steema.TeeChart.Styles.Custom)(this.candle2)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
			((Steema.TeeChart.Styles.Custom)(this.candle2)).Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.OHLC)(this.candle2)).CloseValues = this.candle2.YValues;
			this.candle2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(156)))), ((int)(((byte)(53)))));
			this.candle2.ColorEach = false;
			((Steema.TeeChart.Styles.Custom)(this.candle2)).Dark3D = false;
			((Steema.TeeChart.Styles.OHLC)(this.candle2)).DateValues = this.candle2.XValues;
			this.candle2.DownCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.candle2.HighLowPen.Color = System.Drawing.Color.Black;
			((Steema.TeeChart.Styles.BaseLine)(this.candle2)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(94)))), ((int)(((byte)(32)))));
			this.candle2.Marks.Arrow.Visible = false;
			this.candle2.Marks.ArrowLength = -18;
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Pen.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Shadow.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle2.Marks)).Visible = true;
			((Steema.TeeChart.Styles.CustomPoint)(this.candle2)).Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.candle2)).Pointer.Draw3D = false;
			((Steema.TeeChart.Styles.CustomPoint)(this.candle2)).Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(96)))), ((int)(((byte)(133)))), ((int)(((byte)(63)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.candle2)).Pointer.Pen.Visible = false;
			this.candle2.ShowInLegend = false;
			this.candle2.Style = Steema.TeeChart.Styles.CandleStyles.CandleStick;
			this.candle2.Title = "candle2";
			this.candle2.UpCloseColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			this.candle2.ValueFormat = "0.00";
			this.candle2.Visible = false;
			this.candle2.XValues.DataMember = "Date";
			this.candle2.XValues.DateTime = true;
			this.candle2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.candle2.YValues.DataMember = "Close";
			((Steema.TeeChart.Styles.Custom)(this.line1)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
			this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(241)))), ((int)(((byte)(76)))), ((int)(((byte)(20)))));
			this.line1.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line1)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(46)))), ((int)(((byte)(12)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line1)).LinePen.Width = 2;
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line1.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line1)).Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.line1)).Pointer.HorizSize = 1;
			((Steema.TeeChart.Styles.CustomPoint)(this.line1)).Pointer.Pen.Visible = false;
			((Steema.TeeChart.Styles.CustomPoint)(this.line1)).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			((Steema.TeeChart.Styles.CustomPoint)(this.line1)).Pointer.VertSize = 1;
			this.line1.Title = "line1";
			this.line1.Visible = false;
			this.line1.XValues.DataMember = "X";
			this.line1.XValues.DateTime = true;
			this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line1.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.line2)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
			this.line2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(78)))), ((int)(((byte)(151)))), ((int)(((byte)(168)))));
			this.line2.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line2)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(47)))), ((int)(((byte)(91)))), ((int)(((byte)(101)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line2)).LinePen.Width = 2;
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line2.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line2)).Pointer.HorizSize = 1;
			((Steema.TeeChart.Styles.CustomPoint)(this.line2)).Pointer.Pen.Visible = false;
			((Steema.TeeChart.Styles.CustomPoint)(this.line2)).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			((Steema.TeeChart.Styles.CustomPoint)(this.line2)).Pointer.VertSize = 1;
			this.line2.Title = "line2";
			this.line2.Visible = false;
			this.line2.XValues.DataMember = "X";
			this.line2.XValues.DateTime = true;
			this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line2.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.line3)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
			this.line3.Color = System.Drawing.Color.FromArgb(((int)(((byte)(43)))), ((int)(((byte)(64)))), ((int)(((byte)(107)))));
			this.line3.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line3)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(26)))), ((int)(((byte)(38)))), ((int)(((byte)(64)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line3)).LinePen.Width = 2;
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line3.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line3)).Pointer.HorizSize = 1;
			((Steema.TeeChart.Styles.CustomPoint)(this.line3)).Pointer.Pen.Visible = false;
			((Steema.TeeChart.Styles.CustomPoint)(this.line3)).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			((Steema.TeeChart.Styles.CustomPoint)(this.line3)).Pointer.VertSize = 1;
			this.line3.Title = "line3";
			this.line3.Visible = false;
			this.line3.XValues.DataMember = "X";
			this.line3.XValues.DateTime = true;
			this.line3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line3.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.candle4)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
			this.candle4.CandleWidth = 12;
			((Steema.TeeChart.Styles.OHLC)(this.candle4)).CloseValues = this.candle4.YValues;
			this.candle4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(179)))), ((int)(((byte)(8)))), ((int)(((byte)(14)))));
			this.candle4.ColorEach = false;
			((Steema.TeeChart.Styles.OHLC)(this.candle4)).DateValues = this.candle4.XValues;
			this.candle4.HighLowPen.Color = System.Drawing.Color.Black;
			((Steema.TeeChart.Styles.BaseLine)(this.candle4)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(107)))), ((int)(((byte)(5)))), ((int)(((byte)(8)))));
			this.candle4.Marks.Arrow.Visible = false;
			this.candle4.Marks.ArrowLength = -18;
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));

			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Pen.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Shadow.Visible = false;
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.candle4.Marks)).Visible = true;
			((Steema.TeeChart.Styles.CustomPoint)(this.candle4)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.CustomPoint)(this.candle4)).Pointer.Pen.Visible = false;
			this.candle4.ShowInLegend = false;
			this.candle4.Style = Steema.TeeChart.Styles.CandleStyles.CandleStick;
			this.candle4.Title = "candle4";
			this.candle4.ValueFormat = "0.00";
			this.candle4.Visible = false;
			this.candle4.XValues.DataMember = "Date";
			this.candle4.XValues.DateTime = true;
			this.candle4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.candle4.YValues.DataMember = "Close";
			((Steema.TeeChart.Styles.Custom)(this.line4)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
			this.line4.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(192)))), ((int)(((byte)(93)))));
			this.line4.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line4)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(145)))), ((int)(((byte)(115)))), ((int)(((byte)(56)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line4)).LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
			((Steema.TeeChart.Styles.BaseLine)(this.line4)).LinePen.Width = 2;
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line4.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line4)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			this.line4.ShowInLegend = false;
			this.line4.Title = "line4";
			this.line4.Visible = false;
			this.line4.XValues.DataMember = "X";
			this.line4.XValues.DateTime = true;
			this.line4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line4.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.line5)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
			this.line5.Color = System.Drawing.Color.FromArgb(((int)(((byte)(93)))), ((int)(((byte)(183)))), ((int)(((byte)(158)))));
			this.line5.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line5)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(56)))), ((int)(((byte)(110)))), ((int)(((byte)(95)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line5)).LinePen.Style = System.Drawing.Drawing2D.DashStyle.Dash;
			((Steema.TeeChart.Styles.BaseLine)(this.line5)).LinePen.Width = 2;
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line5.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			this.line5.ShowInLegend = false;
			this.line5.Title = "line5";
			this.line5.Visible = false;
			this.line5.XValues.DataMember = "X";
			this.line5.XValues.DateTime = true;
			this.line5.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line5.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.line6)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.line6.Gradient.Transparency = ((byte)(50));
			this.line6.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.line6.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line6)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line6)).LinePen.Transparency = ((byte)(50));
			((Steema.TeeChart.Styles.BaseLine)(this.line6)).LinePen.Width = 5;
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line6.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line6)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.CustomPoint)(this.line6)).Pointer.HorizSize = 3;
			((Steema.TeeChart.Styles.CustomPoint)(this.line6)).Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.line6)).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			((Steema.TeeChart.Styles.CustomPoint)(this.line6)).Pointer.VertSize = 3;
			this.line6.Title = "Median Of Time Series";
			this.line6.Visible = false;
			this.line6.XValues.DataMember = "X";
			this.line6.XValues.DateTime = true;
			this.line6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line6.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Custom)(this.line7)).Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.line7.Color = System.Drawing.Color.FromArgb(((int)(((byte)(127)))), ((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			this.line7.ColorEach = false;
			((Steema.TeeChart.Styles.BaseLine)(this.line7)).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(64)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.BaseLine)(this.line7)).LinePen.Transparency = ((byte)(50));
			((Steema.TeeChart.Styles.BaseLine)(this.line7)).LinePen.Width = 5;
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.line7.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.line7)).Pointer.Brush.Gradient.Transparency = ((byte)(100));
			((Steema.TeeChart.Styles.CustomPoint)(this.line7)).Pointer.HorizSize = 3;
			((Steema.TeeChart.Styles.CustomPoint)(this.line7)).Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.line7)).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
			((Steema.TeeChart.Styles.CustomPoint)(this.line7)).Pointer.VertSize = 3;
			this.line7.Title = "Median Of Relative Time Series";
			this.line7.Visible = false;
			this.line7.XValues.DataMember = "X";
			this.line7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.line7.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Series)(this.points1)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.points1.ColorEach = false;
			this.points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(41)))), ((int)(((byte)(61)))), ((int)(((byte)(98)))));
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks.Symbol)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks.Symbol)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks.Symbol)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.points1.Marks.Symbol)).Bevel.StringColorTwo = "FF808080";
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(68)))), ((int)(((byte)(102)))), ((int)(((byte)(163)))));
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.Brush.Gradient.Visible = true;
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.HorizSize = 16;
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.Pen.Visible = false;
			((Steema.TeeChart.Styles.CustomPoint)(this.points1)).Pointer.VertSize = 3;
			this.points1.Title = "Median";
			this.points1.Visible = false;
			this.points1.XValues.DataMember = "X";
			this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
			this.points1.YValues.DataMember = "Y";
			((Steema.TeeChart.Styles.Series)(this.points2)).Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
			this.points2.ColorEach = false;
			this.points2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(67)))), ((int)(((byte)(67)))), ((int)(((byte)(67)))));
			((Steema.TeeChart.Drawing.Shape)(this.points2.Marks)).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))),((int)(((byte)(255)))),((int)(((byte)(255)))));
			((Steema.TeeChart.Drawing.Shape)(this.points2.Marks)).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))),((int)(((byte)(128)))),((int)(((byte)(128)))));

			((Steema.TeeChart.Drawing.Shape)(this.points2.Marks)).Bevel.StringColorOne = "FFFFFFFF";
			((Steema.TeeChart.Drawing.Shape)(this.points2.Marks)).Bevel.StringColorTwo = "FF808080";
		}
	}
}
