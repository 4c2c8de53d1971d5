/*
 * Displays and prints an earnings-surprise view: a price panel, a seven-column table in sheet 0 of
 * fpSpread1, and two bar charts of surprise in dollars and in percent. RefreshByContext resets to
 * page 1, hands a context copy to the technical holder and calls DoDisplay, which asks the request
 * manager for data and, only when both requests return true, runs FillDataByKeys. That path first
 * reshapes the shared response rows in order (CorrectByDBCM, ClearData, CorrectSurprise,
 * MarkData), then FillSpread writes one page into the spread and rebuilds the chart series.
 * MarkData assigns period numbers, cells and the group keys "Surprise1" to "Surprise4" that
 * FillSpread reads back by page number.
 */
using System;
using System.Data;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using DorteRo.commonManagement;
using DorteRo.PriceActions.Technical;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using DorteRo;
using DorteRo.BaseControls;
using Steema.TeeChart;

using Steema.TeeChart.Styles;

using Utils = Steema.TeeChart.Utils;
using DorteRo.KeyStats.KeyStatsCommon;
using System.Drawing.Printing;








namespace DorteRo.KeyStats.Surprise.EPSSurprise
{
	public partial class EPSSurpriseHolderControl : BaseHolderControl
	{
		/// <summary>
		/// The four flags pick quadrants. With exactly one flag set, that quadrant is drawn inside
		/// place, offset by its own control's Left and Top. Any other combination lays the chosen
		/// quadrants out from the split-container panel sizes with a 2-pixel gap. An exception
		/// thrown while drawing is caught and nothing further is drawn or reported.
		/// </summary>
		public override void PrintTo( System.Drawing.Graphics graphics, System.Drawing.Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight )
		{
			try
			{
				Rectangle rect = Rectangle.Empty;
				Rectangle newPlace = Rectangle.Empty;
				StringFormat stringFormat = new StringFormat();
				stringFormat.Alignment = StringAlignment.Center;
				stringFormat.FormatFlags = StringFormatFlags.LineLimit;

				// Column headers, row headers and the border are turned off for sheet 0, so
				// OwnerPrintDraw renders only the cells.
				FarPoint.Win.Spread.PrintInfo printInfo = new FarPoint.Win.Spread.PrintInfo();
				printInfo.ShowColumnHeaders = false;
				printInfo.ShowRowHeaders = false;
				printInfo.ShowBorder = false;
				fpSpread1.SetPrintInfo( printInfo, 0 );

				if( topLeft && !topRight && !bottomLeft && !bottomRight )
				{
					// Both labels are drawn with tableLabel's font, centered, and limited to whole
					// lines inside the label's own bounds.
					graphics.DrawString( priceChartLabel.Text, tableLabel.Font, System.Drawing.Brushes.Black, new RectangleF( new PointF( place.X + priceChartLabel.Left, place.Y + priceChartLabel.Top ), new SizeF( priceChartLabel.Width, priceChartLabel.Height ) ), stringFormat );
					
					newPlace = new Rectangle( new Point( place.X + pricePanel.Left, place.Y + pricePanel.Top ), new Size( pricePanel.Width, pricePanel.Height ) );
					technicalLevelHolder1.PrintTo( graphics, newPlace, true, false, false, false );
				}
				else if( !topLeft && topRight && !bottomLeft && !bottomRight )
				{
					graphics.DrawString( tableLabel.Text, tableLabel.Font, System.Drawing.Brushes.Black, new RectangleF( new PointF( place.X + tableLabel.Left, place.Y + tableLabel.Top ), new SizeF( tableLabel.Width, tableLabel.Height ) ), stringFormat );

					newPlace = new Rectangle( new Point( place.X + fpSpread1.Left, place.Y + fpSpread1.Top ), new Size( fpSpread1.Width, fpSpread1.Height ) );
					// Draws sheet 0 of the spread into newPlace, which has the size of the spread
					// control.
					fpSpread1.OwnerPrintDraw( graphics, newPlace, 0, 1 );
				}
				else if( !topLeft && !topRight && bottomLeft && !bottomRight )
				{
					// A single chart fills the whole of place with no offset.
					earningsSurpriseDollartChart.Chart.Draw( graphics, place );
				}
				else if( !topLeft && !topRight && !bottomLeft && bottomRight )
				{
					earningsSurprisePersenttChart.Chart.Draw( graphics, place );
				}
				else
				{
					if( topLeft )
					{
						// In the combined layout, the top-left quadrant takes
						// splitContainer2.Panel1's size at place's origin.
						rect = new Rectangle( place.X, place.Y, splitContainer2.Panel1.Width, splitContainer2.Panel1.Height );
						graphics.DrawString( priceChartLabel.Text, tableLabel.Font, System.Drawing.Brushes.Black, new RectangleF( new PointF( rect.X + priceChartLabel.Left, rect.Y + priceChartLabel.Top ), new SizeF( priceChartLabel.Width, priceChartLabel.Height ) ), stringFormat );

						newPlace = new Rectangle( new Point( rect.X + pricePanel.Left, rect.Y + pricePanel.Top ), new Size( pricePanel.Width, pricePanel.Height ) );
						technicalLevelHolder1.PrintTo( graphics, newPlace, true, false, false, false );
					}

					if( topRight )
					{
						// For example, with Panel1 400 wide, the table quadrant starts at place.X
						// + 402.
						rect = new Rectangle( place.X + splitContainer2.Panel1.Width + 2, place.Y, splitContainer2.Panel2.Width, splitContainer2.Panel2.Height );
						graphics.DrawString( tableLabel.Text, tableLabel.Font, System.Drawing.Brushes.Black, new RectangleF( new PointF( rect.X + tableLabel.Left, rect.Y + tableLabel.Top ), new SizeF( tableLabel.Width, tableLabel.Height ) ), stringFormat );

						newPlace = new Rectangle( new Point( rect.X + fpSpread1.Left, rect.Y + fpSpread1.Top ), new Size( fpSpread1.Width, fpSpread1.Height ) );
						fpSpread1.OwnerPrintDraw( graphics, newPlace, 0, 1 );
					}

					if( bottomLeft )
					{
						// The bottom row starts below splitContainer2.Panel1's height plus the
						// 2-pixel gap and is sized from splitContainer3.Panel1.
						rect = new Rectangle( place.X, place.Y + splitContainer2.Panel1.Height + 2, splitContainer3.Panel1.Width, splitContainer3.Panel1.Height );
						earningsSurpriseDollartChart.Chart.Draw( graphics, rect );
					}

					if( bottomRight )
					{
						// The vertical offset comes from splitContainer2 here as in the
						// bottom-left case, so the two bottom charts start at the same height
						// below the top row.
						rect = new Rectangle( place.X + splitContainer3.Panel1.Width + 2, place.Y + splitContainer2.Panel1.Height + 2, splitContainer3.Panel2.Width, splitContainer3.Panel2.Height );
						earningsSurprisePersenttChart.Chart.Draw( graphics, rect );
					}
				}
			}
			catch( Exception )
			{
			}
		}

		/// <summary>
		/// Every refresh starts again on page 1. History and performance steps are recorded only
		/// when putToHistory is true. The same flag guards FinishStep later, because actionStep
		/// stays null otherwise.
		/// </summary>
		public override void RefreshByContext( bool putToHistory )
		{
			// initialization
			currentPageNumber = 1;

			StepPerformance actionStep = null;
			if (putToHistory)
			{
					mainForm.executeManager.AddHistory( this.action, this.context );

					StatisticsManager.SetActionPrformance( mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath( this.action ) );

					actionStep = StatisticsManager.currentAction.AddStep( "Refresh By Context" );
			}

			technicalLevelHolder1.context = context.Clone();
			technicalLevelHolder1.context.compareCode = "NONE";
			
			// Runs before DoDisplay, which sends its requests with the same initStateKey.
			InitRequests( this.action.initStateKey );

			DoDisplay();

			if( putToHistory )
			{
				actionStep.FinishStep();
				StatisticsManager.currentAction.FinishAction();
			}
		}

		/// <summary>
		/// When an external palette is set, viewId chooses which chart receives it; any other
		/// viewId applies it to neither chart. Legend, mark and bottom-axis label fonts are forced
		/// to black either way. If either request returns false, the spread and charts are not
		/// refilled, but the layout and chart scaling steps still run.
		/// </summary>
		public override void DoDisplay()
		{
			CorrectButtonsCaptionsOnToolBar();

			this.BringToFront();
			this.Cursor = Cursors.WaitCursor;

			if( paletteForExternalRequest != null )
			{
				switch( viewId.ToUpper() )
				{
					case "SURPRISEDOLLAR":
						SetPaletteToChart( earningsSurpriseDollartChart, paletteForExternalRequest, true );
						break;
					case "SURPRISEPERCENT":
						SetPaletteToChart( earningsSurprisePersenttChart, paletteForExternalRequest, true );
						break;
				}

				earningsSurpriseDollartChart.Legend.Font.Brush.Color = Color.Black;
				earningsSurprisePersenttChart.Legend.Font.Brush.Color = Color.Black;

				bar1.Marks.Font.Brush.Color = Color.Black;
				bar2.Marks.Font.Brush.Color = Color.Black;
				earningsSurpriseDollartChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
				earningsSurprisePersenttChart.Axes.Bottom.Labels.Font.Brush.Color = Color.Black;
			}

			// The && short-circuits, so the time-series request is sent only after the first
			// request succeeds.
			if( requestManager.RequestToWebServer( KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, context.compareCode, context.compareTicker, action.initStateKey, null )
				&& requestManager.TS_RequestToWebServer( context.ticker, "TKR", context.compareCode, context.compareTicker, action.initStateKey, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency.byDef ) )
			{
				// Requests succeeded; reshape the rows and fill the current page.
				FillDataByKeys();
			}

			// The resize handlers are called directly with null arguments to re-lay out the
			// splitter and the technical holder after new data.
			this.splitContainer1_Resize( null, null );
			technicalLevelHolder1.DoDisplay(); 
			technicalLevelHolder1.TechnicalLevelHolder_Resize( null, null ); 

			CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents( earningsSurprisePersenttChart );
			CorrectOnlyVerticalScalingAndSetResizeAndBeforePaintEvents( earningsSurpriseDollartChart ); 

			this.Cursor = Cursors.Default;
		}

		public override void Clear()
		{
			// The technical holder is cleared before the base clear.
			technicalLevelHolder1.Clear();
			base.Clear();
		}

		/// <summary>
		/// Rows must be reshaped before FillSpread, because FillSpread looks up rows by the group
		/// keys MarkData writes. The scroll bar runs opposite to the page: page 1 gives value 4,
		/// and page 4 gives value 1.
		/// </summary>
		private void FillDataByKeys()
		{
			PrepereDataForPagePresentation();
			hScrollBarPageManagement.Value = 5 - currentPageNumber;
			FillSpread( currentPageNumber );
		}
		private void EPSSurpriseHolderControl_SizeChanged(object sender, System.EventArgs e)
		{
		}

		private void fpSpread1_Resize(object sender, System.EventArgs e)
		{
			// Reapplies the scroll-bar sizing on every spread resize, using this control's two
			// resize flags.
			CommonFunctions.AdjustSpreadHScrollSizeByHorizontalOrVertical(fpSpread1, 10, 10, this.resizeSpreadByHeight, this.resizeSpreadByWidth );
		}

		/// <summary>
		/// Resets rows 0 to 9 and columns 2 to 8 of sheet 0, the seven period columns C to I;
		/// columns 0 and 1 are left untouched. Row 0 is bold and row 1 is bold underlined, both in
		/// the label color; the other rows take the body color. When the control is part of a
		/// report, colors come from the report palette instead of the common one.
		/// </summary>
		private void ClearSpread()
		{
			fpSpread1.SuspendLayout();

			Color backColor = CommonFunctions.commonPalete.backColor;
			Color spreadLabelsColor = CommonFunctions.commonPalete.spreadLabelsColor;
			Color spreadBodyForeColor = CommonFunctions.commonPalete.spreadBodyForeColor;
			if( whoI == whoIam.partOfReport )
			{
				backColor = CommonFunctions.commonReportPalete.backColor;
				spreadLabelsColor = CommonFunctions.commonReportPalete.spreadLabelsColor;
				spreadBodyForeColor = CommonFunctions.commonReportPalete.spreadBodyForeColor;
			}

            string emptyValue = string.Empty;

			for(int i = 0; i < 10; i++)
			{
				for(int j = 2; j < 9; j++)
				{
					if(i == 0)
					{
						fpSpread1.Sheets[0].Cells[i,j].Font = new Font("Arial", 9, FontStyle.Bold, GraphicsUnit.Point, ((System.Byte)(0)));
						fpSpread1.Sheets[0].Cells[i,j].ForeColor = spreadLabelsColor;
					}
					else if( i == 1 )
					{
						fpSpread1.Sheets[0].Cells[i,j].Font = new Font("Arial", 9, FontStyle.Bold | FontStyle.Underline, GraphicsUnit.Point, ((System.Byte)(0)));
						fpSpread1.Sheets[0].Cells[i,j].ForeColor = spreadLabelsColor;
					}
					else
					{
						fpSpread1.Sheets[0].Cells[i,j].ForeColor = spreadBodyForeColor;
					}

					fpSpread1.Sheets[0].Cells[i,j].BackColor = backColor;
					fpSpread1.Sheets[0].Cells[i,j].Value = emptyValue;
				}
			}

			fpSpread1.ResumeLayout( true );
		}
		
		/// <summary>
		/// The order matters. CorrectByDBCM first inserts the DBCM period and overlays its values.
		/// Next, the D rows of every name except ReportDate are removed, so ReportDate keeps the
		/// only date rows. Last, MarkData renumbers what remains.
		/// </summary>
		private void PrepereDataForPagePresentation()
		{
			CorrectByDBCM();

			ClearData( "EstConsensus", "D" );
			ClearData( "Reported", "D" );
			ClearData( "SurpriseDollar", "D" );
			ClearData( "SurprisePers", "D" );
			ClearData( "#Estimates(AnalystsInConsensus)", "D" );

			// Runs after CorrectByDBCM so the overlaid percent values are the ones checked.
			CorrectSurprise("SurpriseDollar", "SurprisePers", "V");

			MarkData( "ReportDate", "D" );

			MarkData( "ReportDate", "V" );
			MarkData( "EstConsensus", "V" );
			MarkData( "Reported", "V" );
			MarkData( "SurpriseDollar", "V" );
			MarkData( "SurprisePers", "V" );
			MarkData( "#Estimates(AnalystsInConsensus)", "V" );
		}
		
		/// <summary>
		/// Pairs dollar and percent V rows by index, up to the shorter array. Where the percent
		/// text fails ValidateValue, the dollar row gets the same text. For example, a percent of
		/// "N/A" at index 2 makes dollar index 2 "N/A", so both charts and the table agree.
		/// </summary>
		private void CorrectSurprise( string SurpriseDollar, string SurprisePers, string V )
		{
			DataRow[] dollarRows = requestManager.GetResponseByKey( "Surprise", SurpriseDollar, null, null, V );
			DataRow[] perennRows = requestManager.GetResponseByKey( "Surprise", SurprisePers, null, null, V );

			for( int i = 0; i < perennRows.Length && i < dollarRows.Length; i++ )
			{
				string sPercent = (string)perennRows[ i ][ "value" ];
				if( ! CommonFunctions.ValidateValue( sPercent ) )
				{
					dollarRows[ i ][ "value" ] = string.Copy( sPercent );
				}
			}
		}
		
		private void ClearData( string name, string type )
		{
			string screen = "Surprise";

			requestManager.ClearResponseByKey( screen, name, null, type );
		}

		/// <summary>
		/// The DBCM date is the first "Reported" D value of the "SurpriseDBCM" screen, or empty
		/// when there is none. An empty date skips the row insertion in CorrectByName, but not its
		/// value overlay. The analyst-count row is corrected only when initStateKey is
		/// "EPSSurprise".
		/// </summary>
		private void CorrectByDBCM()
		{
			string dbcmValue = string.Empty;
			DataRow[] dbcmValueRows = requestManager.GetResponseByKey( "SurpriseDBCM", "Reported", null, null, "D" );
			if( dbcmValueRows.Length != 0 )
			{
				dbcmValue = string.Copy( (string)dbcmValueRows[ 0 ][ "value" ] );
			}

			string name = "ReportDate";
			CorrectByName( name, dbcmValue );
			
			name = "EstConsensus";
			CorrectByName( name, dbcmValue );
			
			name = "Reported";
			CorrectByName( name, dbcmValue );
			
			name = "SurpriseDollar";
			CorrectByName( name, dbcmValue );
			
			name = "SurprisePers";
			CorrectByName( name, dbcmValue );
			
			if( this.action.initStateKey == "EPSSurprise" )
			{
				name = "#Estimates(AnalystsInConsensus)";
				CorrectByName( name, dbcmValue );
			}
		}
		
		/// <summary>
		/// Works in two stages. First, when a DBCM date is given and differs from the first D row's
		/// value, a new period is put in front. For example, D rows [d1, d2] with DBCM date d0
		/// become [d0, d1, d2], and V rows [v1, v2] become [N/A, v1, v2]. Second, V values from the
		/// "SurpriseDBCM" screen overwrite the same indexes unless they are "N/A". This fills the
		/// new index-0 placeholder with the DBCM value.
		/// </summary>
		private void CorrectByName( string name, string dateDBCM )
		{
			string screen = "Surprise";
			string screenDBCM = "SurpriseDBCM";

			if( dateDBCM != string.Empty )
			{
				string realDate = string.Empty;
				DataRow[] dRows;
				dRows = requestManager.GetResponseByKey( screen, name, null, null, "D" );
				if( dRows.Length != 0 )
				{
					realDate = string.Copy( (string)dRows[ 0 ][ "value" ] );

					if( realDate != dateDBCM )
					{

						System.Collections.Generic.List<DataRow> dNewRows = new System.Collections.Generic.List<DataRow>();
						System.Collections.Generic.List<DataRow> vNewRows = new System.Collections.Generic.List<DataRow>();
						DataRow[] vRows;
						vRows = requestManager.GetResponseByKey( screen, name, null, null, "V" );

						// The new row copies every column of the first D row, then only its value
						// changes. Each item is cast to string, so every column of these rows must
						// hold strings.
						DataRow r2I = dRows[ 0 ].Table.NewRow();
						object[] v = new object[ dRows[ 0 ].ItemArray.Length ];
						int i = 0;
						for( i = 0; i < dRows[ 0 ].ItemArray.Length; i ++ )
						{
							v[ i ] = string.Copy( (string)dRows[ 0 ].ItemArray[ i ] );
						}
						r2I.ItemArray = v;
						r2I[ "value" ] = dateDBCM;
						dNewRows.Add( r2I );

						DataRow rr2I = vRows[ 0 ].Table.NewRow();
						v = new object[ vRows[ 0 ].ItemArray.Length ];
						for( i = 0; i < vRows[ 0 ].ItemArray.Length; i ++ )
						{
							v[ i ] = string.Copy( (string)vRows[ 0 ].ItemArray[ i ] );
						}
						rr2I.ItemArray = v;
						rr2I[ "value" ] = "N/A";
						vNewRows.Add( rr2I );

						// The old rows are removed and re-added as copies after the new row.
						// Because Rows.Add appends, the new period ends up first in the table's
						// order.
						DataTable dataTableR2 = dRows[ 0 ].Table;
						dataTableR2.BeginLoadData();

						//delete old rows
						for( i = 0; i < dRows.Length; i ++ )
						{
							r2I = dataTableR2.NewRow();
							v = new object[ dRows[ i ].ItemArray.Length ];
							for( int j = 0; j < dRows[ i ].ItemArray.Length; j ++ )
							{
								v[ j ] = string.Copy( (string)dRows[ i ].ItemArray[ j ] );
							}
							r2I.ItemArray = v;

							dNewRows.Add( r2I );

							dataTableR2.Rows.Remove( dRows[ i ] );
						}

						DataTable dataTableRR2 = vRows[ 0 ].Table;
						for( i = 0; i < vRows.Length; i ++ )
						{
							rr2I = dataTableRR2.NewRow();
							v = new object[ vRows[ i ].ItemArray.Length ];
							for( int j = 0; j < vRows[ i ].ItemArray.Length; j ++ )
							{
								v[ j ] = string.Copy( (string)vRows[ i ].ItemArray[ j ] );
							}
							rr2I.ItemArray = v;
							
							vNewRows.Add( rr2I );

							dataTableRR2.Rows.Remove( vRows[ i ] );
						}

						for( i = 0; i < dNewRows.Count; i ++ )
						{
							dataTableR2.Rows.Add( dNewRows[ i ] );
						}

						for( i = 0; i < vNewRows.Count; i ++ )
						{
							dataTableRR2.Rows.Add( vNewRows[ i ] );
						}
						// Ends the bulk load and accepts the changes on the D table.
						dataTableR2.EndLoadData();
						dataTableR2.AcceptChanges();
					}
				}
			}

			DataRow[] rows, rowsDBCM;
			// The overlay runs whether or not a row was inserted above.
			rows = requestManager.GetResponseByKey( screen, name, null, null, "V" );
			rowsDBCM = requestManager.GetResponseByKey( screenDBCM, name, null, null, "V" );

			if(( rows.Length != 0 ) && ( rowsDBCM.Length != 0 ))
			{
				for( int n = 0; n < rowsDBCM.Length && n < rows.Length; n ++ )
				{
					// The comparison ignores case, so "n/a" from the DBCM screen also leaves the
					// row unchanged.
					if( string.Compare( (string)rowsDBCM[ n ][ "value" ], "N/A", true )  != 0 )
					{
						rows[ n ][ "value" ] = string.Copy( (string)rowsDBCM[ n ][ "value" ] );
					}
				}
			}
		}

		private void MarkData( string name, string type )
		{
			int rowCount = 4;
			char[] colArray = new char[]{ 'C', 'D', 'E', 'F', 'G', 'H', 'I' };

			string screen = "Surprise";
			DataRow[] rows;
			rows = requestManager.GetResponseByKey( screen, name, null, null, type );

			if( rows.Length == 0 )
			{
				return;
			}

			int n_row = 0;

			for( int i = 1; i <= rowCount; i ++ )
			{
				for( int j = colArray.Length - 1; j >= 0 ; j -- )
				{
					int n_number = 7 - j + ( i - 1 ) * 7;

					if( n_number > maxPeriods )
					{
						break;
					}

					string periodKey = string.Format( "#{0}", n_number );

					rows[ n_row ][ "date" ] = periodKey;
					rows[ n_row ][ "grpKey" ] = screen + i.ToString();
					// Only the first character, the column letter, is replaced; the row part is
					// kept. For example, "X3" with j = 6 becomes "I3".
					rows[ n_row ][ "tkrCell" ] = colArray[ j ].ToString() + ( (string)rows[ n_row ][ "tkrCell" ] ).Substring(1);

					if( n_row < rows.Length - 1 ) // keep the index inside the bounds of the rows array
					{
						n_row ++;
					}
					else
					{
						return;
					}
				}
			}
		}
		
		/// <summary>
		/// Fills the spread from group "Surprise" plus pageNumber, then rebuilds the charts. The
		/// per-period arrays are indexed by slot 0 to 6. DateTime.MinValue and -9999 mean "no
		/// value", and those slots are left out of the charts.
		/// </summary>
		private void FillSpread( int pageNumber )
		{
			ClearSpread();
			fpSpread1.SuspendLayout();

			string responseValue = null;
			string factor = null;
			string name = null;
			string dateCell = null;
			string screen = null;
			string type = null;
			
			int numCol = -1;
			int numRow = -1;
			string columnKey = null;

			int prevPageNum = 0;
			bool columnKeyFound = false;

			int rowPage = -1;

			DateTime[] dArr = new DateTime[ 7 ];
			double[] valDollar = new double[ 7 ];
			double[] valPercent = new double[ 7 ];
			
			for( int i = 0; i < dArr.Length; i ++ )
			{
				dArr[ i ] = DateTime.MinValue;
			}

			for( int i = 0; i < valDollar.Length; i ++ )
			{
				valDollar[ i ] = -9999;
			}

			for( int i = 0; i < valPercent.Length; i ++ )
			{
				valPercent[ i ] = -9999;
			}
			string colUnder = string.Empty;
			string dataKey = "Surprise" + pageNumber.ToString();
			DataRow[] rows = requestManager.GetResponseByKey( dataKey, null, null, null, null );
			// The dollar and percent price-impact arrays are computed from this page's report
			// dates and the daily price D and V rows. A value of -9999 marks a missing impact.
			double[] dPrice = CalculateImpactsDollar(requestManager.GetResponseByKey(dataKey, "ReportDate", null, null, "V"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "V"));
			double[] pPrice = CalculateImpactsPercent(requestManager.GetResponseByKey(dataKey, "ReportDate", null, null, "V"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "D"), requestManager.GetResponseByKey("DailyPrice", null, null, null, "V"));
            // The sheet is writable while cells are filled and set back to ReadOnly at the end.
            fpSpread1.Sheets[0].OperationMode = OperationMode.Normal;
            // Rows without a target cell are skipped.
            for (int i = rows.Length - 1; i >= 0; i--)
			{
				bool dateBolean = false;

				colUnder = (string)rows[ i ][ "tkrCell" ];

                if (colUnder == "")
                {
                    continue;
                }

				responseValue = (string)rows[ i ][ "value" ];
				factor = (string)rows[ i ][ "frm" ];
				name = (string)rows[ i ][ "name" ];
				dateCell = (string)rows[ i ][ "date" ];
				type = (string)rows[ i ][ "type" ];
				DateTime dateUsedForD = DateTime.Now;
				DateTime dateUsedForV = DateTime.Now;

				rowPage = -1;
				if( dateCell.IndexOf( '#' ) != -1 )
				{
					// The slot comes from the period number: "#1" gives 0 and "#9" gives 1. Slot 0
					// corresponds to column I, matching the order MarkData uses.
					rowPage = ( Convert.ToInt32( dateCell.Substring( 1 ) )  - 1 ) % 7;
					if( prevPageNum != rowPage )
					{
						prevPageNum = rowPage;
					}
				}

				// Any value containing ERROR or N/A, in any case, is shown as "N/A" and carries no
				// date.
				if( responseValue.IndexOf( "ERROR", StringComparison.OrdinalIgnoreCase ) != -1 || responseValue.IndexOf( "N/A", StringComparison.OrdinalIgnoreCase ) != -1  )
				{
					responseValue = "N/A";
					dateUsedForD = DateTime.MinValue;
					dateUsedForV = DateTime.MinValue;
				}

				// The target cell comes from tkrCell: the letter gives the column (A = 0) and the
				// number minus one gives the row. For example, "C3" maps to row 2, column 2.
				numRow = Convert.ToInt32( colUnder.Substring( 1 ) );
				--numRow;

				columnKey = colUnder.Substring( 0, 1 );
				numCol = "ABCDEFGHIJKLMNOPQRSTUVWXYZ".IndexOf( columnKey );

				screen = null;

				if( responseValue.IndexOf( "N/A", StringComparison.OrdinalIgnoreCase ) == -1 && responseValue.IndexOf( "ERROR", StringComparison.OrdinalIgnoreCase ) == -1 )
				{
					{
						// An 8-character report date is read as yyyyMMdd, rebuilt with invariant
						// culture, and shown as MM/dd. It is written to row 6 of its column rather
						// than its own row.
						if( string.CompareOrdinal( name, "ReportDate" ) == 0 && string.CompareOrdinal( type, "V" ) == 0 && responseValue.Length == 8 )
						{
							dateBolean = true;
							factor = "MM/dd";
							DateTime dateToDisplay = Convert.ToDateTime( responseValue.Substring( 4, 2 ) + "/" + responseValue.Substring( 6, 2 ) + "/" + responseValue.Substring( 0, 4 ), System.Globalization.CultureInfo.InvariantCulture );
							dateUsedForD = dateToDisplay;
							responseValue = dateToDisplay.ToString( factor );
							if( ! ( fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType is FarPoint.Win.Spread.CellType.TextCellType ) )
							{
								fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
							}
						}
						// These three values are reformatted with the row's own numeric format
						// from the "frm" column; text that does not validate becomes "N/A".
						if( string.CompareOrdinal( name, "EstConsensus" ) == 0 || string.CompareOrdinal( name, "Reported" ) == 0 || string.CompareOrdinal( name, "SurpriseDollar" ) == 0 )
						{
							if( CommonFunctions.ValidateValue( responseValue ) )
							{
								double double_number = Convert.ToDouble( responseValue );
								responseValue = double_number.ToString( factor );
							}
							else
							{
								responseValue = "N/A";
							}
						}

						// For "Month/Year", a valid date shows the month abbreviation in its own
						// row and the year in the row below. The year is carried in the screen
						// variable. An invalid date writes "N/A" and skips the chart collection
						// for this row.
						if( factor == "Month/Year" )
						{
							if( CommonFunctions.ValidateDate( responseValue ) )
							{
								DateTime dateTime = Convert.ToDateTime( responseValue );
								dateUsedForV = dateTime;
								responseValue = dateTime.ToString( "MMM" );
								screen = dateTime.ToString( "yyyy" );
								if( ! ( fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType is FarPoint.Win.Spread.CellType.TextCellType ) )
								{
									fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
								}
							}
							else
							{
								responseValue = "N/A";
								screen = null;

								// fill report date with empty values
								//	
								if( string.CompareOrdinal( name, "ReportDate" ) == 0 && string.CompareOrdinal( type, "V" ) == 0 )
								{
									dArr[ rowPage ] = DateTime.MinValue;
									//	if the returned data has no date, the matching table cell shows "N/A"
									//
									fpSpread1.Sheets[ 0 ].Cells[ 6, numCol ].Value = responseValue;

									continue;
								}
								else
								{
									// A percent cell is swapped for a text cell before "N/A" is
									// written.
									if( fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType is FarPoint.Win.Spread.CellType.PercentCellType )
									{
										fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
									}
									fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].Value = responseValue;

									continue;
								}
							}
						}

						// The '%' is removed from the format because, in a .NET custom format, it
						// multiplies by 100. For example, "12.5" with format "0.00%" shows "12.50"
						// rather than "1250.00%".
						if( factor.IndexOf( '%' ) != -1 )
						{
							if( CommonFunctions.ValidateValue( responseValue ) )
							{
								double double_number = Convert.ToDouble( responseValue );

								responseValue = double_number.ToString( factor.Replace( "%", "" ) );
							}
							else
							{
								responseValue = "N/A";
							}

							fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].Value = string.Format( "{0}", responseValue );
						}
						else
						{
							if( ! dateBolean )
							{
								fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].Value = responseValue;
							}
							else
							{
								fpSpread1.Sheets[ 0 ].Cells[ 6, numCol ].Value = responseValue;
							}
						}
                        if (screen != null)
                        {
                            fpSpread1.Sheets[0].Cells[numRow + 1, numCol].Value = screen;
                        }

						// Values for the charts are gathered by slot. A value enters the arrays
						// only if its formatted text still passes ValidateValue.
						switch( name )
						{
							case "ReportDate":
							{
								if( string.CompareOrdinal( type, "V" ) == 0 )
								{
									dArr[ rowPage ] = dateUsedForD;
								}
								break;
							}
							case "SurpriseDollar":
							{
								if( CommonFunctions.ValidateValue( responseValue ) )
								{
									double value = Convert.ToDouble( responseValue );
									valDollar[ rowPage ] = value;
								}
								break;
							}
							case "SurprisePers":
							{
								if( CommonFunctions.ValidateValue( responseValue ) )
								{
									double value = Convert.ToDouble( responseValue );
									valPercent[ rowPage ] = value;
								}
								break;
							}
						}
					}
				}
				else
				{
					//	if the returned data has no date, the matching table cell shows "N/A"
					//
					if( string.CompareOrdinal( name, "ReportDate" ) == 0 && string.CompareOrdinal( type, "V" ) == 0 )
					{
						dArr[ rowPage ] = DateTime.MinValue;
						fpSpread1.Sheets[ 0 ].Cells[ 6, numCol ].Value = responseValue;
					}
					else
					{
                        if (fpSpread1.Sheets[0].Cells[numRow, numCol].CellType is FarPoint.Win.Spread.CellType.PercentCellType)
						{
							fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].CellType = new FarPoint.Win.Spread.CellType.TextCellType();
						}
						fpSpread1.Sheets[ 0 ].Cells[ numRow, numCol ].Value = responseValue;
					}
				}
			}

			//print priceChange
			//
			for( int j = 0; j < dPrice.Length; j++ )
			{
				string row1 = fpSpread1.Sheets[0].GetText(1, 8 - j);
				if( row1 != null && row1.Trim().Length > 0 )
				{
					if( dPrice[j] != -9999 )
					{
						fpSpread1.Sheets[0].Cells[7, 8 - j].Value = dPrice[j].ToString( "#0.00" );
					}
					else
					{
						fpSpread1.Sheets[0].Cells[7, 8 - j].Value = "N/A";
					}
				}
			}

			for( int i = 0; i < pPrice.Length; i ++ )
			{
				string row1 = fpSpread1.Sheets[0].GetText(1, 8 - i);
				if( row1 != null && row1.Trim().Length > 0 )
				{
					if( pPrice[ i ] != -9999 )
					{
						fpSpread1.Sheets[0].Cells[8, 8 - i].Value = string.Format( "{0}", pPrice[ i ].ToString( "#0.00" ) );
					}
					else
					{
						fpSpread1.Sheets[0].Cells[8, 8 - i].Value = "N/A";
					}
				}
			}
			
			// All four series are emptied before being rebuilt for this page.
			bar1.Clear();
			bar2.Clear();
			line1.Clear();
			line2.Clear();

			
			// Only slots with a report date are charted. Dollar and percent are checked on their
			// own, so a slot can appear in one chart and not in the other.
			for( int i = dArr.Length - 1; i >= 0; i -- )
			{
				if( dArr[ i ] != DateTime.MinValue  )
				{
					if( valPercent[ i ] != -9999 )
					{
						bar2.Add( dArr[ i ], valPercent[ i ] );
					}

					if( valDollar[ i ] != -9999 )
					{
						bar1.Add( dArr[ i ], valDollar[ i ] );
					}
				}
			}
			// Axis labels are black for reports, for external palettes and for the "lightDefault"
			// palette; otherwise they are white.
			Color forecolor = whoI == whoIam.partOfReport || paletteForExternalRequest != null || CommonFunctions.commonPalete.paletteName == "lightDefault" ? Color.Black : Color.White;
			// The automatic bottom labels are replaced with one label per bar, showing the bar's
			// date as M/d/yy.
			bar2.Chart.Axes.Bottom.Labels.Items.Clear();
			for ( int i = bar2.XValues.Count - 1; i >= 0 ; i-- )
			{
				Steema.TeeChart.AxisLabelItem lbl = new Steema.TeeChart.AxisLabelItem( bar2.Chart );
				lbl.Value = bar2.XValues[ i ];
				lbl.Text = Utils.DateTime( bar2.XValues[ i ] ).ToString( "M/d/yy" );
				lbl.Font.Brush.Color = forecolor;
				lbl.Transparent = true;
				bar2.Chart.Axes.Bottom.Labels.Items.Add( lbl );
			}
			
			bar1.Chart.Axes.Bottom.Labels.Items.Clear();
			for ( int i = bar1.XValues.Count - 1; i >= 0 ; i-- )
			{
				Steema.TeeChart.AxisLabelItem lbl = new Steema.TeeChart.AxisLabelItem( bar1.Chart );
				lbl.Value = bar1.XValues[ i ];
				lbl.Text = Utils.DateTime( bar1.XValues[ i ] ).ToString( "M/d/yy" );
				lbl.Font.Brush.Color = forecolor;
				lbl.Transparent = true;
				bar1.Chart.Axes.Bottom.Labels.Items.Add( lbl );
			}

			// Each line series gets a zero point at every bar date of its chart.
			for( int i = 0; i < bar1.XValues.Count; i ++ )
			{
				line1.Add( bar1.XValues[ i ], 0 );
			}

			for ( int i = 0; i < bar2.XValues.Count; i ++ )
			{
				line2.Add( bar2.XValues[ i ], 0 );
			}

			// Matches the SuspendLayout at the start of this method.
			fpSpread1.Sheets[0].OperationMode = OperationMode.ReadOnly;
			fpSpread1.ResumeLayout( true );
		}
	}
}
