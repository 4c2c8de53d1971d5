/*
 * Shows a single-row spreadsheet strip that holds one figure under a "Beta (60 months)" title,
 * fetched for the current ticker. DoDisplay rebuilds the request manager from an embedded XML
 * resource and asks the server for the "Beta" data. If that succeeds, FillSpread writes each
 * returned row into the cell named by its key, formatting or transforming the value on the way.
 * panelLeft_Resize rescales the grid with a zoom factor whenever the host panel changes size. The
 * theme, export, print and clipboard overrides all act on that same spread.
 */
using System;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.IO;
using System.Text;
using System.Xml;
using DorteRo.BaseControls;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using DorteRo.Constants;
namespace DorteRo.CustomViewParts.Beta
{
    public class Beta : DorteRo.BaseControls.BaseHolderControl
    {
       private System.ComponentModel.IContainer components;
       /// <summary>
       /// Recreated on every DoDisplay by InitRequests; FillDataByKeys and Transform read responses
       /// from the instance built for the latest request.
       /// </summary>
       private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManagerMain;
       private System.Windows.Forms.Panel panelPad;
       private System.Windows.Forms.Panel panelLeft;
       private FarPoint.Win.Spread.FpSpread fpSpreadBeta;
       private FarPoint.Win.Spread.SheetView fpSpreadBeta_Sheet1;
       private int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CXVSCROLL);
       private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(ZBaseWrapper.PlatformInvokeUSER32.SM_CYHSCROLL);
       /// <summary>
       /// Reference height for the vertical scale ratio in panelLeft_Resize; it equals the 23-pixel
       /// height the designer gives the control and panels, not the summed row heights.
       /// </summary>
       private double startH = 23;
       private double startRowH = 15;
       /// <summary>
       /// The grid is built before the palette pass at the end, because that pass walks the grid's
       /// cells; resizing and editing are switched off through the base flags.
       /// </summary>
       public Beta()
       {
          InitializeComponent();
          canBeResized = false;
          canBeEdited = false;
          InitState(null);
          SetThemesAndColorPalette();
       }
       protected override void Dispose(bool disposing)
       {
          if (disposing)
          {
             if (components != null)
             {
                components.Dispose();
             }
          }
          base.Dispose(disposing);
       }
       private void InitializeComponent()
       {
          FarPoint.Win.Spread.TipAppearance tipAppearance1 = new FarPoint.Win.Spread.TipAppearance();
          FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
          FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(Color.FromArgb(((System.Byte)(255)),((System.Byte)(192)),((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(Color.FromArgb(((System.Byte)(255)),((System.Byte)(192)),((System.Byte)(128)))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
          this.panelPad = new System.Windows.Forms.Panel();
          this.panelLeft = new System.Windows.Forms.Panel();
          this.fpSpreadBeta = new FarPoint.Win.Spread.FpSpread();
          this.fpSpreadBeta_Sheet1 = new FarPoint.Win.Spread.SheetView();
          ((System.ComponentModel.ISupportInitialize) (this.dataSetLayout)).BeginInit();
          ((System.ComponentModel.ISupportInitialize) (this.SplitersPosition)).BeginInit();
          ((System.ComponentModel.ISupportInitialize) (this.dataTablePresentation)).BeginInit();
          this.panelPad.SuspendLayout();
          this.panelLeft.SuspendLayout();
          ((System.ComponentModel.ISupportInitialize) (this.fpSpreadBeta)).BeginInit();
          ((System.ComponentModel.ISupportInitialize) (this.fpSpreadBeta_Sheet1)).BeginInit();
          this.SuspendLayout();
          this.panelPad.AutoScroll = true;
          this.panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
          this.panelPad.BackColor = System.Drawing.Color.LightGray;
          this.panelPad.Controls.Add(this.panelLeft);
          this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panelPad.Location = new System.Drawing.Point(0, 0);
          this.panelPad.Name = "panelPad";
          this.panelPad.Size = new System.Drawing.Size(325, 23);
          this.panelPad.TabIndex = 2;
          this.panelLeft.AutoScroll = true;
          this.panelLeft.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(51)),((System.Byte)(102)));
          this.panelLeft.Controls.Add(this.fpSpreadBeta);
          this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
          this.panelLeft.Font = new System.Drawing.Font("Arial",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
          this.panelLeft.Location = new System.Drawing.Point(0, 0);
          this.panelLeft.Name = "panelLeft";
          this.panelLeft.Size = new System.Drawing.Size(325, 23);
          this.panelLeft.TabIndex = 6;
          this.panelLeft.Resize += new System.EventHandler(this.panelLeft_Resize);
          this.fpSpreadBeta.About = "2.5.2010.2005";
          this.fpSpreadBeta.AccessibleDescription = "fpSpreadBeta, Sheet1, Row 0, Column 0, ";
          this.fpSpreadBeta.AllowUserZoom = false;
          this.fpSpreadBeta.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(51)),((System.Byte)(102)));
          this.fpSpreadBeta.BorderStyle = System.Windows.Forms.BorderStyle.None;
          this.fpSpreadBeta.ColumnSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
          this.fpSpreadBeta.Dock = System.Windows.Forms.DockStyle.Fill;
          this.fpSpreadBeta.HorizontalScrollBarHeight = 13;
          this.fpSpreadBeta.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
          this.fpSpreadBeta.Location = new System.Drawing.Point(0, 0);
          this.fpSpreadBeta.Name = "fpSpreadBeta";
          this.fpSpreadBeta.RetainSelectionBlock = false;
          this.fpSpreadBeta.RowSplitBoxPolicy = FarPoint.Win.Spread.SplitBoxPolicy.Never;
          this.fpSpreadBeta.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
          this.fpSpreadBeta.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
              this.fpSpreadBeta_Sheet1});
          this.fpSpreadBeta.Size = new System.Drawing.Size(325, 23);
          this.fpSpreadBeta.TabIndex = 20;
          tipAppearance1.BackColor = System.Drawing.SystemColors.Info;
          tipAppearance1.Font = new System.Drawing.Font("Microsoft Sans Serif",8.25F,System.Drawing.FontStyle.Regular,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
          tipAppearance1.ForeColor = System.Drawing.SystemColors.InfoText;
          this.fpSpreadBeta.TextTipAppearance = tipAppearance1;
          this.fpSpreadBeta.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
          this.fpSpreadBeta.VerticalScrollBarWidth = 13;
          this.fpSpreadBeta_Sheet1.Reset();
          this.fpSpreadBeta_Sheet1.SheetName = "Sheet1";
          this.fpSpreadBeta_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
          this.fpSpreadBeta_Sheet1.ColumnCount = 6;
          this.fpSpreadBeta_Sheet1.RowCount = 1;
          this.fpSpreadBeta_Sheet1.AutoCalculation = false;
          this.fpSpreadBeta_Sheet1.AutoGenerateColumns = false;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).Border = complexBorder2;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).ColumnSpan = 2;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).Font = new System.Drawing.Font("Arial",9F,System.Drawing.FontStyle.Bold,System.Drawing.GraphicsUnit.Point,((System.Byte)(0)));
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).ForeColor = System.Drawing.Color.Yellow;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).Value = "Beta (60 months)";
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 3).Border = complexBorder3;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).Border = complexBorder4;
          textCellType1.WordWrap = true;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).CellType = textCellType1;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial",9F,System.Drawing.FontStyle.Bold);
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Yellow;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
          this.fpSpreadBeta_Sheet1.Cells.Get(0, 5).Border = complexBorder5;
          this.fpSpreadBeta_Sheet1.ColumnHeader.Visible = false;
          this.fpSpreadBeta_Sheet1.Columns.Default.Width = 50F;
          this.fpSpreadBeta_Sheet1.Columns.Get(0).Border = complexBorder6;
          this.fpSpreadBeta_Sheet1.Columns.Get(0).Width = 11F;
          this.fpSpreadBeta_Sheet1.Columns.Get(1).Width = 66F;
          this.fpSpreadBeta_Sheet1.Columns.Get(2).Width = 90F;
          this.fpSpreadBeta_Sheet1.Columns.Get(3).Width = 60F;
          this.fpSpreadBeta_Sheet1.Columns.Get(4).Width = 60F;
          this.fpSpreadBeta_Sheet1.Columns.Get(5).Border = complexBorder7;
          this.fpSpreadBeta_Sheet1.Columns.Get(5).Width = 11F;
          this.fpSpreadBeta_Sheet1.DataAutoCellTypes = false;
          this.fpSpreadBeta_Sheet1.DataAutoSizeColumns = false;
          this.fpSpreadBeta_Sheet1.DefaultStyle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(51)),((System.Byte)(102)));
          this.fpSpreadBeta_Sheet1.DefaultStyle.Locked = false;
          this.fpSpreadBeta_Sheet1.DefaultStyle.Parent = "DataAreaDefault";
          this.fpSpreadBeta_Sheet1.GrayAreaBackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)),((System.Byte)(51)),((System.Byte)(102)));
          this.fpSpreadBeta_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.FromArgb(((System.Byte)(255)),((System.Byte)(192)),((System.Byte)(128))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
          this.fpSpreadBeta_Sheet1.RestrictRows = true;
          this.fpSpreadBeta_Sheet1.RowHeader.Columns.Default.Resizable = false;
          this.fpSpreadBeta_Sheet1.RowHeader.Visible = false;
          this.fpSpreadBeta_Sheet1.Rows.Default.Height = 15F;
          this.fpSpreadBeta_Sheet1.Rows.Get(0).Height = 21F;
          this.fpSpreadBeta_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
          this.fpSpreadBeta_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, Color.FromArgb(((System.Byte)(0)),((System.Byte)(51)),((System.Byte)(102))), System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
          this.fpSpreadBeta_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
          this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
          this.Controls.Add(this.panelPad);
          this.Name = "Beta";
          this.Size = new System.Drawing.Size(325, 23);
          ((System.ComponentModel.ISupportInitialize) (this.dataSetLayout)).EndInit();
          ((System.ComponentModel.ISupportInitialize) (this.SplitersPosition)).EndInit();
          ((System.ComponentModel.ISupportInitialize) (this.dataTablePresentation)).EndInit();
          this.panelPad.ResumeLayout(false);
          this.panelLeft.ResumeLayout(false);
          ((System.ComponentModel.ISupportInitialize) (this.fpSpreadBeta)).EndInit();
          ((System.ComponentModel.ISupportInitialize) (this.fpSpreadBeta_Sheet1)).EndInit();
          this.ResumeLayout(false);
       }
#region themes and color palette
       /// <summary>
       /// Picks the normal palette, or the report palette when the control is part of a report, and
       /// repaints every cell. Row 0 and column 1 take the labels colour, the rest the body colour,
       /// all on the palette background. While the sheet keeps the single row the designer creates,
       /// every cell falls in row 0 and so takes the labels colour.
       /// </summary>
       public override void SetThemesAndColorPalette()
       {
          System.Drawing.Color colorBackColor = CommonFunctions.commonPalete.backColor;
          System.Drawing.Color colorLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
          System.Drawing.Color colorBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;

          if (whoI == whoIam.partOfReport)
          {
             colorBackColor = CommonFunctions.commonReportPalete.backColor;
             colorLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
             colorBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
          }

          int row = 0;
          int col = 0;
          fpSpreadBeta.Sheets[0].GrayAreaBackColor = colorBackColor;
          for (row = 0; row < fpSpreadBeta.Sheets[0].RowCount; row++)
          {
             for (col = 0; col < fpSpreadBeta.Sheets[0].ColumnCount; col++)
             {
                if (row == 0 || col == 1)
                {
                   fpSpreadBeta.Sheets[0].Cells[row, col].ForeColor = colorLabelsColor;
                }
                else
                {
                   fpSpreadBeta.Sheets[0].Cells[row, col].ForeColor = colorBodyForeColor;
                }
                fpSpreadBeta.Sheets[0].Cells[row, col].BackColor = colorBackColor;
             }
          }
          panelLeft.BackColor = colorBackColor;
       }
#endregion
       /// <summary>
       /// With no writer supplied, writes the sheet to a new CSV file under the user's Temp folder
       /// and opens it through CallExcelWithExportData. With a writer, appends the sheet to it and
       /// leaves closing the writer to the caller.
       /// </summary>
       public override void ExportDataToExcel(StreamWriter exportWriterCollector)
       {
          if (exportWriterCollector == null)
          {
             // The tick count makes the name distinct on each export; the init key and context
             // parts tie it to the view being shown.
             string exportFileName = ConstantsHolder.userRootDir + "\\Temp\\" + "exportDataToExcel_" + action.initStateKey + "_" + context.ticker + "_" + context.compareCode + "_" + context.compareTicker + "_" + DateTime.Now.Ticks.ToString() + ".csv";
             System.Text.Encoding fileEncoder = new System.Text.ASCIIEncoding();
             System.Text.StringBuilder writeLine = new System.Text.StringBuilder();


             // Spaces are stripped from the file name only; the directory part keeps its spaces.
             exportFileName = Path.Combine(Path.GetDirectoryName(exportFileName), Path.GetFileName(exportFileName).Replace(" ", ""));
             // Opens in append mode with ASCII encoding; the using block closes the file before
             // Excel is asked to open it.
             using (System.IO.StreamWriter exportWriter = new System.IO.StreamWriter(exportFileName, true, fileEncoder))
             {
                AddDataToExcel(exportWriter);
             }

             CallExcelWithExportData(exportFileName);
          }
          else
          {
             AddDataToExcel(exportWriterCollector);
          }
       }

       private void AddDataToExcel(StreamWriter exportWriter)
       {
          ExportTableDataToExcel(exportWriter, null, fpSpreadBeta, false, false);
       }
       public override void InitState(ActionDescription ad)
       {
       }

       /// <summary>
       /// Replaces any earlier request manager with a new one and loads its request definitions
       /// from the XML resource embedded in the executing assembly.
       /// </summary>
       private void InitRequests()
       {
          requestManagerMain = null;
          requestManagerMain = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest();
          requestManagerMain.mainForm = mainForm;

          System.Reflection.Assembly assem = System.Reflection.Assembly.GetExecutingAssembly();
          System.IO.Stream globalCompanyDataStream = assem.GetManifestResourceStream("DorteRo.CustomViewParts.Beta.Beta.xml");
          
          System.Xml.XmlDocument xd = new System.Xml.XmlDocument();
          xd.Load(globalCompanyDataStream);
          string xmlContent = xd.OuterXml;
          requestManagerMain.AddRequestFromXML(xmlContent);

       }

       /// <summary>
       /// The sheet is removed from the spread before both are disposed, then the base class
       /// finishes; the spread cannot be used after this.
       /// </summary>
       public override void Clear()
       {
          fpSpreadBeta.Sheets.Remove(fpSpreadBeta_Sheet1);
          fpSpreadBeta_Sheet1.Dispose();
          fpSpreadBeta.Dispose();
          base.Clear();
       }
       /// <summary>
       /// The action is stored before DoDisplay so that export file names and history entries refer
       /// to the action now shown.
       /// </summary>
       public override void Display(ActionDescription ad)
       {
          action = ad;
          DoDisplay();
       }

       /// <summary>
       /// When putToHistory is set, records the action in history and times the redisplay as a
       /// performance step. sp is only created in that case, which is why the finishing block
       /// repeats the same test.
       /// </summary>
       public override void RefreshByContext(bool putToHistory)
       {
          StepPerformance sp = null;


          if (putToHistory)
          {
             mainForm.executeManager.AddHistory(action, context);
             StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
             sp = StatisticsManager.currentAction.AddStep("Refresh By Context");
          }

          DoDisplay();


          if (putToHistory)
          {
             sp.FinishStep();
             StatisticsManager.currentAction.FinishAction();
          }
       }

       /// <summary>
       /// Registers this control as the clipboard holder and sets up the selection view with the
       /// first flag on and the caption "Table".
       /// </summary>
       public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
       {
          clipboardSelection.holder = this;
          clipboardSelection.Init();
          clipboardSelection.InitView(true,false,false,false,"Table","","","");
       }

       /// <summary>
       /// Draws page 1 of sheet 0 into the given rectangle at the spread's current zoom, without
       /// headers or border; the corner flags are not used. Any exception is caught and dropped, so
       /// a failed draw never reaches the caller.
       /// </summary>
       public override void PrintTo(System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
       {
          try
          {

             FarPoint.Win.Spread.PrintInfo printInfo;

             printInfo = new FarPoint.Win.Spread.PrintInfo();
             printInfo.ShowColumnHeaders = false;
             printInfo.ShowRowHeaders = false;
             printInfo.ShowBorder = false;
             printInfo.ZoomFactor = fpSpreadBeta.ZoomFactor;

             fpSpreadBeta.SetPrintInfo(printInfo, 0);

             fpSpreadBeta.OwnerPrintDraw(graphics, place, 0, 1);


          }
          catch (Exception)
          {
          }
       }

       /// <summary>
       /// Copies the on-screen area of panelLeft, which holds the whole spread, to the clipboard.
       /// </summary>
       public override void CopyToClipBoard()
       {
          IntPtr hwd = panelLeft.Handle;
          CommonFunctions.CopyToClipboard(hwd, panelLeft.Width, panelLeft.Height, true);
       }

       /// <summary>
       /// Only topLeft has an effect: it copies panelLeft as the parameterless overload does, and
       /// otherwise nothing is copied.
       /// </summary>
       public override void CopyToClipBoard(bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
       {
          IntPtr hwd = IntPtr.Zero;

          if (topLeft == true)
          {
             hwd = panelLeft.Handle;
             CommonFunctions.CopyToClipboard(panelLeft.Handle, panelLeft.Width, panelLeft.Height, true);
          }
       }

       /// <summary>
       /// Rebuilds the requests, then asks the server for the "Beta" data of the current ticker
       /// with the zlrMix request type. The sheet is refilled only when that call returns true, so
       /// after a failed request the earlier values stay on screen.
       /// </summary>
       public override void DoDisplay()
       {
          InitRequests();

          KeyStatsCommonRequest.DorveraLinkRequestType reqType = DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix;


          if (requestManagerMain.RequestToWebServer(reqType, context.ticker, "NONE", string.Empty, "Beta", null) == true)
          {

             FillDataByKeys();
          }
       }

       /// <summary>
       /// Blanks cells from row 1 and column 2 onward, skipping column 3 and all of row 1; the
       /// title row 0 and columns 0 and 1 are never touched.
       /// </summary>
       private void ClearSpreads()
       {
          string empty = string.Empty;
          int col = 0;
          int row = 0;
          for (row = 1; row < fpSpreadBeta.Sheets[0].RowCount; row++)
          {
             for (col = 2; col < fpSpreadBeta.Sheets[0].ColumnCount; col++)
             {
                if (col != 3 && row != 1)
                {
                   fpSpreadBeta.Sheets[0].Cells[row, col].Value = empty;
                }
             }
          }

       }

       /// <summary>
       /// Layout is suspended and the sheet switched to Normal mode while cells are written, then
       /// set back to ReadOnly so the user cannot edit the results.
       /// </summary>
       private void FillDataByKeys()
       {
          fpSpreadBeta.SuspendLayout();
          fpSpreadBeta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.Normal;
          ClearSpreads();

          DataRow[] response = requestManagerMain.GetResponseByKey("Beta", null, null, null, null);
          FillSpread(response, fpSpreadBeta);

          fpSpreadBeta.Sheets[0].OperationMode = FarPoint.Win.Spread.OperationMode.ReadOnly;
          fpSpreadBeta.ResumeLayout(true);


       }

       /// <summary>
       /// Each response row carries a cell key (tkrCell), the raw value, a server data type
       /// (srvFrm), a display format (frm) and a transform key (trnsf); rows with an empty key are
       /// skipped.
       /// </summary>
       private void FillSpread(DataRow[] response, FarPoint.Win.Spread.FpSpread spread)
       {

          string value;
          string format;
          string dataType;
          int row = -1;
          int col = -1;
          string key = string.Empty;
          string transform = string.Empty;

          for (int i = 0; i < response.Length; i++)
          {
             key = (string)response[i]["tkrCell"];
             if (key != "")
             {
                value = (string)response[i]["value"];
                dataType = (string)response[i]["srvFrm"];
                format = (string)response[i]["frm"];
                transform = (string)response[i]["trnsf"];
                // Empty values and any containing "ERROR", in any letter case, become "N/A" with
                // no format.
                if (value.Length == 0 || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                {
                   format = "";
                   value = "N/A";
                }
                else
                {
                   // Without a format, the server data type picks one: 1 gives whole numbers, 2
                   // gives one decimal, 3 gives plain text. A format of "Aw" also means plain
                   // text.
                   if (format == "" || format == null)
                   {
                      switch (dataType)
                      {
                         case "1":
                            format = "#0";
                            break;
                         case "2":
                            format = "#0.0";
                            break;
                         case "3":
                            format = "";
                            break;
                      }
                   }
                   else
                      if (format == "Aw")
                      format = "";
                }

                // The key is one letter followed by digits: the digits minus one go into col and
                // the letter's alphabet position into row. Cells takes row first, so col ends up
                // as the sheet row and row as the sheet column; key "E1" writes Cells[0,4].
                col = Convert.ToInt32(key.Substring(1));
                col--;
                row = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf(key[0]);

                string dvalue = null; ;
                bool isPercent = format.IndexOf('%') == -1 ? false : true;

                // A value holding "N/A" leaves dvalue null, so the cell is set to null. Otherwise
                // a transform key takes priority over the format, and a format is applied only
                // when ValidateValue accepts the value.
                if (value.IndexOf("N/A") == -1)
                {
                   if (transform != string.Empty)
                   {
                      dvalue = Transform(col,row, value, transform);

                   }
                   else if(format.Length!=0)
                   {
                      if (CommonFunctions.ValidateValue(value))
                      {
                         if (!isPercent)
                         {
                            dvalue = Convert.ToDouble(value).ToString(format);

                         }
                         else
                         {
                            // A % format multiplies by 100 while formatting, so the value is
                            // divided first: 12.5 with format "0.0%" shows as 12.5%.
                            dvalue = ((Convert.ToDouble(value)) / 100).ToString(format);   

                         }
  
                      }
                      else
                      {
                         dvalue = value;
                      }
                   }
                   else
                   {
                      dvalue = value;
                   }
                }
                spread.Sheets[0].Cells[col,row].Value = dvalue;


             }

          }
       }

       /// <summary>
       /// Turns a raw value into display text according to a transform key. The date cases parse
       /// the text, the Diff cases subtract the value from a PriceEPS response, and unknown keys
       /// return the value unchanged. A case that produces nothing returns an empty string.
       /// </summary>
       private string Transform(int row,int col,string svalue, string transformKey)
       {
          DateTime dt = DateTime.Now;
          DataRow[] response = null;
          double del = 0;
          string retVal = null;
          string sdate = null;
          switch (transformKey)
          {
             case "FYE":
                if (svalue.Trim().Length == 0)
                   break;
                // The value must contain a '.' with at least six digits before it, year first and
                // then month. "201506.00" becomes "06/01/2015" and then "Jun-2015".
                // Convert.ToDateTime reads it with the invariant culture, month first.
                sdate = svalue.Substring(0, svalue.IndexOf('.'));
                dt = Convert.ToDateTime(sdate.Substring(4,2) + "/01/" + sdate.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                retVal = dt.ToString("MMM-yyyy");
                break;
             // Same parse as FYE, but only the year is shown: "201506.00" gives 2015.
             case "YYYY":
                if (svalue.Trim().Length == 0)
                   break;
                sdate = svalue.Substring(0, svalue.IndexOf('.'));
                dt = Convert.ToDateTime(sdate.Substring(4,2) + "/01/" + sdate.Substring(0, 4), System.Globalization.CultureInfo.InvariantCulture);
                retVal = dt.ToString("yyyy");
                break;
             // Parses the whole value with the current culture rather than the fixed year-month
             // layout, and pads the year with three leading spaces.
             case "YYYYONLY":
                if (svalue.Trim().Length == 0)
                   break;
                dt = Convert.ToDateTime(svalue);
                retVal = "   " + dt.ToString("yyyy");
                break;
             // Each Diff case reads the first row of a PriceEPS response under its own key,
             // subtracts this value from it and formats the difference with that row's format. If
             // either side fails ValidateValue, the result is empty. For example, 5 minus 3 gives
             // 2, shown as 2.00 when that row has no format.
             case "Diff":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "YearV", null, null, "V");
                string del_y1 = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_y1) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_y1) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "Diff1":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "Year1V", null, null, "V");
                string del_y= (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_y) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_y) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "Diff2":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "Year2V", null, null, "V");
                string del_y2 = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_y2) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_y2) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "DiffDay":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgIntraDay", null, null, "V");
                string del_d = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_d) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_d) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "Diff1Week":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg1Week", null, null, "V");
                string del_d_chg1Week = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_d_chg1Week) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_d_chg1Week) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "Diff4Week":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "Chg4Week", null, null, "V");
                string del_d_chg4Week = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_d_chg4Week) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_d_chg4Week) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "DiffQTD":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgQTD", null, null, "V");
                string del_d_ChgQTD = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_d_ChgQTD) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_d_ChgQTD) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             case "DiffYTD":
                response = requestManagerMain.GetResponseByKey("PriceEPS", "ChgYTD", null, null, "V");
                string del_d_ChgYTD = (string)response[0]["value"];
                if (!CommonFunctions.ValidateValue(del_d_ChgYTD) || !CommonFunctions.ValidateValue(svalue))
                   break;
                del = double.Parse(del_d_ChgYTD) - double.Parse(svalue);
                retVal = FormatDiff(response, ref del);
                break;
             default:
                retVal = svalue;
                break;

          }
          if (retVal == null)
             retVal = string.Empty;
          return retVal;
       }

       /// <summary>
       /// Formats the difference with the format of the first response row, dividing by 100 first
       /// for a % format as FillSpread does. Because del is passed by ref, the division also
       /// changes the caller's value. With no format, "#.00" keeps two decimals but drops a leading
       /// zero, so 0.5 shows as .50.
       /// </summary>
       private static string FormatDiff(DataRow[] response, ref double del)
       {
          string retVal = null;
          bool isPercent = false;
          string format;
          format = (string)response[0]["frm"];
          isPercent = format.IndexOf('%') == -1 ? false : true;
          if (format.Length != 0)
          {
             if (isPercent)
             {
                del /= 100;
             }
             retVal = del.ToString(format);
          }
          else
          {
             retVal = del.ToString("#.00");
          }

          return retVal;
       }

       /// <summary>
       /// Rescales the spread to fit the panel. The summed column widths plus 5, and the fixed
       /// startH, give the base size. The relative growth or shrink of the panel in each direction
       /// gives a zoom factor. The spread is then sized to the zoomed grid, capped at the panel
       /// size, and centred.
       /// </summary>
       private void panelLeft_Resize(object sender, System.EventArgs e)
       {
          int spreadWidth = 0;
          int spreadHeight = 0;
          int col = 0;
          int row = 0;

          for (col = 0; col < fpSpreadBeta.Sheets[0].ColumnCount; col++)
          {
             spreadWidth += (int)(fpSpreadBeta.Sheets[0].Columns[col].Width);
          }
          // With the designer widths 11, 66, 90, 60, 60 and 11, this gives 298 + 5 = 303.
          spreadWidth += 5;

          for (row = 0; row < fpSpreadBeta.Sheets[0].RowCount; row++)
          {
             spreadHeight += (int)fpSpreadBeta.Sheets[0].Rows[row].Height;
          }


          System.Drawing.Rectangle rectSpread = fpSpreadBeta.Bounds;
          System.Drawing.Rectangle rectParent = panelLeft.ClientRectangle;
          double zoom = 1;
          double diffHeightP = 0;
          double diffWidthP = 0;

          // Positive ratios mean surplus room and negative ones a shortfall: a 606 x 46 client
          // area gives 1.0 in both directions, so zoom becomes 2.
          diffHeightP = (rectParent.Height - startH) / startH;
          diffWidthP = ((double)rectParent.Width - spreadWidth) / spreadWidth;

          // When both directions grow, the smaller growth is used so the grid fits both ways. When
          // one shrinks, its shrink is used, and when both shrink, the larger shrink. If either
          // ratio is exactly zero, no branch matches and zoom stays 1. Example: 150 x 20 gives a
          // width ratio of -0.505 and a height ratio of -0.130, so zoom is about 0.495.
          if (diffHeightP > 0 && diffWidthP > 0)
          {
             zoom += Math.Min(diffHeightP, diffWidthP);
          }
          else if (diffHeightP > 0 && diffWidthP < 0)
          {
             zoom += (diffWidthP);
          }
          else if (diffHeightP < 0 && diffWidthP > 0)
          {
             zoom += (diffHeightP);
          }
          else if (diffHeightP < 0 && diffWidthP < 0)
          {
             zoom -= Math.Max(Math.Abs(diffHeightP), Math.Abs(diffWidthP));
          }

          // Zoom is kept between 0.1 and 3.99.
          if (zoom > 4)
          {
             zoom = 3.99;
          }
          else if (zoom < 0.1)
          {
             zoom = 0.1;
          }

          spreadWidth = (int)(spreadWidth * zoom);
          spreadHeight = (int)(spreadHeight * zoom);

          // The zoomed grid size, capped at the panel's client size, becomes the spread's bounds.
          if (rectParent.Width < spreadWidth)
          {
             rectSpread.Width = rectParent.Width;
          }
          else
          {
             rectSpread.Width = spreadWidth;
          }

          if (rectParent.Height < spreadHeight)
          {
             rectSpread.Height = rectParent.Height;
          }
          else
          {
             rectSpread.Height = spreadHeight;
          }
          fpSpreadBeta.Bounds = rectSpread;

          // User zoom is switched on only around setting ZoomFactor and switched off again right
          // after.
          fpSpreadBeta.AllowUserZoom = true;
          fpSpreadBeta.ZoomFactor = (float)zoom;
          fpSpreadBeta.AllowUserZoom = false;


          // Centres the spread in the panel; when it fills the panel, both offsets are 0.
          fpSpreadBeta.Left = (rectParent.Width - fpSpreadBeta.Width) / 2;
          fpSpreadBeta.Top = (rectParent.Height - fpSpreadBeta.Height) / 2;

       }
    }
}
