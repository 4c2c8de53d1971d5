/*
 * Lets a user lay out a snapshot report and saves or loads that layout as one SnapShotReport XML
 * element. The layout is a one-row spreadsheet of columns, up to two charts, a sort, top or group
 * mode, and table statistics. WriteXmlReport reads the current controls and writes report
 * attributes, then one SnapShotColumn per column, then charts, table properties and checked
 * benchmarks. OpenXMLReader reverses this through the static helpers GetReportType, GetColumns and
 * GetAdditionalBenchmarks, which parse a node or file without touching any control. Each
 * spreadsheet column keeps its state in tags: the column tag holds its PairDbItems, the data cell
 * tag its FormatTypeItem and the header cell tag an optional report width. Chart checkboxes feed
 * AddChart and RedrawBars, which copy their values into the ChartItem held in each chart's
 * ChartTag.
 */
using System;
using System.Windows.Forms;
using System.Xml;
using System.Collections;

using FarPoint.Excel;
using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;

using Infragistics.Win.UltraWinTree;

namespace PMReports
{
	/// <summary>
	/// Summary description for CreateEditSnapShotReport.
	/// </summary>
	public partial class CreateEditSnapShotReport : CreateEditBaseReport
	{
        #region "Charts"
        /// <summary>
        /// Stores a new ChartItem in repChart.ChartTag, built from chrt plus the option checkboxes
        /// of slot nChart, then sets the label, draws the chart and updates the horizontal-bar
        /// control. Slot 1 uses the first checkbox set and any other value of nChart uses the
        /// second set. Returns false and changes nothing when chrt is null.
        /// </summary>
        private bool AddChart( ChartItem chrt
                             , ReportChartSS repChart, System.Windows.Forms.Label lblChart, int nChart )
		{
            if ( chrt == null )
            {
                return false;
            }
            // Defaults for non-bar charts are cylinder off and 3D on; only bar charts take these
            // two options from the checkboxes.
            bool bCylinder = false;  
            bool bHorizontal = false;
            bool b3D = true;
            bool bShowLegend = false;
            if ( chrt.Bar )
            {
                if ( nChart == 1 )
                {
                    bCylinder = chkCylinder.Checked;
                    b3D = chk3D.Checked;
                }
                else
                {
                    bCylinder = chkCylinder2.Checked;
                    b3D = chk3D2.Checked;
                }
            }
            bShowLegend = ShowHideLegend( chrt, nChart );
            // Horizontal orientation is read only for one-portfolio bar or difference charts;
            // every other chart keeps bHorizontal false.
            if ( chrt.OnePorfolioBar || chrt.Diff )
            {
                if ( nChart == 1 )
                {
                    bHorizontal = chkHorizontal.Checked;
                }
                else
                {
                    bHorizontal = chkHorizontal2.Checked;
                }
            }
            // The tag gets a new ChartItem carrying the chosen options; RedrawBars later updates
            // this tagged object and WriteXmlReport saves it.
            repChart.ChartTag = new ChartItem( chrt, bCylinder, bHorizontal, b3D, bShowLegend );

            if ( nChart == 1 ) 
            {
                lblChart.Text = chrt.LongName;
            }
            else
            {
                lblChart.Text = chrt.LongName;
            }
            // ShowChart receives the chart whose tag was just replaced, so it draws with the new
            // options; EnableHorBars then updates the horizontal control for the same slot.
            ShowChart( repChart, lblChart );
            EnableHorBars( nChart );
            return true;
        }
        #endregion "Chart"

		#region "Bars"

		/// <summary>
		/// Cylinder and 3D toggles both go through RedrawBars, which copies all three bar
		/// checkboxes of the slot into its ChartItem; only the cylinder handlers also call
		/// EnableHorBars.
		/// </summary>
		private void chkCylinder_CheckedChanged(object sender, System.EventArgs e)
		{
            RedrawBars( 1 );
            EnableHorBars( 1 );
		}

        private void chkCylinder2_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawBars( 2 );
            EnableHorBars( 2 );
        }

        /// <summary>
        /// Horizontal toggles redraw only one-portfolio bar or difference charts, the same charts
        /// for which AddChart reads the horizontal option.
        /// </summary>
        private void chkHorizontal_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawOneSerBars( 1 );
        }

        private void chkHorizontal2_CheckedChanged(object sender, System.EventArgs e)
		{
            RedrawOneSerBars( 2 );
		}
        private void chk3D_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawBars( 1 );
        }

        private void chk3D2_CheckedChanged(object sender, System.EventArgs e)
        {
            RedrawBars( 2 );
        }
		#endregion
        
        #region "Event Handlers"
        private void cmdExpandHideGroup_Click(object sender, System.EventArgs e)
        {
            ExpandHideGroup();
        }

        /// <summary>
        /// m_HideInactiveGroups is true while dbItems1 hides inactive groups. Each call switches
        /// dbItems1 to the other state, sets the button image for that state and then flips the
        /// flag, so the flag and the item list stay in step.
        /// </summary>
        private void ExpandHideGroup()
        {
            if ( m_HideInactiveGroups )
            {
                dbItems1.ShowAllGroups();
                cmdExpandHideGroup.ImageKey = "Global Navigation ZRS5-1a-active-expand.bmp";
            }
            else
            {
                dbItems1.HideInactiveGroups();
                cmdExpandHideGroup.ImageKey = "Global Navigation ZRS5-1a-active-hide1.bmp";
            }
            m_HideInactiveGroups = ! m_HideInactiveGroups;

        }

        private void cmdFormat_Click(object sender, System.EventArgs e)
        {
            FormatSelectedColumn();
        }

        /// <summary>
        /// Opens the ColumnFormat dialog for the selected column and, on OK, writes the edited
        /// header, format and alignment back to that column.
        /// </summary>
        private void FormatSelectedColumn()
        {
            int nSelCol = GetSelectedColumn();
            // GetSelectedColumn returns -1 when no column is selected, and the method then does
            // nothing.
            if ( nSelCol == -1 ) 
                return;

            string strHead = shtReportColumns.ColumnHeader.Cells[0, nSelCol].Text;
            string strHead2 = "";
            // A header stored as "Line1\nLine2" is split at the first newline: "Total\nReturn"
            // gives strHead "Total" and strHead2 "Return". Without a newline, strHead2 stays
            // empty.
            int nPos = strHead.IndexOf("\n");
            if ( nPos >= 0 )
            {
                strHead2 = strHead.Substring( nPos+1 );
                strHead = strHead.Substring(0, nPos );
            }
            // The data cell's Tag holds the FormatTypeItem and the column's Tag holds the
            // PairDbItems; both casts rely on the tags set when the column was added in
            // OpenXMLReader.
            FormatTypeItem ft = (FormatTypeItem)shtReportColumns.Cells[0,nSelCol].Tag;
            PairDbItems pItem = (PairDbItems)shtReportColumns.Columns[nSelCol].Tag;
            bool bCompanyName = pItem.IsCompanyName();

            ColumnFormat fmt;
            // nCount starts at 1, so when the item does not allow relative values the last
            // ColumnFormat argument is true. Otherwise FindDataItem supplies nCount, and the
            // argument is true only for a result below 2.
            int nCount = 1;
            string strAllowRel;
            bool bRelative;
            bool bAble;
            bAble = pItem.IsAllowRelative(out strAllowRel );
            if ( bAble )
            {
                FindDataItem( pItem.ToString(), true, out nCount, out bRelative );
            }
            // A column with no stored format falls back to ActiveItemInDb.Format as the dialog's
            // starting format.
            if ( ft != null )
            {
                fmt = new ColumnFormat(strHead, strHead2, shtReportColumns.Cells[0,nSelCol].HorizontalAlignment,
                                  ft, bCompanyName
                                  ,pItem.ReportItem.ItemNumber, bAble, (nCount < 2) );
            }
            else
            {
                fmt = new ColumnFormat(strHead, strHead2, shtReportColumns.Cells[0,nSelCol].HorizontalAlignment, 
                                ActiveItemInDb.Format, bCompanyName
                                ,pItem.ReportItem.ItemNumber, bAble, (nCount < 2));
            }

            if (fmt.ShowDialog() == DialogResult.OK)
            {
                // A blank second line is dropped so the header holds one line; otherwise both
                // lines are rejoined with a newline, the form that is split above and in
                // WriteXmlReport.
                if ( fmt.Line2.Trim() == "" )
                {
                    shtReportColumns.ColumnHeader.Cells[0, nSelCol].Value = fmt.Line1;
                }
                else
                {
                    shtReportColumns.ColumnHeader.Cells[0,nSelCol].Text = fmt.Line1+"\n"+fmt.Line2;
                }
                // The tag and the displayed value change together, so the cell text shows the
                // format that WriteXmlReport will save.
                shtReportColumns.Cells[0,nSelCol].Tag = fmt.Format;
                shtReportColumns.Cells[0,nSelCol].Value = fmt.Format.ToString();
                shtReportColumns.Cells[0,nSelCol].HorizontalAlignment = fmt.Aligment;
            }
        }

        #endregion

        #region "Save Load Xml"
        /// <summary>
        /// Writes one SnapShotReport element with report attributes first, then a SnapShotColumn
        /// per spreadsheet column in display order, then charts, table properties and checked
        /// benchmarks. XmlWriter accepts attributes only before child content, so every report
        /// attribute is written before the first column. Any exception is shown in a message box,
        /// and the method then returns false.
        /// </summary>
        override protected bool WriteXmlReport( XmlWriter writer )
        {
            ChartItem chrt;
            ItemInDb itTop = null;
            ItemInDb itTopBy = null;
            GroupBy group = null;
            ItemInDb itSortBy2 = null;

            // A group combo with no selection leaves group null, and then no Group or All
            // attribute is written.
            if ( cmbGroupBy.SelectedIndex != -1 )
            {
                group = (GroupBy)cmbGroupBy.SelectedItem;
            }
            bool bChartOnly = rbChartOnly.Checked;
            bool bETFMFSectorAlloc = chkETFMFSectorAlloc.Checked;
            
            string strTop = "";

            try
            {
                // A primary sort of "None", or no selection, also discards the secondary sort, so
                // a second sort key is saved only alongside a first.
                if ( cmbSortBy1.SelectedItem == null 
                  || cmbSortBy1.SelectedItem.ToString() == "None" )
                {
                    itTop = null;
                    itSortBy2 = null;
                }
                else
                {
                    itTop = (ItemInDb)cmbSortBy1.SelectedItem;
                    if ( cmbSortBy2.SelectedItem.ToString() != "None" )
                    {
                        itSortBy2 = (ItemInDb)cmbSortBy2.SelectedItem;
                    }
                }
                // Table properties are gathered from the checkboxes before any XML is written, but
                // they are emitted after the charts near the end of the element.
                TableProperties ldgProp;
                ldgProp = new TableProperties( chkExpCompanies.Checked
                                             , chkBenchSectorAvg.Checked
                                             , chkDisplayEmptySectors.Checked
                                             , chkSectorRowSeparation.Checked
                                             , chkLedgerHighlights.Checked
                                             , chkTableGridlines.Checked
                                            );
                ldgProp.SetStat( chkPortfolioAvg.Checked
                               , chkMean.Checked
                               , chkHigh.Checked
                               , chkLow.Checked
                               , chkMedian.Checked
                               , chkNObserv.Checked
                               , chkStdDev.Checked
                               );

                // Sort keys are stored with their level, 1 or 2, which OpenXMLReader reads back
                // through GetSort(1) and GetSort(2).
                if ( itTop != null )
                {
                    ldgProp.SetSort( new SortBy(itTop
                                                , rbAsc1.Checked,1) );
                }

                if ( itSortBy2 != null )
                {
                    ldgProp.SetSort( new SortBy( itSortBy2,rbAsc2.Checked, 2 ) );

                }

                TypeDescr td = null;
                // Top mode records the count text, an optional ranking item and the asset type.
                // Index 0 of cmbTopBy, no selection or a hidden combo all mean no ranking item,
                // and no asset-type selection defaults to GroupBy.DORVERA_STOCK.
                if ( rbTop.Checked )
                {
                    strTop = txtTop.Text;
                    if ( cmbTopBy.SelectedIndex == 0 
                      || cmbTopBy.SelectedIndex == -1
                      || ! cmbTopBy.Visible )
                    {
                        itTopBy = null;
                    }
                    else
                    {
                        itTopBy = (ItemInDb)cmbTopBy.SelectedItem;
                    }
                    if ( cmbAssetType.SelectedIndex == -1 )
                        td = GroupBy.DORVERA_STOCK;
                    else
                        td = (TypeDescr)cmbAssetType.SelectedItem;
                }
                // The chart set is rebuilt from the two chart controls. Slot 2 is added only when
                // slot 1 holds a chart, so a chart in slot 2 alone is not saved.
                m_Charts.ClearCharts();
                if ( reportChart1.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart1.ChartTag;
                    m_Charts.AddChart( chrt );
                    if ( reportChart2.ChartTag != null )
                    {
                        m_Charts.AddChart( reportChart2.ChartTag );
                    }
                }

                writer.WriteStartElement("SnapShotReport");
                writer.WriteAttributeString("Ver", CurrentReportVersion.ToString() );
                writer.WriteAttributeString("Type", "SnapShot");
                // GroupBy.ALLH is written as no Group attribute, which GetReportType reads back as
                // its ALLH default. GroupBy.ALLS is written as an All attribute, which is read
                // back only for version 5 and later.
                if ( group != null )
                {
                    if ( group != GroupBy.ALLH && group != GroupBy.ALLS )
                    {
                        writer.WriteAttributeString("Group", group.Code );
                    }
                    if ( group == GroupBy.ALLS )
                    {
                        writer.WriteAttributeString("All", GroupBy.DORVERA_STOCK.Name);
                    }
                }
                if ( bETFMFSectorAlloc )
                {
                    writer.WriteAttributeString("ETFMFDisaggr","Yes");
                }
                if ( shtReportColumns != null )
                {
                    writer.WriteAttributeString("ColCount",shtReportColumns.Columns.Count.ToString());
                }
                // One layout mode is recorded: ChartOnly wins, then a Top attribute chosen by
                // asset type, then Organize=ByGroup. GetReportType checks the mode attributes in a
                // matching order and ignores Organize.
                if ( bChartOnly )
                {
                    writer.WriteAttributeString("ChartOnly","Yes");
                }
                else if ( td != (TypeDescr)null )
                {
                    if ( td == GroupBy.DORVERA_STOCK )
                    {
                        if ( itTopBy == null )
                        {
                            writer.WriteAttributeString("Top", strTop );
                        }
                        else
                        {
                            // A ranking item is appended to the count after a lowercase i, so
                            // count 25 with item number 17 gives "25i17". The full item is also
                            // written as a TopItem child, which OpenXMLReader prefers over the
                            // number.
                            writer.WriteAttributeString("Top", strTop + "i" + itTopBy.ItemNumber );
                            
                            writer.WriteStartElement("TopItem");
                            itTopBy.WriteXmlReport( writer );
                            writer.WriteEndElement();
                        }
                    }
                    if ( td == GroupBy.DORVERA_ETF )
                    {
                        if ( itTopBy == null )
                        {
                            writer.WriteAttributeString("Top" + GroupBy.DORVERA_ETF.Name, strTop );
                        }
                    }
                    if ( td == GroupBy.DORVERA_MF )
                    {
                        if ( itTopBy == null )
                        {
                            writer.WriteAttributeString("Top" + GroupBy.DORVERA_MF.Name, strTop );
                        }
                    }

                    if ( td == GroupBy.DORVERA_ALL_HOLDINGS )
                    {
                        writer.WriteAttributeString("TopHoldings", strTop );
                    }
                }
                else if ( rbOrganize.Checked && ! IsGropeByNone() )
                {
                    writer.WriteAttributeString("Organize","ByGroup");
                }

                int nPos;
                string strLine1;
                string strLine2;
                SnapShotColumn col;
                PairDbItems pItem;
                FormatTypeItem fmt; 
                
                // Each column is written with its 1-based position, its header split into two
                // lines, its PairDbItems and FormatTypeItem tags, its alignment and its width;
                // hidden columns are written too.
                for ( int ii=0; ii < shtReportColumns.Columns.Count; ii++ )
                {
                    col = null;
                    // Splitting at the first newline gives "Total\nReturn" as Line1 "Total" and
                    // Line2 "Return"; a header without a newline gets an empty Line2.
                    nPos = shtReportColumns.ColumnHeader.Cells[0, ii].Text.IndexOf('\n');
                    if ( nPos >= 0 )
                    {
                        strLine1 = shtReportColumns.ColumnHeader.Cells[0, ii].Text.Substring(0,nPos);
                        strLine2 = shtReportColumns.ColumnHeader.Cells[0, ii].Text.Substring(nPos+1);
                    }
                    else
                    {
                        strLine1 = shtReportColumns.ColumnHeader.Cells[0, ii].Text;
                        strLine2 = "";
                    }
                    pItem = (PairDbItems)shtReportColumns.Columns[ii].Tag;
                    fmt = (FormatTypeItem)shtReportColumns.Cells[0,ii].Tag;

                    col = new SnapShotColumn(ii+1,strLine1, strLine2, pItem
                                             , shtReportColumns.Cells[0,ii].HorizontalAlignment, fmt );
                    col.OriginalColWidth = shtReportColumns.Columns[ii].Width;
                    // The header cell tag holds an optional report width as a float; when the tag
                    // is absent, RepColWidth keeps the SnapShotColumn default.
                    if ( shtReportColumns.ColumnHeader.Cells[0, ii].Tag != null )
                    {
                        col.RepColWidth = (float)shtReportColumns.ColumnHeader.Cells[0, ii].Tag;
                    }
                    if ( col != null )
                    {
                        col.WriteXmlReport( writer );
                    }
                }

                if ( m_Charts != null )
                {
                    m_Charts.WriteXmlReport( writer );
                }
                if ( ldgProp != null )
                {
                    ldgProp.WriteXmlReport( writer );
                }

                // Only checked benchmarks are saved, each as an Index with its display name and
                // portfolio code; OpenXMLReader matches them back by code.
                if ( chlAddBench.CheckedItems.Count > 0 )
                {
                    writer.WriteStartElement("AdditionalBenchmarks");
                    foreach ( PortfolioDataOneDaySS idx in chlAddBench.CheckedItems )
                    {
                        writer.WriteStartElement("Index");         
                        writer.WriteAttributeString("Name", idx.ToString() );
                        writer.WriteAttributeString("Code", idx.PortfolioCode );
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement(); // Additional benchmarks
                }
                

                writer.WriteEndElement();

                return true;
            }
            catch(Exception exc)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(exc));
                return false;
            }
        }

        /// <summary>
        /// Parses the ranking item out of a stored Top value such as "25I17" and builds an ItemInDb
        /// from the digits after the first uppercase I, here 17. Returns null for null, empty or
        /// I-less input. The search is case-sensitive, so OpenXMLReader passes an uppercased value;
        /// int.Parse throws on non-numeric text after the I.
        /// </summary>
        public static ItemInDb TopItem( string sTop )
        {
            if ( sTop == "" || sTop == null )
                return null;
            int nPos = sTop.IndexOf('I');
            if ( nPos < 0 )
            {
                return null;
            }
            else
            {
                return new ItemInDb( int.Parse(sTop.Substring(nPos+1)), ItemInDb.ITEM_SOURCE.BELRIVEX, "DBZPM.CFG");
            }
        }
        /// <summary>
        /// Rebuilds the editor from a saved SnapShotReport in this order: mode and group, columns,
        /// top settings, charts, table properties and benchmarks. Columns are added before
        /// FillSortByTopBy runs, and the saved sort choices are applied after it. Returns false,
        /// after showing the error, when the columns cannot be parsed or any step throws.
        /// </summary>
        override protected bool OpenXMLReader( XmlReader reader )
        {
            XmlElement root;
            string sTop;
            GroupBy group;
            bool bChartOnly;
            bool bETFMFSectorAlloc;
            TypeDescr tdesc;
            TypeDescr tdall;
            ItemInDb itSortBy;
            SortedList cols;
            SnapShotColumn col;
            int nCount;
            TableProperties ltProp;
            ArrayList aBench;
            bool bRes;

            try
            {
                XmlDocument xDoc = new XmlDocument(  );   
                xDoc.Load( reader );
                root = xDoc.DocumentElement;

                tdesc = null;
                tdall = null;
                GetReportType( root, out bChartOnly, out bETFMFSectorAlloc, out group, out tdesc, out sTop, out tdall );
                // FindStringExact returns -1 when no combo entry matches the group text, which
                // leaves the group combo unselected.
                cmbGroupBy.SelectedIndex = cmbGroupBy.FindStringExact( group.ToString() );
                rbChartOnly.Checked = bChartOnly;
                rbTop.Checked = ( tdesc != (TypeDescr)null );
                // For stock top reports the count is filled in later, once the ranking-item suffix
                // is split off; other asset types store a plain count and hide the ranking combo.
                if ( tdesc != (TypeDescr)null )
                {
                    if ( tdesc == GroupBy.DORVERA_STOCK )
                    {
                        cmbTopBy.Visible = true;
                    }
                    else
                    {
                        cmbTopBy.Visible = false;
                        txtTop.Text = sTop;
                    }

                    // FindString matches by prefix. An asset type the combo does not list falls
                    // back to the first entry, and tdesc is updated to that entry.
                    cmbAssetType.SelectedIndex = cmbAssetType.FindString( tdesc.ToString() );
                    if ( cmbAssetType.SelectedIndex == -1 )
                    {
                        cmbAssetType.SelectedIndex = 0;
                        tdesc = (TypeDescr)cmbAssetType.SelectedItem; 
                    }
                }
                // Organize mode is not read from the file; it is implied when the report is in
                // neither top mode nor chart-only mode.
                rbOrganize.Checked =tdesc == (TypeDescr)null && ! bChartOnly;

                EnableGroupFormating();

                // Existing columns are cleared before the saved ones are added, so a null from
                // GetColumns ends the load with an empty sheet.
                shtReportColumns.Columns.Clear();

                cols = GetColumns( root );
                if ( cols == null ) return false;
                nCount = -1;
                foreach ( DictionaryEntry entry in cols )
                {
                    col = (SnapShotColumn)entry.Value;
                    // Each saved item is resolved against the current item list. A column whose
                    // item is not found is kept but hidden, so column order and count still match
                    // the file and are written back on save.
                    col.PairItem.CurrentSystemItem = dbItems1.SearchItem( col.PairItem.ReportItem );
                    nCount++;
                    shtReportColumns.Columns.Add(nCount, 1);
                    shtReportColumns.Columns[nCount].Visible = (col.PairItem.CurrentSystemItem != null ); 
                    shtReportColumns.Columns[nCount].Resizable = false;
                    // A saved width of 0 or less is replaced by the column's preferred width plus
                    // 26.
                    shtReportColumns.Columns[nCount].Width = ( col.OriginalColWidth > 0 ) ? col.OriginalColWidth
                                                             :shtReportColumns.Columns[nCount].GetPreferredWidth()+26;
                    shtReportColumns.Columns[nCount].Tag = col.PairItem;
                    // These three tags are the column state that FormatSelectedColumn edits and
                    // WriteXmlReport reads back; a missing report width is stored as a null header
                    // tag.
                    shtReportColumns.Cells[0,nCount].Tag = col.Format;
                    if ( col.HasReportWidth )
                    {
                        shtReportColumns.ColumnHeader.Cells[0,nCount].Tag = col.RepColWidth;
                    }
                    else
                    {
                        shtReportColumns.ColumnHeader.Cells[0,nCount].Tag = null;
                    }
                    if ( col.Format != null )
                    {
                        shtReportColumns.Cells[0, nCount].Value = col.Format.ToString();
                    }

                    // The header text is rebuilt in the same one- or two-line form that
                    // FormatSelectedColumn and WriteXmlReport split at the newline.
                    if ( col.Line2 == "" )
                    {
                        shtReportColumns.ColumnHeader.Cells[0,nCount].Value = col.Line1;
                    }
                    else
                    {
                        shtReportColumns.ColumnHeader.Cells[0,nCount].Value = col.Line1 + "\n" + col.Line2 ;
                    }

                    shtReportColumns.Cells[0,nCount].HorizontalAlignment = col.HorAligment;
                    
                }

                FillSortByTopBy();
                // A stock top value may carry a ranking item: "25i17" is uppercased to "25I17",
                // the count 25 goes to txtTop, and item 17 comes from TopItem unless a TopItem
                // child element supplied the item.
                if ( tdesc != (TypeDescr)null && tdesc == GroupBy.DORVERA_STOCK )
                {
                    ItemInDb itm1 = null;;
                    sTop = sTop.ToUpper();
                    XmlNode nd1 = root.SelectSingleNode("TopItem");
                    if ( nd1 != null )
                    {
                        itm1 = ItemInDb.CreateFromXmlReport( nd1 );
                    }
                    int nPos = sTop.IndexOf('I');
                    if ( nPos < 0 )
                    {
                        txtTop.Text = sTop;
                        // A plain count with no TopItem child resets the ranking combo to its
                        // first entry, the entry WriteXmlReport treats as no ranking item.
                        if ( itm1 == null && cmbTopBy.Items.Count > 0 )
                        {
                            cmbTopBy.SelectedIndex = 0;
                        }
                    }
                    else
                    {
                        txtTop.Text = sTop.Substring( 0, nPos );
                        if ( itm1 == null )
                        {
                            itm1 = TopItem( sTop );
                        }
                    }

                    if ( itm1 != null )
                    {
                        // The parsed item is replaced by the matching entry from dbItems1, so the
                        // combo selects an entry from the current item list.
                        itm1 = dbItems1.SearchItem(itm1);
                        cmbTopBy.SelectedItem = itm1;
                    }
                    else
                    {
                        itm1 = PortfolioDataOneDaySS.WEIGHT_ITM;
                    }
                }
                else if ( cmbTopBy.Items.Count > 0 )
                {
                    cmbTopBy.SelectedIndex = 0;
                }
                // ReportChartSS.Init returns the saved chart set or null; null leads to a new,
                // empty ChartsSnapShot below.
                m_Charts = ReportChartSS.Init( null, root );
                // Charts are cleared and hidden before the saved ones are added, so the
                // CheckedChanged handlers fired by the checkbox assignments below skip slots whose
                // ChartTag is still null.
                reportChart1.ChartTag = reportChart2.ChartTag = null;
                reportChart1.Visible = lblChart1.Visible
                      = reportChart2.Visible = lblChart2.Visible = false;

                if (m_Charts != null)
                {
                    chartOptions.ChartsProperties = m_Charts;
                    chkLegend.Visible = chkLegend2.Visible = false;
                    ChartItem chrt;
                    ChartItem chrt1;

                    foreach (DictionaryEntry entry in m_Charts.Charts)
                    {
                        chrt = (ChartItem)entry.Value;
                        // Each saved chart is rebuilt from the current chart definition with the
                        // same ItemNumber plus the saved bar and legend options; a chart whose
                        // number is no longer found is dropped. Key 1 fills slot 1 and any other
                        // key fills slot 2.
                        chrt1 = (ChartItem)SearchChartItem( chrt.ItemNumber );
                        if ( chrt1 != null )
                        {
                            chrt1 = new ChartItem( chrt1, chrt.BarsCylinder, chrt.BarsHorisontal, chrt.Bars3D, chrt.ShowLegend ); 

                            if (int.Parse( entry.Key.ToString() ) == 1 )
                            {
                                // The checkboxes are set before AddChart because AddChart reads
                                // the bar options back from them.
                                chkCylinder.Checked = chrt1.BarsCylinder;
                                chkHorizontal.Checked = chrt1.BarsHorisontal;
                                chk3D.Checked = chrt1.Bars3D;
                                chkLegend.Checked = chrt1.ShowLegend;
                                AddChart( chrt1, reportChart1, lblChart1, 1 );
                            }
                            else
                            {
                                chkCylinder2.Checked = chrt1.BarsCylinder;
                                chkHorizontal2.Checked = chrt1.BarsHorisontal;
                                chk3D2.Checked = chrt1.Bars3D;
                                chkLegend2.Checked = chrt1.ShowLegend;
                                AddChart( chrt1, reportChart2, lblChart2, 2 );
                            }
                        }
                    }
                }
                else
                {
                    m_Charts = new ChartsSnapShot();
                    chartOptions.ChartsProperties = m_Charts;
                }

                EnableDisablePlusMinusChart();
                
                // Table properties are optional; when they are absent, every statistics and layout
                // checkbox keeps its current value.
                ltProp =  TableProperties.CreateFromXml( root );
                if ( ltProp != null )
                {
                    chkExpCompanies.Checked = ltProp.ExpCompanies;
                    chkBenchSectorAvg.Checked = ltProp.BenchSectorAvg;
                    chkDisplayEmptySectors.Checked = ltProp.DisplayEmptySectors;
                    chkSectorRowSeparation.Checked = ltProp.SectorRowSeparation;
                    chkLedgerHighlights.Checked = ltProp.LedgerHighlights;
                    chkTableGridlines.Checked = ltProp.TableGridlines;
                    chkPortfolioAvg.Checked = ltProp.PortfolioAvgTotal;
                    chkMean.Checked = ltProp.Mean;
                    chkHigh.Checked = ltProp.High;
                    chkLow.Checked = ltProp.Low;
                    chkMedian.Checked = ltProp.Median;
                    chkNObserv.Checked = ltProp.NObserv;
                    chkStdDev.Checked = ltProp.StdDev;

                    SortBy so = ltProp.GetSort(1);

                    // Both sort combos reset to their first entry. The second sort is restored
                    // only when the first sort item is found in dbItems1.
                    cmbSortBy1.SelectedIndex = 0;
                    cmbSortBy2.SelectedIndex = 0;
                    if ( so != null )
                    {
                        itSortBy = dbItems1.SearchItem(so.SortItem);
                        if ( itSortBy != null )
                        {
                            cmbSortBy1.SelectedItem = itSortBy;
                            rbAsc1.Checked = so.Asc;
                            rbDesc1.Checked = ! so.Asc;
                            so = ltProp.GetSort(2);
                            if ( so != null )
                            {
                                itSortBy = dbItems1.SearchItem(so.SortItem);
                                if ( itSortBy != null )
                                {
                                    cmbSortBy2.SelectedItem = itSortBy;
                                    rbAsc2.Checked = so.Asc;
                                    rbDesc2.Checked = ! so.Asc;
                                }
                            }
                        }
                    }
                }
                chkETFMFSectorAlloc.Checked = bETFMFSectorAlloc;
                // The benchmark list is reloaded first. Each saved benchmark then checks the first
                // list entry with the same portfolio code, and codes not in the list are ignored.
                InitAdditionalBenchmarks();
                aBench = GetAdditionalBenchmarks( root );
                if ( aBench != null )
                {
                    PortfolioDataOneDaySS idx1;
                    foreach ( PortfolioDataOneDaySS idx in aBench )
                    {
                        for ( int ii=0; ii < chlAddBench.Items.Count; ii++ )
                        {
                            idx1 = (PortfolioDataOneDaySS)chlAddBench.Items[ii];
                            if ( idx.PortfolioCode == idx1.PortfolioCode )
                            {
                                chlAddBench.SetItemChecked( ii, true );
                                break;
                            }
                        }
                    }
                }
                // Group-formatting checkboxes are enabled again from the final Organize mode and
                // group after all restored values are in place.
                EnableGroupFormating();
                bRes = true;
            }
            catch(Exception exc)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(exc));
                bRes = false;
            }
            return bRes;
        }

        /// <summary>
        /// Reads the report-level attributes of a SnapShotReport root into the out values without
        /// touching any control. Defaults are GroupBy.ALLH, no chart-only, no sector allocation, no
        /// top type and an empty count; a null root returns those defaults.
        /// </summary>
        public static void GetReportType( XmlNode root, out bool bChartOnly, out bool bETFMFSectorAlloc, out GroupBy group, out TypeDescr tdesc, out string sTop
                                        , out TypeDescr tdall )
        {
            bETFMFSectorAlloc = false;
            bChartOnly = false;
            group = GroupBy.ALLH;
            tdesc = tdall = null;
            sTop = "";
            if ( root == null ) 
            {
                return;
            }
            XmlAttribute xat = (XmlAttribute)root.Attributes.GetNamedItem("Ver");
            // nVer stays -1 only when Ver is missing. A Ver that fails to parse becomes 0 through
            // TryParse, so it skips the missing-version rule below but still counts as older than
            // 3 and 5.
            int nVer = -1;
            if ( xat != null ) 
            {
                int.TryParse(xat.Value, out nVer);
            }

            if ( nVer >= 5 ) 
            {
                xat = (XmlAttribute)root.Attributes.GetNamedItem("All" );
                if ( xat != null ) 
                {
                    tdall = GroupBy.DORVERA_STOCK;
                    group = GroupBy.ALLS;
                }
            }
            xat = (XmlAttribute)root.Attributes.GetNamedItem("Group" );
            // A Group value of "None" is ignored, which leaves the default or the ALLS group in
            // place.
            if ( xat != null && xat.Value != "None" )
            {
                group = new  GroupBy( xat.Value );
            }

            // Files without Ver get group AC or ACGS, depending on BaseReport.IsAnyAxys, in place
            // of whatever Group said.
            if ( nVer == -1 && group != (GroupBy)null ) 
            {
                if ( BaseReport.IsAnyAxys() )
                {
                    group = GroupBy.AC;
                }
                else
                {
                    group = GroupBy.ACGS;
                }
            }
            // Before version 3, GroupBy.SB_VERLESS3 is mapped to GroupBy.ACGS.
            if ( nVer < 3 && group == GroupBy.SB_VERLESS3 )
            {
                group = GroupBy.ACGS;
            }

            xat = (XmlAttribute)root.Attributes.GetNamedItem( "ETFMFDisaggr" );
            if ( xat != null ) 
            {
                // Only the exact value "Yes" turns sector allocation on; any other value keeps it
                // off.
                if ( xat.Value == "Yes" )
                {
                    bETFMFSectorAlloc = true;
                }
                else 
                {
                    bETFMFSectorAlloc = false;
                }
            }
            // Mode attributes are checked in the order ChartOnly, Top, TopHoldings, then Top
            // followed by the ETF and then the MF type name. The first one present sets tdesc and
            // the raw count text. ChartOnly counts by its presence, whatever its value.
            xat = (XmlAttribute)root.Attributes.GetNamedItem("ChartOnly" );
            if ( xat != null )
            {
                 bChartOnly = true;
            }
            else
            {
                xat = (XmlAttribute)root.Attributes.GetNamedItem("Top" );
                if ( xat != null )
                {
                    tdesc = GroupBy.DORVERA_STOCK;
                    sTop = xat.Value;
                }
                else
                {
                    xat = (XmlAttribute)root.Attributes.GetNamedItem("TopHoldings" );
                    if ( xat != null )
                    {
                        tdesc = GroupBy.DORVERA_ALL_HOLDINGS;
                        sTop = xat.Value;
                    }
                    else
                    {
                        xat = (XmlAttribute)root.Attributes.GetNamedItem("Top"+GroupBy.DORVERA_ETF.Name);
                        if ( xat != null )
                        {
                            tdesc = GroupBy.DORVERA_ETF ;
                            sTop = xat.Value;
                        }
                        else
                        {
                            xat = (XmlAttribute)root.Attributes.GetNamedItem("Top"+GroupBy.DORVERA_MF.Name);
                            if ( xat != null )
                            {
                                tdesc = GroupBy.DORVERA_MF ;
                                sTop = xat.Value;
                            }
                        }
                    }
                }
            }
        }

        /// <summary>
        /// Loads a report file and returns its columns; any load or parse failure, including a
        /// missing file, yields null rather than an exception.
        /// </summary>
        public static SortedList GetColumns( string sReportFile ) 
        {
            try
            {
                XmlDocument xDoc = new XmlDocument();   
                xDoc.Load( sReportFile );
                
                return GetColumns( xDoc.DocumentElement );
            }
            catch
            {
                return null;
            }

        }

        /// <summary>
        /// Returns the saved benchmarks as PortfolioDataOneDaySS items carrying name and code.
        /// Index nodes missing either attribute are skipped, and null is returned when there is no
        /// AdditionalBenchmarks element or no usable entry.
        /// </summary>
        public static ArrayList GetAdditionalBenchmarks( XmlNode root )
        {
            XmlNode nd;
            XmlAttribute xat;
            PortfolioDataOneDaySS pItem;
            nd = root.SelectSingleNode("AdditionalBenchmarks");
            if ( nd == null ) return null;
            XmlNodeList nds = nd.SelectNodes( "Index" );
            ArrayList aPs = new ArrayList();
            foreach ( XmlNode nd1 in nds ) 
            {
                xat = (XmlAttribute)nd1.Attributes.GetNamedItem( "Name" );
                if ( xat == null ) continue;
                pItem = new PortfolioDataOneDaySS( xat.Value );
                xat = (XmlAttribute)nd1.Attributes.GetNamedItem( "Code" );
                if ( xat == null ) continue;
                pItem.PortfolioCode = xat.Value;
                aPs.Add( pItem );
            }
            if ( aPs.Count > 0 ) return aPs;
            return null;

        }

        /// <summary>
        /// Returns SnapShotColumn objects keyed 0, 1, 2 and so on in document order, the order in
        /// which OpenXMLReader adds spreadsheet columns. One unparsable column, or one without a
        /// ReportItem, makes the whole result null; a root with no columns gives an empty list.
        /// </summary>
        public static SortedList GetColumns( XmlNode root ) 
        {
            XmlNodeList nds = root.SelectNodes("SnapShotColumn");
            SnapShotColumn col;
            int nCount = -1;
            
            SortedList cols = new SortedList();
            
            foreach( XmlNode nd in nds ) 
            {
                nCount++;
                col = SnapShotColumn.CreateFromXmlReport( nd );
                if ( col == null || col.PairItem.ReportItem == null ) return null;
                if ( cols.ContainsKey( nCount ) )
                {
                    return null;
                }
                else
                {
                    cols.Add( nCount, col );
                }
            }
            return cols;

        }
        #endregion

        #region "Bars"

        /// <summary>
        /// Redraws slot nChart only when it is visible, holds a chart and that chart is a
        /// one-portfolio bar or difference chart, the charts for which AddChart reads the
        /// horizontal option.
        /// </summary>
        private void RedrawOneSerBars( int nChart )
        {
            ChartItem chrt;
            if ( nChart == 1 )
            {
                if ( reportChart1.Visible && reportChart1.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart1.ChartTag;
                    if ( chrt.OnePorfolioBar || chrt.Diff )
                    {
                        RedrawBars( nChart );
                    }
                }
            }
            else
            {
                if ( reportChart2.Visible && reportChart2.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart2.ChartTag;
                    if ( chrt.OnePorfolioBar || chrt.Diff  )
                    {
                        RedrawBars( nChart );
                    }
                }
            }
        }
        /// <summary>
        /// True when either chart slot shows a one-portfolio bar chart.
        /// </summary>
        private bool OneChartOnePortfolio()
        {
            if ( reportChart1.IsOnePorfolioBar() ) return true;
            if ( reportChart2.IsOnePorfolioBar() ) return true;
            return false;
        }
        /// <summary>
        /// Horizontal bars are unavailable for a slot whose chart is a comparison; any nChart other
        /// than 1 checks slot 2.
        /// </summary>
        private bool IsHorAvailable( int nChart )
        {
            if ( nChart == 1 )
            {
                if ( reportChart1.IsComparison() )
                {
                    return false;
                }
            }
            else
            {
                if ( reportChart2.IsComparison() )
                {
                    return false;
                }
            }
            return true;

        }

        /// <summary>
        /// Recomputes only the legend flag of a visible, tagged chart and redraws that chart.
        /// </summary>
        private void RedrawChartLegend( int nChart )
        {
            ChartItem chrt;
            if ( nChart == 1 )
            {
                if ( reportChart1.Visible && reportChart1.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart1.ChartTag;
                    chrt.ShowLegend = ShowHideLegend( chrt, 1 );
                    ShowChart( reportChart1, lblChart1 );
                }
            }
            else
            {
                if ( reportChart2.Visible && reportChart2.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart2.ChartTag;
                    chrt.ShowLegend = ShowHideLegend( chrt, 2 );
                    ShowChart( reportChart2, lblChart2 );
                }
            }
        }
        /// <summary>
        /// Copies the slot's cylinder, horizontal and 3D checkboxes and its legend choice into the
        /// tagged ChartItem, then redraws. Hidden slots, empty slots and non-bar charts are left
        /// untouched.
        /// </summary>
        private void RedrawBars( int nChart )
        {
            ChartItem chrt;
            if ( nChart == 1 )
            {
                if ( reportChart1.Visible && reportChart1.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart1.ChartTag;
                    if ( chrt.Bar )
                    {
                        chrt.BarsCylinder = chkCylinder.Checked;
                        chrt.BarsHorisontal = chkHorizontal.Checked;
                        chrt.Bars3D = chk3D.Checked;
                        chrt.ShowLegend = ShowHideLegend( chrt, 1 );
                        ShowChart( reportChart1, lblChart1 );
                    }
                }
            }
            else
            {
                if ( reportChart2.Visible && reportChart2.ChartTag != null )
                {
                    chrt = (ChartItem)reportChart2.ChartTag;
                    if ( chrt.Bar )
                    {
                        chrt.BarsCylinder = chkCylinder2.Checked;
                        chrt.BarsHorisontal = chkHorizontal2.Checked;
                        chrt.Bars3D = chk3D2.Checked;
                        chrt.ShowLegend = ShowHideLegend( chrt, 2 );
                        ShowChart( reportChart2, lblChart2 );
                    }
                }
            }
        }

		#endregion
        
        #region RepEditCols
 
        /// <summary>
        /// Cancels the column context menu when no column is selected, so its commands run only
        /// with a column to act on.
        /// </summary>
        private void contextMenuRptCol_Opening( object sender, System.ComponentModel.CancelEventArgs e )
        {
            if ( GetSelectedColumn() == -1 ) e.Cancel = true;
        }
       
        private void toolFormatColumn_Click( object sender, System.EventArgs e )
        {
            FormatSelectedColumn();
        }

        private void toolDeleteColumn_Click( object sender, System.EventArgs e )
        {
            DeleteSelectedColumn();
        }

        private void toolMoveLeft_Click( object sender, System.EventArgs e )
        {
            LeftSelectedColumn();
        }

        private void toolMoveRight_Click( object sender, System.EventArgs e )
        {
            RightSelectedColumn();
        }

        private void toolReplaceItem_Click( object sender, System.EventArgs e )
        {
            ReplaceSelectedColumn();
        }

        /// <summary>
        /// A right click selects the clicked column and updates the buttons before the context menu
        /// opens, so the menu acts on that column.
        /// </summary>
        private void sprReportColumns_CellClick( object sender, FarPoint.Win.Spread.CellClickEventArgs e )
        {
            if ( shtReportColumns.Visible && e.Button == MouseButtons.Right )
            {
                SetSelection( e.Column );
                EnableDisableButtons( e.Column );
            }

        }
        private void rbOrganize_CheckedChanged(object sender, System.EventArgs e)
        {
            EnableGroupFormating();
        }

        /// <summary>
        /// Entering top mode shows the ranking combo only for the stock asset type. TopItem(true)
        /// then saves the current primary sort and switches to the top sort, or restores the saved
        /// sort when leaving top mode.
        /// </summary>
        private void rbTop_CheckedChanged(object sender, System.EventArgs e)
        {
            if ( rbTop.Checked )
            {
                cmbTopBy.Visible = (TypeDescr)cmbAssetType.SelectedItem == GroupBy.DORVERA_STOCK;
            }
            else 
            {
                cmbTopBy.Visible = false;
            }
            TopItem( true );

        }

        /// <summary>
        /// The three group-layout checkboxes are usable only in Organize mode with a grouping other
        /// than none.
        /// </summary>
        private void EnableGroupFormating()
        {
            chkExpCompanies.Enabled = rbOrganize.Checked && ! IsGropeByNone();
            chkDisplayEmptySectors.Enabled = rbOrganize.Checked && ! IsGropeByNone();
            chkSectorRowSeparation.Enabled = rbOrganize.Checked && ! IsGropeByNone();
        }

        /// <summary>
        /// Keeps the primary sort in step with top mode. Leaving top mode restores LastSortBy and
        /// its direction if that entry is still listed, then clears it. In top mode, the primary
        /// sort becomes the ranking item for stocks, or "% of Portfolio Value" for other types,
        /// always descending. rb is true only when called from the radio handler, so only that path
        /// saves the previous sort.
        /// </summary>
        private void TopItem( bool rb )
        {
            int nPos;
            
            if ( ! rbTop.Checked )
            {
                if ( LastSortBy != "" )
                {
                    nPos = cmbSortBy1.FindStringExact(LastSortBy);
                    if ( nPos != -1 )
                    {
                        if ( cmbSortBy1.SelectedIndex != nPos )
                        {
                            cmbSortBy1.SelectedIndex = nPos;
                            if ( LastSortByOrderAsc )
                                rbAsc1.Checked = true;
                            else
                                rbDesc1.Checked = true;
                        }
                    }
                    LastSortBy = "";
                }

                return;
            }

            if ( (TypeDescr)cmbAssetType.SelectedItem == GroupBy.DORVERA_STOCK )
            {
                // With no ranking item selected, or one the sort combo does not list, the sort is
                // left as it is.
                if ( cmbTopBy.SelectedIndex != -1 )
                {
                    string sText = cmbTopBy.SelectedItem.ToString();
                    nPos = cmbSortBy1.FindStringExact( sText );
                    if ( nPos != -1 )
                    {
                        if ( cmbSortBy1.SelectedIndex != nPos )
                        {
                            // Example: with sort "Name" ascending, turning top mode on saves
                            // "Name" and true; changing the ranking item afterwards passes rb
                            // false and keeps that saved value; turning top mode off restores
                            // "Name" ascending.
                            if ( rb )
                            {
                                if (cmbSortBy1.SelectedIndex != -1 )
                                {
                                    LastSortBy = cmbSortBy1.SelectedItem.ToString();
                                    if ( rbDesc1.Checked )
                                        LastSortByOrderAsc = false;
                                    else
                                        LastSortByOrderAsc = true;
                                }
                                else
                                {
                                    LastSortBy = "";
                                }
                            }

                            cmbSortBy1.SelectedIndex = nPos;
                        }
                        rbDesc1.Checked = true;
                        return;
                    }                
                }
            }
            else
            {
                // Non-stock asset types rank by this fixed sort entry; if the sort combo does not
                // list it, the sort is left unchanged.
                string sGreat50 = "% of Portfolio Value";
                nPos = cmbSortBy1.FindStringExact( sGreat50 );
                if ( nPos != -1 )
                {
                    if ( cmbSortBy1.SelectedIndex != nPos )
                    {
                        if (rb )
                        {
                            if ( cmbSortBy1.SelectedIndex != -1 )
                            {
                                LastSortBy = cmbSortBy1.SelectedItem.ToString();
                                if ( rbDesc1.Checked )
                                    LastSortByOrderAsc = false;
                                else
                                    LastSortByOrderAsc = true;
                            }
                            else
                            {
                                LastSortBy = "";
                            }
                        }
                        cmbSortBy1.SelectedIndex = nPos;
                    }
                    rbDesc1.Checked = true;
                    return;
                }
            }
        }

        /// <summary>
        /// Changing the ranking item re-syncs the primary sort without overwriting the sort saved
        /// when top mode was entered.
        /// </summary>
        private void cmbTopBy_SelectedIndexChanged(object sender, System.EventArgs e)
        {
            TopItem( false );
        }

        #endregion

        #region "Excel"
        #endregion

        private void CreateEditSnapShotReport_Resize(object sender, System.EventArgs e)
        {
        }

        /// <summary>
        /// Aligns the column buttons in one row whose top edge is 5 pixels above the spreadsheet,
        /// measured from the height of cmdMinus.
        /// </summary>
        private void MoveArrows()
        {
            cmdMinus.Top = sprReportColumns.Top - cmdMinus.Height - 5;
            cmdEdit.Top = cmdMinus.Top;
            cmdLeft.Top = cmdMinus.Top;
            cmdRight.Top = cmdMinus.Top;
            cmdEdit.Top = cmdMinus.Top;
            cmdFormat.Top = cmdMinus.Top;
        }

        /// <summary>
        /// A color change redraws both slots, though RedrawBars acts only on visible bar charts.
        /// </summary>
        private void chartOptions_ColorChanged(object sender, EventArgs arg)
        {
            RedrawBars( 1 ); 
            RedrawBars( 2 ); 
        }

	}
}
