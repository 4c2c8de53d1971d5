// Designer code of KeyStatsCenterHolderControl (plain layout).
using System;
using System.Data;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Text;
using System.Collections.Specialized;
using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Collections.Generic;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win.Spread.Model;

namespace DorteRo.KeyStats.KeyStatsCenter
{
	partial class KeyStatsCenterHolderControl
	{
		public KeyStatsCenterHolderControl()
		{
			InitializeComponent();

			defaultCursor = KeyStatsCentralFpSpreadBottom.GetCursor(FarPoint.Win.Spread.CursorType.Normal);

			// The custom metrics documents, read as the Custom Metrics view reads them: the shared default,
			// and the user's file (customMetricExists) or else the default again.
			try
			{
				System.Reflection.Assembly asmbl = System.Reflection.Assembly.GetExecutingAssembly();
				this.defaultCustomMetricsDoc.ReadXmlSchema(asmbl.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.CustomMetrics.xsd"));
				string defaultValuesDoc = string.Format(Constants.ConstantsHolder.customMetricsDefaultPattern, Constants.ConstantsHolder.commandDir);
				if (System.IO.File.Exists(defaultValuesDoc))
				{
					this.defaultCustomMetricsDoc.ReadXml(defaultValuesDoc, System.Data.XmlReadMode.IgnoreSchema);
				}
				this.customMetricExists = false;
				this.customMetricsDoc.ReadXmlSchema(asmbl.GetManifestResourceStream("DorteRo.KeyStats.KeyStatsCommon.CustomMetrics.xsd"));
				string metricsDoc = string.Format(Constants.ConstantsHolder.customMetricsPattern, Constants.ConstantsHolder.userCommandDir);
				if (System.IO.File.Exists(metricsDoc))
				{
					this.customMetricsDoc.ReadXml(metricsDoc, System.Data.XmlReadMode.IgnoreSchema);
					this.customMetricExists = true;
				}
				else if (System.IO.File.Exists(defaultValuesDoc))
				{
					this.customMetricsDoc.ReadXml(defaultValuesDoc, System.Data.XmlReadMode.IgnoreSchema);
				}
			}
			catch (System.Exception)
			{
				// not found: the metrics stay blank
			}
		}

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.KeyStatsCentralFpSpreadBottom = new FarPoint.Win.Spread.FpSpread();
			this.KeyStatsCentralFpSpreadTop = new FarPoint.Win.Spread.FpSpread();
			this.labelDCFModel = new System.Windows.Forms.Label();
			this.labelReportLink = new System.Windows.Forms.Label();
			this.labelSharedComments = new System.Windows.Forms.Label();
			this.panelPad = new System.Windows.Forms.Panel();
			this.SuspendLayout();
			this.KeyStatsCentralFpSpreadBottom.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].RowCount = 22;
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].ColumnCount = 9;
			this.KeyStatsCentralFpSpreadTop.Sheets.Add(new FarPoint.Win.Spread.SheetView());
			this.KeyStatsCentralFpSpreadTop.Sheets[0].RowCount = 8;
			this.KeyStatsCentralFpSpreadTop.Sheets[0].ColumnCount = 8;
			this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
			// Row captions of the two grids; FillSpread writes the values beside them (tkrCell letter = column, rows 9.. in the bottom grid).
			this.KeyStatsCentralFpSpreadTop.Sheets[0].Cells[0, 0].Value = "Company";
			this.KeyStatsCentralFpSpreadTop.Sheets[0].Cells[0, 4].Value = "Price date";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[0, 1].Value = "Price";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[1, 1].Value = "Change (1 day)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[2, 1].Value = "52-week high";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[3, 1].Value = "52-week low";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[4, 1].Value = "Market cap ($M)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[5, 1].Value = "Shares outstanding (M)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[6, 1].Value = "Beta";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[7, 1].Value = "Dividend";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[8, 1].Value = "Dividend yield (%)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[0, 5].Value = "P/E (LTM)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[1, 5].Value = "Price to book";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[2, 5].Value = "EPS (last quarter)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[3, 5].Value = "EPS estimate FY1";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[4, 5].Value = "EPS estimate FY2";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[5, 5].Value = "Sales (last quarter, $M)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[6, 5].Value = "Sales estimate FY1 ($M)";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[7, 5].Value = "Next report date";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Cells[8, 5].Value = "Number of analysts";
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[1].Width = 150;
			this.KeyStatsCentralFpSpreadBottom.Sheets[0].Columns[5].Width = 150;
			this.KeyStatsCentralFpSpreadBottom.Dock = System.Windows.Forms.DockStyle.Fill;
			this.KeyStatsCentralFpSpreadTop.Dock = System.Windows.Forms.DockStyle.Top;
			this.KeyStatsCentralFpSpreadTop.Height = 170;
			this.labelDCFModel.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelReportLink.Dock = System.Windows.Forms.DockStyle.Top;
			this.labelSharedComments.Dock = System.Windows.Forms.DockStyle.Top;
			this.ClientSizeChanged += this.KeyStatsCenterHolderControl_ClientSizeChanged;
			this.SizeChanged += this.KeyStatsCenterHolderControl_SizeChanged;
			this.KeyStatsCentralFpSpreadBottom.CellDoubleClick += this.KeyStatsCentralFpSpreadBottom_CellDoubleClick;
			this.labelDCFModel.MouseClick += this.labelDCFModel_MouseClick;
			this.labelReportLink.MouseClick += this.labelReportLink_MouseClick;
			this.labelSharedComments.Click += this.labelSharedComments_Click;
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadBottom);
			this.panelPad.Controls.Add(this.KeyStatsCentralFpSpreadTop);
			this.panelPad.Controls.Add(this.labelDCFModel);
			this.panelPad.Controls.Add(this.labelReportLink);
			this.panelPad.Controls.Add(this.labelSharedComments);
			this.Controls.Add(this.panelPad);
			this.Name = "KeyStatsCenterHolderControl";
			this.Size = new System.Drawing.Size(600, 400);
			this.ResumeLayout(false);
		}
	}
}
