/*
 * A WinForms report control that lays out performance measurement results for a list of portfolios
 * in tabs, each holding a chart, a table or both. Static fields hold the portfolio list, the
 * analysis period and the derived period lists, and the chart and table classes read the same
 * values. SetDates stores the period and rebuilds the period lists, which RunReport then uses.
 * RunReport fetches index data, checks that the portfolios' common history covers the period,
 * calculates every portfolio and fills the charts and then the tables. A tab's icon marks whether
 * it is selected for printing; that choice is mirrored in CreateEditPerfMeas.PrintTab, and both
 * printing and Excel export walk the remaining tab pages.
 */
using System;
using System.IO;
using System.Collections;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using System.Diagnostics;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using Steema.TeeChart;
using System.Drawing.Printing;


namespace PMReports
{
	/// <summary>
	/// Overrides InitReport and RunReport from BaseReport. Most state is static, so every instance
	/// shares the same portfolios, dates and period lists.
	/// </summary>
	public class PerfMeasReport : BaseReport
	{
		/// <summary>
		/// Set through Portfolios. RunReport treats the last entry as the benchmark and the other
		/// entries as the managers and indexes to compare.
		/// </summary>
		protected static ArrayList alPortfolios = null;
		/// <summary>
		/// Defaults to the last day of the previous month, so a run in March ends at the end of
		/// February; dtStart is the month end one year earlier.
		/// </summary>
		protected static DateTime dtEnd = new DateTime(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month,
			DateTime.DaysInMonth(DateTime.Now.AddMonths(-1).Year, DateTime.Now.AddMonths(-1).Month));
		/// <summary>
		/// Example: a dtEnd at the end of a February gives the end of the February one year
		/// earlier.
		/// </summary>
		protected static DateTime dtStart = CommonFunctions.LastDateOfMonth(dtEnd.AddYears(-1));
		/// <summary>
		/// Each of these three lists holds PeriodStartEnd entries. They stay null until SetDates
		/// runs its Init methods.
		/// </summary>
		protected static ArrayList alCalendarYearEndsStarts = null;
		protected static ArrayList alCalendarQtrEndsStarts = null;
		protected static ArrayList alAnalysisPeriodYearEndsStarts = null;
		
		/// <summary>
		/// Inverted until RunReport stores the available range.
		/// </summary>
		protected static DateTime dtMax = DateTime.MinValue;
		/// <summary>
		/// Compared against the requested period in RunReport; GetMinMax hands both values out.
		/// </summary>
		protected static DateTime dtMin = DateTime.MaxValue;

		/// <summary>
		/// The getter returns the shared list itself, not a copy.
		/// </summary>
		public static ArrayList Portfolios
		{
			get{return alPortfolios;}
			set
			{ 
				alPortfolios = value; 
				// The chart and table classes keep their own static portfolio lists, so all three
				// are set together.
				ReportChartPerfMeas.Portfolios = value;
				ReportTablePerfMeas.Portfolios = value;
			}			
		}

		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Each page's Name serves as its key in CreateEditPerfMeas.PrintTab. Its ImageIndex is the
		/// print flag: 1 means selected and 0 means not.
		/// </summary>
		private System.Windows.Forms.TabControl tabPerfMeas;
		private System.Windows.Forms.TabPage tabManagerPerformance;
		private System.Windows.Forms.TabPage tabCalendarYearReturn;
		private ReportChartPerfMeas chrtManagerPerf;
		private ReportTablePerfMeas tblManagerPerf;
		private ReportChartPerfMeas chrtCalendarYearReturn;
		private System.Windows.Forms.TabPage tabRiskReturn;
		private System.Windows.Forms.TabPage tabUpsideDownside;
		private System.Windows.Forms.TabPage tabMultiStatistic;
		private System.Windows.Forms.TabPage tabHistogramReturns;
		private System.Windows.Forms.TabPage tabCorrelationMatrix;
		private System.Windows.Forms.TabPage tabManagerVsBenchmarkCum;
		private ReportChartPerfMeas chrtManagerVsBenchmarkCum;
		private ReportChartPerfMeas chrtRiskReturn;
		private ReportChartPerfMeas chrtUpsideDownside;
		private ReportTablePerfMeas tblManagerVsBenchmarkCum;
		private ReportTablePerfMeas tblCalendarYearReturn;
		private ReportTablePerfMeas tblRiskReturn;
		private ReportTablePerfMeas tblMultiStatistic;
		private ReportTablePerfMeas tblUpsideDownside;
		/// <summary>
		/// Image 0 is the unselected print icon and image 1 the selected one, matching the
		/// ImageIndex print flag on each tab.
		/// </summary>
		private System.Windows.Forms.ImageList imageList1;
		private System.Windows.Forms.TabPage tabManagerVsBenchmarkAnnual;
		private ReportTablePerfMeas tblManagerVsBenchmarkAnnual;
		private ReportChartPerfMeas chrtManagerVsBenchmarkAnnual;
		private ReportTablePerfMeas tblHistogramReturn;
		private ReportChartPerfMeas chrtMultiStatistic;
		private ReportTablePerfMeas tblCorrelationMatrix;

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
				if (components != null) 
					components.Dispose();
			base.Dispose( disposing );
		}

		#region Component Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(PerfMeasReport));
			this.tabPerfMeas = new System.Windows.Forms.TabControl();
			this.tabManagerPerformance = new System.Windows.Forms.TabPage();
			this.chrtManagerPerf = new PMReports.ReportChartPerfMeas();
			this.tblManagerPerf = new PMReports.ReportTablePerfMeas();
			this.tabManagerVsBenchmarkCum = new System.Windows.Forms.TabPage();
			this.tblManagerVsBenchmarkCum = new PMReports.ReportTablePerfMeas();
			this.chrtManagerVsBenchmarkCum = new PMReports.ReportChartPerfMeas();
			this.tabManagerVsBenchmarkAnnual = new System.Windows.Forms.TabPage();
			this.tblManagerVsBenchmarkAnnual = new PMReports.ReportTablePerfMeas();
			this.chrtManagerVsBenchmarkAnnual = new PMReports.ReportChartPerfMeas();
			this.tabCalendarYearReturn = new System.Windows.Forms.TabPage();
			this.tblCalendarYearReturn = new PMReports.ReportTablePerfMeas();
			this.chrtCalendarYearReturn = new PMReports.ReportChartPerfMeas();
			this.tabRiskReturn = new System.Windows.Forms.TabPage();
			this.tblRiskReturn = new PMReports.ReportTablePerfMeas();
			this.chrtRiskReturn = new PMReports.ReportChartPerfMeas();
			this.tabUpsideDownside = new System.Windows.Forms.TabPage();
			this.tblUpsideDownside = new PMReports.ReportTablePerfMeas();
			this.chrtUpsideDownside = new PMReports.ReportChartPerfMeas();
			this.tabMultiStatistic = new System.Windows.Forms.TabPage();
			this.chrtMultiStatistic = new PMReports.ReportChartPerfMeas();
			this.tblMultiStatistic = new PMReports.ReportTablePerfMeas();
			this.tabHistogramReturns = new System.Windows.Forms.TabPage();
			this.tblHistogramReturn = new PMReports.ReportTablePerfMeas();
			this.tabCorrelationMatrix = new System.Windows.Forms.TabPage();
			this.tblCorrelationMatrix = new PMReports.ReportTablePerfMeas();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.tabPerfMeas.SuspendLayout();
			this.tabManagerPerformance.SuspendLayout();
			this.tabManagerVsBenchmarkCum.SuspendLayout();
			this.tabManagerVsBenchmarkAnnual.SuspendLayout();
			this.tabCalendarYearReturn.SuspendLayout();
			this.tabRiskReturn.SuspendLayout();
			this.tabUpsideDownside.SuspendLayout();
			this.tabMultiStatistic.SuspendLayout();
			this.tabHistogramReturns.SuspendLayout();
			this.tabCorrelationMatrix.SuspendLayout();
			this.SuspendLayout();
			// 
			// reportHeader1
			// 
			this.reportHeader1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left)));
			this.reportHeader1.Dock = System.Windows.Forms.DockStyle.Top;
			this.reportHeader1.Size = new System.Drawing.Size(1117, 117);
			// 
			// tabPerfMeas
			// 
			this.tabPerfMeas.Appearance = System.Windows.Forms.TabAppearance.FlatButtons;
			this.tabPerfMeas.Controls.Add(this.tabManagerPerformance);
			this.tabPerfMeas.Controls.Add(this.tabManagerVsBenchmarkCum);
			this.tabPerfMeas.Controls.Add(this.tabManagerVsBenchmarkAnnual);
			this.tabPerfMeas.Controls.Add(this.tabCalendarYearReturn);
			this.tabPerfMeas.Controls.Add(this.tabRiskReturn);
			this.tabPerfMeas.Controls.Add(this.tabUpsideDownside);
			this.tabPerfMeas.Controls.Add(this.tabMultiStatistic);
			this.tabPerfMeas.Controls.Add(this.tabHistogramReturns);
			this.tabPerfMeas.Controls.Add(this.tabCorrelationMatrix);
			this.tabPerfMeas.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tabPerfMeas.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.tabPerfMeas.ImageList = this.imageList1;
			this.tabPerfMeas.Location = new System.Drawing.Point(0, 117);
			this.tabPerfMeas.Name = "tabPerfMeas";
			this.tabPerfMeas.SelectedIndex = 0;
			this.tabPerfMeas.Size = new System.Drawing.Size(1117, 591);
			this.tabPerfMeas.TabIndex = 19;
			this.tabPerfMeas.MouseUp += new System.Windows.Forms.MouseEventHandler(this.tabControl1_MouseUp);
			// 
			// tabManagerPerformance
			// 
			this.tabManagerPerformance.Controls.Add(this.chrtManagerPerf);
			this.tabManagerPerformance.Controls.Add(this.tblManagerPerf);
			this.tabManagerPerformance.ImageIndex = 1;
			this.tabManagerPerformance.Location = new System.Drawing.Point(4, 26);
			this.tabManagerPerformance.Name = "tabManagerPerformance";
			this.tabManagerPerformance.Padding = new System.Windows.Forms.Padding(3);
			this.tabManagerPerformance.Size = new System.Drawing.Size(1109, 561);
			this.tabManagerPerformance.TabIndex = 0;
			this.tabManagerPerformance.Text = "Manager Performance:  Cumulative Return";
			this.tabManagerPerformance.UseVisualStyleBackColor = true;
			// 
			// chrtManagerPerf
			// 
			this.chrtManagerPerf.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtManagerPerf.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtManagerPerf.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtManagerPerf.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Location = new System.Drawing.Point(3, 3);
			this.chrtManagerPerf.Name = "chrtManagerPerf";
			this.chrtManagerPerf.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Size = new System.Drawing.Size(1103, 345);
			this.chrtManagerPerf.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.TabIndex = 1;
			this.chrtManagerPerf.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerPerf.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerPerf.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerPerf.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerPerf.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tblManagerPerf
			// 
			this.tblManagerPerf.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblManagerPerf.Location = new System.Drawing.Point(3, 350);
			this.tblManagerPerf.Name = "tblManagerPerf";
			this.tblManagerPerf.Size = new System.Drawing.Size(1103, 208);
			this.tblManagerPerf.TabIndex = 0;
			// 
			// tabManagerVsBenchmarkCum
			// 
			this.tabManagerVsBenchmarkCum.Controls.Add(this.tblManagerVsBenchmarkCum);
			this.tabManagerVsBenchmarkCum.Controls.Add(this.chrtManagerVsBenchmarkCum);
			this.tabManagerVsBenchmarkCum.ImageIndex = 1;
			this.tabManagerVsBenchmarkCum.Location = new System.Drawing.Point(4, 26);
			this.tabManagerVsBenchmarkCum.Name = "tabManagerVsBenchmarkCum";
			this.tabManagerVsBenchmarkCum.Size = new System.Drawing.Size(1109, 561);
			this.tabManagerVsBenchmarkCum.TabIndex = 7;
			this.tabManagerVsBenchmarkCum.Text = "Manager vs Benchmark: Cumulative Return";
			this.tabManagerVsBenchmarkCum.UseVisualStyleBackColor = true;
			// 
			// tblManagerVsBenchmarkCum
			// 
			this.tblManagerVsBenchmarkCum.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblManagerVsBenchmarkCum.Location = new System.Drawing.Point(0, 323);
			this.tblManagerVsBenchmarkCum.Name = "tblManagerVsBenchmarkCum";
			this.tblManagerVsBenchmarkCum.Size = new System.Drawing.Size(1109, 238);
			this.tblManagerVsBenchmarkCum.TabIndex = 1;
			// 
			// chrtManagerVsBenchmarkCum
			// 
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtManagerVsBenchmarkCum.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Location = new System.Drawing.Point(0, 0);
			this.chrtManagerVsBenchmarkCum.Name = "chrtManagerVsBenchmarkCum";
			this.chrtManagerVsBenchmarkCum.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Size = new System.Drawing.Size(1109, 335);
			this.chrtManagerVsBenchmarkCum.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.TabIndex = 0;
			this.chrtManagerVsBenchmarkCum.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkCum.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkCum.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkCum.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkCum.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tabManagerVsBenchmarkAnnual
			// 
			this.tabManagerVsBenchmarkAnnual.Controls.Add(this.tblManagerVsBenchmarkAnnual);
			this.tabManagerVsBenchmarkAnnual.Controls.Add(this.chrtManagerVsBenchmarkAnnual);
			this.tabManagerVsBenchmarkAnnual.ImageIndex = 1;
			this.tabManagerVsBenchmarkAnnual.Location = new System.Drawing.Point(4, 26);
			this.tabManagerVsBenchmarkAnnual.Name = "tabManagerVsBenchmarkAnnual";
			this.tabManagerVsBenchmarkAnnual.Size = new System.Drawing.Size(1109, 561);
			this.tabManagerVsBenchmarkAnnual.TabIndex = 8;
			this.tabManagerVsBenchmarkAnnual.Text = "Manager vs Benchmark: Annualized Return";
			this.tabManagerVsBenchmarkAnnual.UseVisualStyleBackColor = true;
			// 
			// tblManagerVsBenchmarkAnnual
			// 
			this.tblManagerVsBenchmarkAnnual.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblManagerVsBenchmarkAnnual.Location = new System.Drawing.Point(0, 323);
			this.tblManagerVsBenchmarkAnnual.Name = "tblManagerVsBenchmarkAnnual";
			this.tblManagerVsBenchmarkAnnual.Size = new System.Drawing.Size(1109, 238);
			this.tblManagerVsBenchmarkAnnual.TabIndex = 2;
			// 
			// chrtManagerVsBenchmarkAnnual
			// 
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtManagerVsBenchmarkAnnual.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Location = new System.Drawing.Point(0, 0);
			this.chrtManagerVsBenchmarkAnnual.Name = "chrtManagerVsBenchmarkAnnual";
			this.chrtManagerVsBenchmarkAnnual.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Size = new System.Drawing.Size(1109, 335);
			this.chrtManagerVsBenchmarkAnnual.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.TabIndex = 1;
			this.chrtManagerVsBenchmarkAnnual.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtManagerVsBenchmarkAnnual.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtManagerVsBenchmarkAnnual.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtManagerVsBenchmarkAnnual.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtManagerVsBenchmarkAnnual.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tabCalendarYearReturn
			// 
			this.tabCalendarYearReturn.Controls.Add(this.tblCalendarYearReturn);
			this.tabCalendarYearReturn.Controls.Add(this.chrtCalendarYearReturn);
			this.tabCalendarYearReturn.ImageIndex = 1;
			this.tabCalendarYearReturn.Location = new System.Drawing.Point(4, 26);
			this.tabCalendarYearReturn.Name = "tabCalendarYearReturn";
			this.tabCalendarYearReturn.Padding = new System.Windows.Forms.Padding(3);
			this.tabCalendarYearReturn.Size = new System.Drawing.Size(1109, 561);
			this.tabCalendarYearReturn.TabIndex = 1;
			this.tabCalendarYearReturn.Text = "Calendar Year Return";
			this.tabCalendarYearReturn.UseVisualStyleBackColor = true;
			// 
			// tblCalendarYearReturn
			// 
			this.tblCalendarYearReturn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblCalendarYearReturn.Location = new System.Drawing.Point(3, 340);
			this.tblCalendarYearReturn.Name = "tblCalendarYearReturn";
			this.tblCalendarYearReturn.Size = new System.Drawing.Size(1103, 218);
			this.tblCalendarYearReturn.TabIndex = 1;
			// 
			// chrtCalendarYearReturn
			// 
			this.chrtCalendarYearReturn.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtCalendarYearReturn.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtCalendarYearReturn.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtCalendarYearReturn.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Location = new System.Drawing.Point(3, 3);
			this.chrtCalendarYearReturn.Name = "chrtCalendarYearReturn";
			this.chrtCalendarYearReturn.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Size = new System.Drawing.Size(1103, 344);
			this.chrtCalendarYearReturn.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.TabIndex = 0;
			this.chrtCalendarYearReturn.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtCalendarYearReturn.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtCalendarYearReturn.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtCalendarYearReturn.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtCalendarYearReturn.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tabRiskReturn
			// 
			this.tabRiskReturn.Controls.Add(this.tblRiskReturn);
			this.tabRiskReturn.Controls.Add(this.chrtRiskReturn);
			this.tabRiskReturn.ImageIndex = 1;
			this.tabRiskReturn.Location = new System.Drawing.Point(4, 26);
			this.tabRiskReturn.Name = "tabRiskReturn";
			this.tabRiskReturn.Size = new System.Drawing.Size(1109, 561);
			this.tabRiskReturn.TabIndex = 2;
			this.tabRiskReturn.Text = "Risk / Return";
			this.tabRiskReturn.UseVisualStyleBackColor = true;
			// 
			// tblRiskReturn
			// 
			this.tblRiskReturn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblRiskReturn.Location = new System.Drawing.Point(0, 357);
			this.tblRiskReturn.Name = "tblRiskReturn";
			this.tblRiskReturn.Size = new System.Drawing.Size(1109, 204);
			this.tblRiskReturn.TabIndex = 1;
			// 
			// chrtRiskReturn
			// 
			this.chrtRiskReturn.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtRiskReturn.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtRiskReturn.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtRiskReturn.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Location = new System.Drawing.Point(0, 0);
			this.chrtRiskReturn.Name = "chrtRiskReturn";
			this.chrtRiskReturn.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Size = new System.Drawing.Size(1109, 355);
			this.chrtRiskReturn.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.TabIndex = 0;
			this.chrtRiskReturn.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtRiskReturn.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtRiskReturn.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtRiskReturn.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtRiskReturn.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tabUpsideDownside
			// 
			this.tabUpsideDownside.Controls.Add(this.tblUpsideDownside);
			this.tabUpsideDownside.Controls.Add(this.chrtUpsideDownside);
			this.tabUpsideDownside.ImageIndex = 1;
			this.tabUpsideDownside.Location = new System.Drawing.Point(4, 26);
			this.tabUpsideDownside.Name = "tabUpsideDownside";
			this.tabUpsideDownside.Size = new System.Drawing.Size(1109, 561);
			this.tabUpsideDownside.TabIndex = 3;
			this.tabUpsideDownside.Text = "Upside / Downside Capture";
			this.tabUpsideDownside.UseVisualStyleBackColor = true;
			// 
			// tblUpsideDownside
			// 
			this.tblUpsideDownside.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblUpsideDownside.Location = new System.Drawing.Point(0, 357);
			this.tblUpsideDownside.Name = "tblUpsideDownside";
			this.tblUpsideDownside.Size = new System.Drawing.Size(1109, 204);
			this.tblUpsideDownside.TabIndex = 1;
			// 
			// chrtUpsideDownside
			// 
			this.chrtUpsideDownside.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtUpsideDownside.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtUpsideDownside.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtUpsideDownside.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Location = new System.Drawing.Point(0, 0);
			this.chrtUpsideDownside.Name = "chrtUpsideDownside";
			this.chrtUpsideDownside.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Size = new System.Drawing.Size(1109, 366);
			this.chrtUpsideDownside.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.TabIndex = 0;
			this.chrtUpsideDownside.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtUpsideDownside.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtUpsideDownside.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtUpsideDownside.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtUpsideDownside.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tabMultiStatistic
			// 
			this.tabMultiStatistic.Controls.Add(this.chrtMultiStatistic);
			this.tabMultiStatistic.Controls.Add(this.tblMultiStatistic);
			this.tabMultiStatistic.ImageIndex = 1;
			this.tabMultiStatistic.Location = new System.Drawing.Point(4, 26);
			this.tabMultiStatistic.Name = "tabMultiStatistic";
			this.tabMultiStatistic.Size = new System.Drawing.Size(1109, 561);
			this.tabMultiStatistic.TabIndex = 4;
			this.tabMultiStatistic.Text = "Multi-Statistic";
			this.tabMultiStatistic.UseVisualStyleBackColor = true;
			// 
			// chrtMultiStatistic
			// 
			this.chrtMultiStatistic.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Depth.LabelsAsSeriesTitles = true;
			this.chrtMultiStatistic.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.DepthTop.LabelsAsSeriesTitles = true;
			this.chrtMultiStatistic.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Dock = System.Windows.Forms.DockStyle.Top;
			this.chrtMultiStatistic.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Footer.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Footer.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Header.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Header.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Legend.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Legend.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Legend.Title.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Location = new System.Drawing.Point(0, 0);
			this.chrtMultiStatistic.Name = "chrtMultiStatistic";
			this.chrtMultiStatistic.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Panel.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Panel.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Size = new System.Drawing.Size(1109, 335);
			this.chrtMultiStatistic.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.SubFooter.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.SubHeader.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.TabIndex = 1;
			this.chrtMultiStatistic.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Walls.Back.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Walls.Left.Bevel.StringColorTwo = "FF808080";
			this.chrtMultiStatistic.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
			this.chrtMultiStatistic.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
			this.chrtMultiStatistic.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
			this.chrtMultiStatistic.Walls.Right.Bevel.StringColorTwo = "FF808080";
			// 
			// tblMultiStatistic
			// 
			this.tblMultiStatistic.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblMultiStatistic.Location = new System.Drawing.Point(0, 323);
			this.tblMultiStatistic.Name = "tblMultiStatistic";
			this.tblMultiStatistic.Size = new System.Drawing.Size(1109, 238);
			this.tblMultiStatistic.TabIndex = 0;
			// 
			// tabHistogramReturns
			// 
			this.tabHistogramReturns.Controls.Add(this.tblHistogramReturn);
			this.tabHistogramReturns.ImageIndex = 1;
			this.tabHistogramReturns.Location = new System.Drawing.Point(4, 26);
			this.tabHistogramReturns.Name = "tabHistogramReturns";
			this.tabHistogramReturns.Size = new System.Drawing.Size(1109, 561);
			this.tabHistogramReturns.TabIndex = 5;
			this.tabHistogramReturns.Text = "Histogram of Returns";
			this.tabHistogramReturns.UseVisualStyleBackColor = true;
			// 
			// tblHistogramReturn
			// 
			this.tblHistogramReturn.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.tblHistogramReturn.Location = new System.Drawing.Point(0, 305);
			this.tblHistogramReturn.Name = "tblHistogramReturn";
			this.tblHistogramReturn.Size = new System.Drawing.Size(1109, 256);
			this.tblHistogramReturn.TabIndex = 1;
			// 
			// tabCorrelationMatrix
			// 
			this.tabCorrelationMatrix.Controls.Add(this.tblCorrelationMatrix);
			this.tabCorrelationMatrix.ImageIndex = 1;
			this.tabCorrelationMatrix.Location = new System.Drawing.Point(4, 26);
			this.tabCorrelationMatrix.Name = "tabCorrelationMatrix";
			this.tabCorrelationMatrix.Size = new System.Drawing.Size(1109, 561);
			this.tabCorrelationMatrix.TabIndex = 6;
			this.tabCorrelationMatrix.Text = "Correlation Matrix: Returns vs. Benchmark";
			this.tabCorrelationMatrix.UseVisualStyleBackColor = true;
			// 
			// tblCorrelationMatrix
			// 
			this.tblCorrelationMatrix.Location = new System.Drawing.Point(26, 30);
			this.tblCorrelationMatrix.Margin = new System.Windows.Forms.Padding(30, 30, 30, 30);
			this.tblCorrelationMatrix.Name = "tblCorrelationMatrix";
			this.tblCorrelationMatrix.Size = new System.Drawing.Size(1057, 501);
			this.tblCorrelationMatrix.TabIndex = 0;
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "PrintUnSelectedSm.ico");
			this.imageList1.Images.SetKeyName(1, "PrintSelectedSm - Copy.ico");
			// 
			// PerfMeasReport
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.Controls.Add(this.tabPerfMeas);
			this.Name = "PerfMeasReport";
			this.Resize += new System.EventHandler(this.PerfMeasReport_Resize);
			this.Controls.SetChildIndex(this.reportHeader1, 0);
			this.Controls.SetChildIndex(this.tabPerfMeas, 0);
			this.tabPerfMeas.ResumeLayout(false);
			this.tabManagerPerformance.ResumeLayout(false);
			this.tabManagerVsBenchmarkCum.ResumeLayout(false);
			this.tabManagerVsBenchmarkAnnual.ResumeLayout(false);
			this.tabCalendarYearReturn.ResumeLayout(false);
			this.tabRiskReturn.ResumeLayout(false);
			this.tabUpsideDownside.ResumeLayout(false);
			this.tabMultiStatistic.ResumeLayout(false);
			this.tabHistogramReturns.ResumeLayout(false);
			this.tabCorrelationMatrix.ResumeLayout(false);
			this.ResumeLayout(false);

		}
		#endregion

		/// <summary>
		/// Builds the controls and removes the histogram tab. Its table control stays alive as a
		/// field.
		/// </summary>
		public PerfMeasReport()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();

			// Print, export and the print-selection loops all walk TabPages, so they never reach
			// this tab, though RunReport still fills its table.
			this.tabPerfMeas.TabPages.RemoveByKey("tabHistogramReturns");
		}

		public static string PerfImportDir
		{
			// Each directory is tested only against an empty string, so a null value would pass
			// that test and be concatenated.
			get
			{
				// Share, user and temp directories are tried in that order, each assumed to end in
				// a backslash; "" when none applies.
				if(ShareDir != "")
					return ShareDir + @"PerfImport\";

				if(UserDir != "")
				    return UserDir + @"PerfImport\";

				if(TempDir != "")
				{
					// Takes the folder above Temp. Example: a TempDir of C:\Data\Temp\ gives
					// C:\Data\PerfImport\.
					int index = TempDir.LastIndexOf(@"\Temp\");
					// Only a match after the first character is used. If \Temp\ is not found or is
					// at index 0, the getter falls through and returns "".
					if(index > 0)
						return TempDir.Substring(0, index+1) + @"PerfImport\";
				}

				return "";
			}
		}

		/// <summary>
		/// The dates must be stored before the three Init calls, which read the static dtStart and
		/// dtEnd.
		/// </summary>
		public static void SetDates(DateTime dts, DateTime dte)
		{
			dtEnd = dte;
			dtStart = dts;

			// The calendar-year, analysis-period and quarter lists are all rebuilt from the new
			// dates, in that order. They do not depend on one another.
			InitCalendarYearEndsStarts();
			InitAnalysisPeriodYearEndsStarts();
			InitCalendarQtrEndsStarts();
		}

		/// <summary>
		/// Before RunReport has run, this returns the inverted initial values MinValue and
		/// MaxValue.
		/// </summary>
		public static void GetMinMax(out DateTime dtMaxAvail, out DateTime dtMinAvail)
		{
			dtMaxAvail = dtMax;
			dtMinAvail = dtMin;
		}

		/// <summary>
		/// Returns the current list. After a later SetDates, a caller holding the old list finds it
		/// emptied.
		/// </summary>
		public static ArrayList CalendarYearEndsStarts
		{
			get{return alCalendarYearEndsStarts;}
		}

		public static ArrayList AnalysisPeriodYearEndsStarts
		{
			get{return alAnalysisPeriodYearEndsStarts;}
		}

		public static ArrayList CalendarQtrEndsStarts
		{
			get{return alCalendarQtrEndsStarts;}
		}

		private void tabControl1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			if(e.Button == MouseButtons.Left)
			{
				for(int i= 0;i<this.tabPerfMeas.TabCount;i++)
				{
					// GetTabRect gives the header rectangle of tab i in the tab control's
					// coordinates, the same space as e.Location.
					Rectangle r = this.tabPerfMeas.GetTabRect(i);
					// Only the leftmost 26 pixels of a tab header, where its icon sits, toggle
					// print selection; a click elsewhere just switches tab. ImageIndex 1 means
					// selected for printing, 0 means not.
					r.Width=26;
					if(r.Contains(e.Location))
					{
						if(this.tabPerfMeas.TabPages[i].ImageIndex == 0)
							this.tabPerfMeas.TabPages[i].ImageIndex = 1;
						else
							this.tabPerfMeas.TabPages[i].ImageIndex = 0;
						// Each toggle is saved at once, so PrintTab always matches the icons.
						SavePrint();
						break;
					}
				}
			}
		}

		public void SavePrint()
		{
			for(int i= 0;i< tabPerfMeas.TabCount;i++)
			{
				// Only tabs whose Name is already a key in PrintTab are recorded.
				if(CreateEditPerfMeas.PrintTab.ContainsKey( tabPerfMeas.TabPages[i].Name ))
					CreateEditPerfMeas.PrintTab[ tabPerfMeas.TabPages[i].Name ] = tabPerfMeas.TabPages[i].ImageIndex == 0 ? false : true;
			}
		}

		#region Report methods

		/// <summary>
		/// A null root means failure, and the header is not touched.
		/// </summary>
		protected override bool InitReport(XmlElement root)
		{
			if(root == null)
				return false;

			// The title text comes from StatPerfMeas.IntervalDates; its content is set elsewhere.
			// ReportGuid is reset to empty on every call.
			ReportTitle = " Analysis Period Interval: " + StatPerfMeas.IntervalDates();
			ReportName = "Performance Measurement";
			ReportGuid = ""; 

			InitReportHeader(root);
			return true;
		}

		protected override bool RunReport( XmlElement root)
		{
			// The request object is created before the empty-list check, so it is built even when
			// nothing will run.
			RequestPerfMeas xmlRequestPerfMeas = new RequestPerfMeas(URL, 
				 UserName, UserPassword,
				 m_TempDir);			
			// An empty or unset list counts as success with nothing run.
			if(alPortfolios == null || Portfolios.Count < 1)
				return true;
			
			// The benchmark is always the last entry. The loop below clears its data but stops on
			// it, so it adds nothing to the code and manager lists.
			m_Benchmark = (PortfolioPerf)Portfolios[Portfolios.Count-1];
			// These collect a comma-separated list of codes for every entry before the benchmark,
			// and a list of manager names for the non-index entries only.
			string strPortCode = "";
			string strManagers = "";
			foreach(PortfolioPerf p1 in Portfolios)
			{
				p1.ClearData();
				// m_Portfolio is built only while unset, from the first non-index entry reached,
				// and then holds the combined codes and managers. With no such entry the first
				// entry is copied.
				if(m_Portfolio == null && ! p1.IsIndex() )
					m_Portfolio = new PortfolioPerf(p1);
				if(p1 == m_Benchmark)
					break;
				if(strPortCode == "")
					strPortCode = p1.ToString();
				else
					strPortCode += ", " + p1.ToString();
				if(! p1.IsIndex() )
				{
					// The first non-index name is taken even if it is empty. Later names are added
					// only when non-empty and not already found by Contains, which tests for a
					// substring.
					if(strManagers == "")
						strManagers = p1.ManagerName;
					else if(p1.ManagerName != "" && ! strManagers.Contains( p1.ManagerName) )
						strManagers += ", " + p1.ManagerName;
				}
			}
			// Reached only when every entry before the benchmark is an index. The benchmark itself
			// can also supply m_Portfolio if it is the first non-index entry.
			if(m_Portfolio == null)
				m_Portfolio = new PortfolioPerf( (PortfolioPerf) alPortfolios[0]);
			// Name and PortfolioCode both receive the joined code list, so the combined portfolio
			// displays as all the codes together.
			m_Portfolio.ManagerName = strManagers;
			m_Portfolio.PortfolioCode = strPortCode;
			m_Portfolio.Name = strPortCode;

			// The static statistic data must be set for the period before InitReport and before
			// any per-portfolio calculation.
			PortfolioPerf.InitStaticStatisticData( dtStart, dtEnd);
			// Called again here so the title reflects the current interval, now that m_Portfolio
			// carries the combined codes.
			InitReport(root);

			TimeSpan ts = dtEnd.Subtract(dtStart);
			// The wait cursor is shown only for periods over 4015 days (11 × 365).
			if(ts.Days > 365 * 11)
				Cursor.Current = Cursors.WaitCursor;
			// A failed request ends the run. The error text is shown only when there is some, and
			// the cursor is reset on both paths.
			if(!xmlRequestPerfMeas.IndexesRequest(Portfolios, dtStart, dtEnd))
			{
				if(xmlRequestPerfMeas.ErrorMessage != "")
					MessageBox.Show(xmlRequestPerfMeas.ErrorMessage, "Run Performance Measurement Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				Cursor.Current = Cursors.Default;
				return false;
			}
			Cursor.Current = Cursors.Default;

		
			// If the common data ends before dtEnd or starts later than one month after dtStart,
			// the hosting form gets DialogResult.Yes and nothing is calculated. dtMax and dtMin
			// then keep the available range for GetMinMax; otherwise they are clamped to the
			// requested period.
			bool bMinMaxNeedChanged = false;
			// dtMax becomes the earliest latest month and dtMin the latest earliest month over all
			// portfolios, which is the span they all cover.
			GetToFrom(out dtMax, out dtMin);
			if(dtMax < dtEnd)
			{
				bMinMaxNeedChanged = true;
			}
			else
				dtMax = dtEnd;
			// Example: a dtStart at the end of January gives an allowed earliest date at the end
			// of February, so data starting at the end of March triggers the Yes result.
			DateTime dtMinStart = CommonFunctions.AddMonths(dtStart, 1);
			if(dtMin > dtMinStart)
			{
				bMinMaxNeedChanged = true;
			}
			else 
				dtMin = dtMinStart;
			if(bMinMaxNeedChanged)
			{
				((Form)this.Parent).DialogResult = DialogResult.Yes;
				return true;
			}
			// Every portfolio is initialised, and the benchmark's risk data set, before the first
			// Calculate runs.
			foreach(PortfolioPerf P in Portfolios)
				P.InitStatisticData(dtStart, dtEnd);
			if(m_Benchmark != null)
 				((PortfolioPerf)m_Benchmark).InitRiskBenchStatisticData();
			// Each portfolio's Calculate runs before its year returns are computed over the
			// analysis-period slices.
			foreach(PortfolioPerf P in Portfolios)
			{
				P.Calculate();
				P.CaclYearsReturns(alAnalysisPeriodYearEndsStarts);
			}

			// The charts are filled before the print flags are restored and the tables are filled.
			chrtManagerPerf.FillManagerPerformance(dtStart, dtEnd);
			chrtCalendarYearReturn.FillCalendarYearReturn();
			chrtManagerVsBenchmarkCum.FillManagerVsBenchmark(false);
			chrtManagerVsBenchmarkAnnual.FillManagerVsBenchmark(true);
			chrtRiskReturn.RiskReturn();
			chrtUpsideDownside.UpDown();
			chrtMultiStatistic.MultiStatistic();

			// Restores the saved print selection onto the tabs. The calendar year tab is removed
			// just after if its table fill returns false.
			InitTabPrint();

			// FillCalendarYearReturn on the table is the only fill whose result is checked. A
			// false result removes the tab, so printing and export skip it.
			tblManagerPerf.FillManagerPerformance();
			if(! tblCalendarYearReturn.FillCalendarYearReturn())
				tabPerfMeas.TabPages.RemoveByKey("tabCalendarYearReturn");
			tblManagerVsBenchmarkCum.FillManagerVsBenchmark(false);
			tblManagerVsBenchmarkAnnual.FillManagerVsBenchmark(true);
			tblRiskReturn.RiskReturn();
			tblUpsideDownside.UpDown();
			tblMultiStatistic.MultiStatistic();
			tblHistogramReturn.HistogramReturns();
			tblCorrelationMatrix.CorrelationMatrix();

			return true;
		}

		/// <summary>
		/// Gives the span every portfolio covers: the smallest MostRecentMonth and the largest
		/// MostHistMonth. Null entries are skipped.
		/// </summary>
		private void GetToFrom(out DateTime dtMax, out DateTime dtMin)
		{
			// Starting from the extremes means any non-null portfolio narrows the range. A list of
			// only nulls returns MaxValue and MinValue unchanged.
			dtMax = DateTime.MaxValue;
			dtMin = DateTime.MinValue;
			foreach(PortfolioPerf p1 in Portfolios)	
			{
				if(p1 != null && p1.MostRecentMonth < dtMax)
					dtMax = p1.MostRecentMonth;			
				if(p1 != null && p1.MostHistMonth > dtMin)
					dtMin = p1.MostHistMonth;			
			}
		}

		/// <summary>
		/// Keys in PrintTab that match no remaining tab page, such as removed tabs, are skipped.
		/// Each value must be a boxed bool.
		/// </summary>
		protected void InitTabPrint()
		{
			foreach(DictionaryEntry d in CreateEditPerfMeas.PrintTab)
			{
				if(this.tabPerfMeas.TabPages.ContainsKey(d.Key.ToString()))
				this.tabPerfMeas.TabPages[ d.Key.ToString()].ImageIndex = ((bool) d.Value)  ? 1 : 0;
			}
		}

		private void PerfMeasReport_Resize(object sender, System.EventArgs e)
		{
		    ResizeControl();
		}

		private void ResizeControl()
		{
			// The tab control fills the height below the header; each chart gets what is left
			// above its table, less 50 pixels.
			this.tabPerfMeas.Height = this.Height - this.reportHeader1.Height;

			// Each chart's height is the tab control's height minus its own table's height minus
			// 50 pixels.
			this.chrtManagerPerf.Height = this.tabPerfMeas.Height - this.tblManagerPerf.Height - 50;
			this.chrtManagerVsBenchmarkCum.Height = this.tabPerfMeas.Height - this.tblManagerVsBenchmarkCum.Height - 50;
			this.chrtManagerVsBenchmarkAnnual.Height = this.tabPerfMeas.Height - this.tblManagerVsBenchmarkAnnual.Height - 50;
			this.chrtCalendarYearReturn.Height = this.tabPerfMeas.Height - this.tblCalendarYearReturn.Height - 50;
			this.chrtRiskReturn.Height = this.tabPerfMeas.Height - this.tblRiskReturn.Height - 50;
			this.chrtUpsideDownside.Height = this.tabPerfMeas.Height - this.tblUpsideDownside.Height - 50;
			this.chrtMultiStatistic.Height = this.tabPerfMeas.Height - this.tblMultiStatistic.Height - 50;
			// The correlation table is laid out directly, offset 60 pixels from the left and 10
			// pixels from the top.
			this.tblCorrelationMatrix.Height = this.tabPerfMeas.Height - 60;
			this.tblCorrelationMatrix.Width = this.tabPerfMeas.Width - 130;
			this.tblCorrelationMatrix.Left = 60;
			this.tblCorrelationMatrix.Top = 10;
		}

		/// <summary>
		/// Builds calendar-year periods, newest first, each running from one year end to the next.
		/// Example: dtEnd in June of year Y and dtStart at the end of Y-3 give YTD (when current),
		/// Y-1 and Y-2. The old list is cleared, not reused, so a caller still holding it sees it
		/// empty.
		/// </summary>
		protected static void InitCalendarYearEndsStarts()
		{
			DateTime dtCur = dtEnd;
			// This local variable hides the static dtStart, so the loop compares against
			// PerfMeasReport.dtStart explicitly.
			DateTime dtStart = new DateTime(dtCur.Year - 1, 12, 31);
			if(alCalendarYearEndsStarts != null)
				alCalendarYearEndsStarts.Clear();
			alCalendarYearEndsStarts = new ArrayList();
			// YTD is added only when dtEnd is in the current month or the one before it, in the
			// current year, and is not a December month end; otherwise the partial year is left out
			// and a December month end completes its year in the loop below.
			if(dtEnd.Month != 12 && DateTime.Now.Year == dtEnd.Year)
			{
				if(DateTime.Now.Month == dtEnd.Month || DateTime.Now.Month-1 == dtEnd.Month) 
					alCalendarYearEndsStarts.Add( new PeriodStartEnd(dtStart, dtCur, "YTD") );
			}
			// For a December dtEnd, the first loop entry runs from the prior year end to dtEnd and
			// is labelled with dtEnd's year.
			if(dtEnd.Month != 12)
			{
				dtCur = dtStart;
				dtStart = CommonFunctions.LastDateOfMonth(dtStart.AddYears(-1));
			}

			// Trace for a June dtEnd in year Y with the static dtStart at the end of Y-3: entries
			// run from Y-2 to Y-1 labelled Y-1, then Y-3 to Y-2 labelled Y-2. The next start would
			// be the end of Y-4, which stops the loop.
			for(; dtStart >= PerfMeasReport.dtStart; 
				dtStart = CommonFunctions.LastDateOfMonth(dtStart.AddYears(-1)))
			{
				alCalendarYearEndsStarts.Add( new PeriodStartEnd(dtStart, dtCur,  dtCur.Year.ToString() ) );
				dtCur = dtStart;
			}
	    }

		/// <summary>
		/// Quarters start at the first month from dtStart whose number is a multiple of 3 and are
		/// added while the quarter's end is within dtEnd; if no such month comes by dtEnd the list
		/// stays empty. The quarter number comes from the end month: March gives 1, December gives
		/// 4.
		/// </summary>
		protected static void InitCalendarQtrEndsStarts()
		{
			DateTime dtFirstDateOfQtr = PerfMeasReport.dtStart;
			if(alCalendarQtrEndsStarts != null)
				alCalendarQtrEndsStarts.Clear();
			alCalendarQtrEndsStarts = new ArrayList();
			// Advances month by month until the month number is 3, 6, 9 or 12. Example: a start at
			// the end of January moves to the end of March, and the first quarter then ends in
			// June, labelled "2 QTR".
			for(; dtFirstDateOfQtr.Month % 3 != 0; dtFirstDateOfQtr = CommonFunctions.AddMonths(dtFirstDateOfQtr, 1));
			if(dtFirstDateOfQtr > dtEnd) 
				return;
			DateTime dtLastDateOfQtr = CommonFunctions.AddMonths(dtFirstDateOfQtr, 3);
			while(dtLastDateOfQtr <= dtEnd)
			{
				int qtr = (int) Math.Ceiling( (double) dtLastDateOfQtr.Month / (double) 3);
				// The label pairs the quarter number with the end date's two-digit year.
				alCalendarQtrEndsStarts.Add( new PeriodStartEnd(dtFirstDateOfQtr, dtLastDateOfQtr, qtr.ToString() + " QTR, " + dtLastDateOfQtr.ToString("yy")  ) );
				dtFirstDateOfQtr = dtLastDateOfQtr;
				dtLastDateOfQtr = CommonFunctions.AddMonths(dtFirstDateOfQtr, 3);
			}
		}

		/// <summary>
		/// Builds one-year slices back from dtEnd while each start is not before dtStart; the nth
		/// slice back is labelled "n years". Example: a three-year period yields "1 year", "2
		/// years" and "3 years", each covering a single year.
		/// </summary>
		public static void InitAnalysisPeriodYearEndsStarts()
		{
			// This local variable hides the static dtEnd, so the static field is read through the
			// class name.
			DateTime dtEnd = PerfMeasReport.dtEnd;
			DateTime dtStart = new DateTime(dtEnd.Year - 1, 12, 31);
			if(alAnalysisPeriodYearEndsStarts != null)
				alAnalysisPeriodYearEndsStarts.Clear();
			alAnalysisPeriodYearEndsStarts = new ArrayList();
			string strYear = "";
			// Unlike the calendar-year list, YTD is added here even for a December dtEnd, provided
			// it falls in the current or previous month of the current year.
			if(DateTime.Now.Year == PerfMeasReport.dtEnd.Year)
			{
				if(DateTime.Now.Month == PerfMeasReport.dtEnd.Month || DateTime.Now.Month-1 == PerfMeasReport.dtEnd.Month) 
					alAnalysisPeriodYearEndsStarts.Add( new PeriodStartEnd(dtStart, dtEnd, "YTD") );
			}
			dtEnd = PerfMeasReport.dtEnd;
			dtStart = CommonFunctions.LastDateOfMonth( PerfMeasReport.dtEnd.AddYears(-1));
			int n = 1;
			while(dtStart >= PerfMeasReport.dtStart)
			{
				strYear = n.ToString() +  (n == 1 ? " year" : " years" );
				alAnalysisPeriodYearEndsStarts.Add( new PeriodStartEnd(dtStart, dtEnd,  strYear  )  );
				// Each slice ends where the previous one started, so the slices tile the period
				// backward from dtEnd without overlap.
				dtEnd = dtStart;
				dtStart = CommonFunctions.LastDateOfMonth( dtStart.AddYears(-1) );
				n++;
			}
	    }

		#endregion

		#region print methods

		public bool PrintReport(PrinterSettings ps)
		{
			// Selected tabs add their table and chart to these two lists. A selected tab without a
			// table or chart adds null in its place.
			ArrayList alReportTablePerfMeas = new ArrayList();
			ArrayList alReportLineGraphPerfMeas = new ArrayList();
			bool bTable, bChart;
			try
			{
				for(int n = 0; n < tabPerfMeas.TabCount; n++)
				{
					// Each selected tab adds exactly one entry to each list, the control or null,
					// so both lists stay aligned by tab.
					bTable = bChart = false;
					if(tabPerfMeas.TabPages[n].ImageIndex == 1)
					{
						foreach(Control c in tabPerfMeas.TabPages[n].Controls)
						{
							if(c is ReportTablePerfMeas)
							{
								alReportTablePerfMeas.Add(c);
								bTable = true;
							}
							else if(c is ReportChartPerfMeas)
							{
								alReportLineGraphPerfMeas.Add(c);
								bChart = true;
							}
						}
						if(! bTable)
							alReportTablePerfMeas.Add(null);
						if(! bChart)
							alReportLineGraphPerfMeas.Add(null);
					}
				}
				// With no tab selected, the first tab is marked selected and printed.
				if(alReportTablePerfMeas.Count == 0) 
				{
					// The first remaining tab is always the manager performance tab, because it is
					// never removed, so its controls are the ones added.
					tabPerfMeas.TabPages[0].ImageIndex = 1;
					alReportTablePerfMeas.Add(tblManagerPerf);
					alReportLineGraphPerfMeas.Add(chrtManagerPerf);
				}

				// When the header is empty, null is passed so no header is printed.
				ReportPrintDocumentPerfMeas rpd = new ReportPrintDocumentPerfMeas(ps, m_HeaderEmpty ? null: this.reportHeader1, alReportTablePerfMeas, alReportLineGraphPerfMeas);                
				rpd.Print();
				// Puts the controls back to screen size after printing.
				ResizeControl();
				foreach(ReportTablePerfMeas r in alReportTablePerfMeas)
					r.SetPrefWidthHeight();
				// The header's print size is reset to the control's current width.
				reportHeader1.InitPrintSize(this.Width);
				return true;
			}
			catch(Exception e)
			{
				// Any exception while collecting or printing is reported in a message box and
				// gives false.
				MessageBox.Show("Print Report Error: " + CommonFunctions.ErrorDescription(e), "Print Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}
		#endregion

		#region export methods
		private void CopyTableToSheet( FarPoint.Win.Spread.SheetView dest_sv, 
			FarPoint.Win.Spread.FpSpread source, 
			int nStartRow, int nStartCol, int nBetweenRows, int nBetweenCols)
		{
			int nCurRow = nStartRow;
			int nCurCol = nStartCol;

			// Each source cell's span, value, cell type, alignment and back color is copied to the
			// same offset in the destination, column by column.
			for(int nCol = 0; nCol < source.ActiveSheet.ColumnCount; nCol++)
			{
				for(int nRow = 0; nRow < source.ActiveSheet.RowCount; nRow++)
				{					
					dest_sv.Cells[nCurRow+nRow, nCurCol+nCol].ColumnSpan = source.ActiveSheet.Cells[nRow, nCol].ColumnSpan;
					dest_sv.Cells[nCurRow+nRow, nCurCol+nCol].Value = source.ActiveSheet.Cells[nRow, nCol].Value;
					dest_sv.Cells[nCurRow+nRow, nCurCol+nCol].CellType = source.ActiveSheet.Cells[nRow, nCol].CellType;
					dest_sv.Cells[ nCurRow + nRow, nCurCol+nCol ].HorizontalAlignment = source.ActiveSheet.Cells[nRow, nCol ].HorizontalAlignment;
					dest_sv.Cells[ nCurRow + nRow, nCurCol+nCol ].VerticalAlignment = source.ActiveSheet.Cells[ nRow, nCol ].VerticalAlignment;
					dest_sv.Cells[ nCurRow + nRow, nCurCol+ nCol ].BackColor = source.ActiveSheet.Cells[nRow, nCol ].BackColor;
				}
			}
			// The report header keeps the destination's column widths.
			if(source.Name != "fpReportHeader")
			{
				for(int nCol = 0; nCol < source.ActiveSheet.ColumnCount; nCol++)			
					dest_sv.Columns[nCurCol+nCol].Width = source.ActiveSheet.Columns[nCol].Width;
			}
			for(int nRow = 0; nRow < source.ActiveSheet.RowCount; nRow++)
			{			
				// Row heights are always copied. A row font is written onto each cell of that row,
				// because it is the source row, not the cell, that carries it.
				dest_sv.Rows[nCurRow+nRow].Height = source.ActiveSheet.Rows[nRow].Height;
				if(source.ActiveSheet.Rows[nRow].Font != null)
				{
					for(int nCol = 0; nCol < source.ActiveSheet.ColumnCount; nCol++)						
						 dest_sv.Cells[nCurRow+nRow, nCurCol+nCol].Font = source.ActiveSheet.Rows[nRow].Font;
				}
			}
		}

		private void AddTablesToSpread(FarPoint.Win.Spread.FpSpread dest)		
		{
			ReportChartPerfMeas rChart = null;
			Bitmap bmp;
			int nSvInPrint = -1;

			// Each tab with a table gets its own sheet. nSvInPrint records that sheet's index so
			// the chart found on the same tab can be placed on it.
			for(int v = 0; v < tabPerfMeas.TabCount; v++)
			{
				rChart = null;
				nSvInPrint = -1 ;
				foreach(Control c in tabPerfMeas.TabPages[v].Controls)
				{
					if(c is ReportTablePerfMeas) {
						FarPoint.Win.Spread.SheetView sv = new FarPoint.Win.Spread.SheetView();
						// Column headers are removed so the copied table starts on the first
						// visible row.
						sv.ColumnHeader.RowCount = 0;
						sv.Protect = false;
						nSvInPrint = dest.Sheets.Add(sv);
						CopyTableToSheet(dest.Sheets[nSvInPrint] ,
							((ReportTablePerfMeas) c).ReportSpread, 0, 0, 1, 1);
						// The table is copied to row 0, then a title row and a blank row are
						// inserted above it; row 1 later holds the chart image.
						dest.Sheets[nSvInPrint].Rows.Add(0, 1);
						dest.Sheets[nSvInPrint].Columns[0].Font = BordersTable.fontBoldDefault;
						dest.Sheets[nSvInPrint].Cells[0,0].Value= tabPerfMeas.TabPages[v].Text;
						dest.Sheets[nSvInPrint].Rows.Add(1, 1);

						// The sheet name is the tab text with ": " replaced by "_".
						dest.Sheets[nSvInPrint].SheetName = tabPerfMeas.TabPages[v].Text.Replace( ": ", "_");
					}
					else if(c is ReportChartPerfMeas) {
						rChart = (ReportChartPerfMeas) c ;
					}
				}
				// A chart is exported only from a tab that also has a table, since it goes onto
				// that table's sheet.
				if(rChart != null && nSvInPrint != -1)
				{
					// The chart is rendered at its on-screen size, and row 1 is then made tall
					// enough to hold the image.
					bmp = rChart.GetBitmap( new Rectangle(0, 0, 
						rChart.Size.Width, rChart.Size.Height), 140);
					dest.Sheets[nSvInPrint].Rows[1].Height = bmp.Height;
					dest.Sheets[nSvInPrint].Cells[1,0].CellType = new ImageCellType();
					dest.Sheets[nSvInPrint].Cells[1,0].Value = bmp;
					dest.Sheets[nSvInPrint].Cells[1,0].HorizontalAlignment = CellHorizontalAlignment.Left;
				}
			}
		}
		
		public bool ExportToExcel()
		{
			// An empty path returns false before any file is written.
			string xfile = BaseReport.ExportToExcelPath();            
			if(xfile == "")
				return false;
			int n = xfile.LastIndexOf('.');
			string chartFileName;

			// The chart data CSV shares the workbook's name: report.xls gives report.csv, and a
			// name with no dot gets ".csv" appended.
			if(n > 0)
				chartFileName = xfile.Substring(0, n + 1) + "csv";
			else
				chartFileName = xfile + ".csv";

			ReportChartPerfMeas rChart;
			string strTable;

			// Opened for append, so exporting again to the same name adds to the existing CSV.
			StreamWriter streamWriter = new StreamWriter(chartFileName,true);
			try
			{
				// One header line with the tab text, then the chart's data, is written for every
				// chart on a remaining tab. Tabs without a chart add nothing.
				for(int n1 = 0; n1 < tabPerfMeas.TabCount; n1++)
				{
					rChart = null;
					foreach(Control c in tabPerfMeas.TabPages[n1].Controls)
					{
						if(c is ReportChartPerfMeas)
						{
							rChart = (ReportChartPerfMeas) c;
							strTable = tabPerfMeas.TabPages[n1].Text;
							streamWriter.WriteLine( tabPerfMeas.TabPages[n1].Text );
							streamWriter.WriteLine( rChart.DataToFile(strTable) );
						}
					}
				}
				streamWriter.Flush();
			}
			finally
			{
				if(streamWriter != null)
					streamWriter.Dispose();
 			}            

			// A new spread is created, and its default sheets are cleared so that only the
			// report's sheets are exported.
			FarPoint.Win.Spread.FpSpread fpSpread = new FarPoint.Win.Spread.FpSpread();
			fpSpread.Sheets.Clear();
			AddTablesToSpread(fpSpread);
				if(!m_HeaderEmpty)
				{
					// The header sheet is unprotected while it is exported and protected again
					// only after a successful export.
					reportHeader1.ReportSheet.Protect = false;
					int shIndex = fpSpread.Sheets.Add(reportHeader1.ReportSheet);
					fpSpread.Sheets[shIndex].SheetName = "Header";
					// Moved first so the header sheet is the active one.
					if(shIndex != 0)
						fpSpread.Sheets.Move(shIndex, 0);
					fpSpread.ActiveSheet = fpSpread.Sheets[0];
				}
			// All cell borders are cleared before the workbook is written. A failed write returns
			// false and skips opening the file.
			BordersTable bordersTable = new BordersTable(fpSpread);
			bordersTable.ClearAllCellBorders();
			if(!bordersTable.ExportToExcel( xfile ))
				return false;
			fpSpread.Sheets.Clear();
			fpSpread = null;
			if(!m_HeaderEmpty)
				reportHeader1.ReportSheet.Protect = true;
			try
			{
				if(xfile!="" && File.Exists(xfile))			//open file in excel
				{
					// Starting a process from the file path opens the workbook in whatever program
					// the system associates with the file type.
					ProcessStartInfo info = new ProcessStartInfo(xfile);
					Process process = new Process();
					process.StartInfo = info;
					process.Start();
					return true;
				}
				return false;
			}
			catch(Exception e)
			{
				// A failure to start that program is reported in a message box, and the method
				// returns false even though the file was written.
				MessageBox.Show("Export to Excel: " + CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information);
				return false;
			}
		}

		#endregion
	}
}
