using System;
using System.Data;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using System.Xml;

using FarPoint.Win.Spread;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.KeyStats.KeyStatsCommon
{
	/// <summary>
	/// A view that is one captioned grid filled from one embedded request description (a mix
	/// request for the context ticker). Captions are in column 0; the description puts the values
	/// in column 1 ("B1", "B2", ...). Print draws the grid, copy puts it on the clipboard, export
	/// writes it as CSV.
	/// </summary>
	public abstract class RequestGridHolder : BaseHolderControl
	{
		protected KeyStatsCommonRequest requestManagerMain;
		protected FpSpread fpSpreadGrid;
		private readonly string requestResource;
		private readonly string requestKey;
		private readonly string title;

		protected RequestGridHolder(string requestResource, string requestKey, string title, string[] captions)
		{
			this.requestResource = requestResource;
			this.requestKey = requestKey;
			this.title = title;
			fpSpreadGrid = new FpSpread();
			fpSpreadGrid.Sheets.Add(new SheetView());
			fpSpreadGrid.Dock = DockStyle.Fill;
			fpSpreadGrid.Name = "fpSpreadGrid";
			fpSpreadGrid.Sheets[0].ColumnCount = 2;
			fpSpreadGrid.Sheets[0].RowCount = captions.Length;
			fpSpreadGrid.Sheets[0].ColumnHeader.Visible = false;
			fpSpreadGrid.Sheets[0].RowHeader.Visible = false;
			fpSpreadGrid.Sheets[0].Columns[0].Width = 220;
			fpSpreadGrid.Sheets[0].Columns[1].Width = 110;
			for (int i = 0; i < captions.Length; i++)
			{
				fpSpreadGrid.Sheets[0].Cells[i, 0].Value = captions[i];
				fpSpreadGrid.Sheets[0].Cells[i, 1].HorizontalAlignment = CellHorizontalAlignment.Right;
			}
			Controls.Add(fpSpreadGrid);
			Name = GetType().Name;
			Size = new Size(360, 20 * captions.Length + 10);
		}

		/// <summary>
		/// The value cells as now shown (column 1), row by row.
		/// </summary>
		public string[] Values
		{
			get
			{
				string[] values = new string[fpSpreadGrid.Sheets[0].RowCount];
				for (int i = 0; i < values.Length; i++)
					values[i] = fpSpreadGrid.Sheets[0].Cells[i, 1].Text;
				return values;
			}
		}

		public override void InitState(ActionDescription ad)
		{
		}

		public override void Display(ActionDescription ad)
		{
			action = ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
			if (putToHistory && mainForm != null)
				mainForm.executeManager.AddHistory(action, context);
			DoDisplay();
		}

		protected void InitRequests()
		{
			requestManagerMain = new KeyStatsCommonRequest();
			requestManagerMain.mainForm = mainForm;
			requestManagerMain.AddRequest(requestResource);
		}

		public override void DoDisplay()
		{
			InitRequests();
			if (context != null && requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", string.Empty, requestKey, null))
			{
				FillData(requestManagerMain.GetResponseByKey(requestKey));
			}
		}

		/// <summary>
		/// Writes the response rows into the grid; a view may add figures computed from them.
		/// </summary>
		public virtual void FillData(DataRow[] response)
		{
			for (int i = 0; i < fpSpreadGrid.Sheets[0].RowCount; i++)
				fpSpreadGrid.Sheets[0].Cells[i, 1].Value = string.Empty;
			ResponseGrid.Fill(fpSpreadGrid, response);
		}

		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			fpSpreadGrid.OwnerPrintDraw(graphics, place, 0, 1);
		}

		public override void CopyToClipBoard()
		{
			CommonFunctions.CopyToClipboard(fpSpreadGrid.Handle, fpSpreadGrid.Width, fpSpreadGrid.Height, true);
		}

		// Exported alone (no collector of a custom view), the grid goes to its own CSV in Temp,
		// which is then opened, as the key stats center does.
		public override void ExportDataToExcel(StreamWriter exportWriterCollector)
		{
			if (exportWriterCollector == null)
			{
				string fName = string.Format("{0}\\Temp\\exportDataToExcel_{1}_{2}_{3}.csv",
					ConstantsHolder.userRootDir, action.initStateKey, context.ticker, DateTime.Now.Ticks);
				fName = Path.Combine(Path.GetDirectoryName(fName), Path.GetFileName(fName).Replace(" ", ""));
				using (StreamWriter sw = new StreamWriter(fName, true, new System.Text.ASCIIEncoding()))
				{
					ExportTableDataToExcel(sw, title, fpSpreadGrid);
				}
				CallExcelWithExportData(fName);
				return;
			}
			ExportTableDataToExcel(exportWriterCollector, title, fpSpreadGrid);
		}

		public override void GetCurrentViewLayout(ref bool topLeft, ref bool topRight, ref bool bottomLeft, ref bool bottomRight)
		{
			topLeft = true;
			topRight = false;
			bottomLeft = false;
			bottomRight = false;
		}
	}
}
