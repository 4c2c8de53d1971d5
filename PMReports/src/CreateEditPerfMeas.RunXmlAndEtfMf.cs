/*
 * Drives the performance-measurement report editor. Run validates the date range and portfolio
 * list, saves the report, and shows the run dialog in a loop that can rewrite the From/To combos
 * to the range the report returns. Index pickers, the ETF/MF type-ahead box and a file import all
 * feed PortfolioPerf objects into lstPortfolios or into txtBenchmark.Tag, the single benchmark
 * slot. WriteXmlReport and OpenXMLReader write and read the same element layout. The type-ahead
 * depends on bETFFocus and on txtETFMF.Tag holding the chosen TickerCompany, which also gates the
 * add and benchmark buttons.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Xml;
using System.IO;

using Steema.TeeChart.Styles;
using Steema.TeeChart.Drawing;

using FarPoint.Win.Spread;

using ZBaseWrapper;
using ZBaseWrapper.CommonParts.Explorers;

namespace PMReports
{
    public partial class CreateEditPerfMeas : CreateEditBaseReport
    {
        private void cmdRun_Click(object sender, System.EventArgs e)
        {
            // Each pass reads the dates from the combos again, so when the user accepts the
            // narrower interval below, the next pass runs with the rewritten From/To values.
            for (;;)
            {
                DateTime dtFrom, dtTo;
                DlgRunPerfMeas dlg = new DlgRunPerfMeas();

                GetFromTo(out dtFrom, out dtTo);
                // The from date goes through CommonFunctions.AddMonths with -1 before the checks,
                // so both the validation and the later comparison with endDate use this adjusted
                // value.
                dtFrom = CommonFunctions.AddMonths(dtFrom, -1);
                if (dtTo <= dtFrom)
                {
                    MessageBox.Show("Date From >= Date To", "Performance Measurement", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    // Each early return skips the Save at the end of the method, so an invalid run
                    // leaves ReportDescriptionXML as it was.
                    return;
                }
                if (dtTo > DateTime.Now)
                {
                    MessageBox.Show("Date To > Today", "Performance Measurement", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    return;
                }
			
			    // The report's list is the visible portfolios followed by the benchmark. The
			    // benchmark is the Tag of txtBenchmark and may be null, which is why the loop
			    // below checks each entry for null.
			    ArrayList ptfList = null;
			    if (this.lstPortfolios.Items.Count > 0) 
			    {
				    ptfList = new ArrayList();
					ptfList.AddRange(this.lstPortfolios.Items);
					ptfList.Add(this.txtBenchmark.Tag);

                    PerfMeasReport.Portfolios = ptfList;
                }
		        else
		        {
                    return;
		        }

                // Saving before SetDates and the dialog means ReportDescriptionXML matches the
                // settings this run uses.
                Save(out ReportDescriptionXML);

                PerfMeasReport.SetDates( dtFrom, dtTo );

                DialogResult dlgResult = dlg.ShowDialog();

                // Index entries are re-initialised after every dialog round, whatever the dialog
                // returned.
                foreach (PortfolioPerf ptf in ptfList)
			        if (ptf != null && ptf.IsIndex())
				        ptf.InitIndex();

                // Any result other than Yes or Retry closes the host form with OK. Retry ends the
                // loop and leaves the form open. Only Yes goes on to offer the narrower interval.
                if (dlgResult != DialogResult.Yes && dlgResult != DialogResult.Retry)
                {
                    ((Form)this.Parent).DialogResult = DialogResult.OK;
                    break;
                }

                if (dlgResult == DialogResult.Retry)
                    break;

                DateTime endDate, startDate;

                // The message and the combos below treat endDate as the earliest month and
                // startDate as the latest. endDate goes into the From combos and startDate into
                // the To combos.
                PerfMeasReport.GetMinMax(out startDate, out  endDate);
                if (MessageBox.Show
                    (
                        "Consistent  time  series  returns  are  only  available \n\t" +
                            "from " + endDate.ToString( "MMM") + " " + endDate.Year.ToString() + " to " + startDate.ToString( "MMM") + " " + startDate.Year.ToString() + ".\n" +
                        "Would you like to continue running this report for that interval?",
                        "Performance Measurement",
                        MessageBoxButtons.YesNo,
                        MessageBoxIcon.Question) == DialogResult.No)
                        break;

                if (dtFrom != endDate)
                    SetDate(endDate, cmbMonthFrom, cmbYearFrom);
                if (dtTo != startDate)
                {
                    // Checking rbTo first turns off Most Recent, so the To combos set next are the
                    // ones read on the following pass.
                    rbTo.Checked = true;
                    SetDate(startDate, cmbMonthTo, cmbYearTo);
                }
                // Lets the combo and radio changes take effect before GetFromTo reads them on the
                // next pass.
                Application.DoEvents();
            }
            // Reached only through a break, so the saved XML reflects any dates rewritten in the
            // loop.
            Save(out ReportDescriptionXML);
        }

        private void cmdIndexes_Click(object sender, System.EventArgs e)
        {
            IndexesMap dlg = new IndexesMap();
            dlg.Init();

            // The picker stays open for repeated picks. Every OK adds one more index portfolio,
            // and Cancel ends the loop.
            while (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string code = dlg.Ticker;
                string name = dlg.IndexName;

                PortfolioPerf tmpPtf = new PortfolioPerf(code, "indexes", name, 6);
                AddPortfolio(tmpPtf);

            }
            // Button states are refreshed once, after the last pick, since AddPortfolio may have
            // changed the list count.
            this.EnDis();
        }

        private void CreateEditPerfMeas_SizeChanged(object sender, System.EventArgs e)
        {
        }

        private void txtPortNickName_TextChanged(object sender, System.EventArgs e)
        {
            PortfolioPerf p = (PortfolioPerf) txtPortNickName.Tag;
            // The object in the Tag is changed in place, so the list entry or benchmark that
            // shares it sees the new nickname.
            if(p != null && p.NickName != txtPortNickName.Text)
                p.NickName	= txtPortNickName.Text;
        }

        private void cmdBenchIndexes_Click(object sender, System.EventArgs e)
        {
            IndexesMap dlg = new IndexesMap();
            dlg.Init();
            // Unlike cmdIndexes_Click, this picks once and replaces the benchmark instead of
            // adding to the list.
            if (dlg.ShowDialog(this) == DialogResult.OK)
            {
                string code = dlg.Ticker;
                string name = dlg.IndexName;

                PortfolioPerf tmpPtf = new PortfolioPerf(code, "indexes", name, 6);
                txtBenchmark.Tag = tmpPtf;
                txtBenchmark.Text = txtBenchmark.Tag.ToString();
            }
        }

        /// <summary>
        /// Chart after-draw hook; it hands the chart's Graphics3D to DrawText.
        /// </summary>
        private void AfterDraw(object sender, Graphics3D g)
        {
            DrawText(g);
        }

        private void DrawText(Graphics3D g)
        {
        }


        /// <summary>
        /// The dropdown grows to fit the widest item's text in the combo's font but never shrinks
        /// below its current DropDownWidth. The vertical scrollbar width is added only when there
        /// are more items than MaxDropDownItems. Example: the widest item measures 70 px and the
        /// scrollbar is 17 px, so the width becomes at least 87.
        /// </summary>
        private void AdjustWidthComboBox_DropDown(object sender, System.EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int width = senderComboBox.DropDownWidth;
            int newWidth;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            int vertScrollBarWidth =
            (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ?
                SystemInformation.VerticalScrollBarWidth : 0;

            foreach (object item in ((ComboBox)sender).Items)
            {
                // Measuring returns a float width, and the cast truncates it.
                newWidth = (int)g.MeasureString(item.ToString(), font).Width
                + vertScrollBarWidth;
                if (width < newWidth)
                {
                    width = newWidth;
                }
            }
            senderComboBox.DropDownWidth = width;
        }
        /// <summary>
        /// The height is the sum of the measured heights of the first MaxDropDownItems items.
        /// Example: MaxDropDownItems is 8 and there are 12 items of 15 px each, so 8 × 15 = 120
        /// plus the horizontal scrollbar height.
        /// </summary>
        private void AdjustHeightComboBox_DropDown(object sender, System.EventArgs e)
        {
            ComboBox senderComboBox = (ComboBox)sender;
            int height = 0;
            int i = 0;
            Graphics g = senderComboBox.CreateGraphics();
            Font font = senderComboBox.Font;

            foreach (object item in ((ComboBox)sender).Items)
            {
                // The counter is raised before the check, so exactly MaxDropDownItems items are
                // summed.
                i = i + 1;
                if (i > senderComboBox.MaxDropDownItems)
                    break;
                height += (int)g.MeasureString(item.ToString(), font).Height;
            }
            int horScrollBarHeight =
            (senderComboBox.Items.Count > senderComboBox.MaxDropDownItems) ?
                SystemInformation.HorizontalScrollBarHeight : 0;
            senderComboBox.DropDownHeight = height + horScrollBarHeight;
        }


		/// <summary>
		/// Resets the editor to an empty portfolio list. The report's own list keeps only the
		/// benchmark entry, which may be null, and the result is saved at once.
		/// </summary>
		private void cmdClear_Click(object sender, System.EventArgs e)
		{
			this.lstPortfolios.Items.Clear();
			this.cmdDeletePortfolio.Enabled = false;

			// These states match what EnDis would set for an empty list.
			this.cmdRun.Enabled				= false;
			this.cmdClear.Enabled			= false;
			this.cmdUpPortfolio.Enabled		=
			this.cmdDownPortfolio.Enabled	= false;

			this.rbMostRecent.Tag = null;
			this.rbMostRecent.Text = "Most Recent" ;

			PerfMeasReport.Portfolios = new ArrayList();
			PerfMeasReport.Portfolios.Add(txtBenchmark.Tag);

            Save(out ReportDescriptionXML);
		}

		/// <summary>
		/// Writes one PerformanceMeasurementReport element. It holds Portfolios (only when the list
		/// is not empty), Benchmark (only when one is set), PrintTabs (always) and Dates.
		/// OpenXMLReader reads this layout back. Any exception is shown to the user and reported as
		/// false.
		/// </summary>
		protected override bool WriteXmlReport(XmlWriter writer)
		{
			try
			{
				writer.WriteStartElement("PerformanceMeasurementReport");
				writer.WriteAttributeString("Ver", CurrentReportVersion.ToString());

				if (this.lstPortfolios.Items.Count > 0)
				{
					writer.WriteStartElement("Portfolios");
					foreach(object ptf in this.lstPortfolios.Items)
					{
						((PortfolioPerf) ptf).WriteXmlReport(writer);
					}
					writer.WriteEndElement();
				}
				if (this.txtBenchmark.Tag != null) 
				{
					writer.WriteStartElement("Benchmark");
					((PortfolioPerf)this.txtBenchmark.Tag).WriteXmlReport(writer);
					writer.WriteEndElement();							
				}
				// Every PrintTab entry is written as a Tab with Name and Print attributes. Print
				// is the value's ToString text, which OpenXMLReader parses back with
				// Boolean.Parse.
				writer.WriteStartElement("PrintTabs");
				foreach(DictionaryEntry kvp in PrintTab)
				{
					writer.WriteStartElement("Tab");
					writer.WriteAttributeString("Name", kvp.Key.ToString());
					writer.WriteAttributeString("Print",kvp.Value.ToString());
					writer.WriteEndElement();
				}				
				writer.WriteEndElement();
		
				writer.WriteStartElement("Dates");
					
				bool	iMostRecent		= this.rbMostRecent.Checked;
					
				// From month and year are the combos' display text, and OpenXMLReader matches them
				// back with FindStringExact.
				writer.WriteAttributeString("YearFrom",	this.cmbYearFrom.Text);
				writer.WriteAttributeString("MonthFrom",	this.cmbMonthFrom.Text);
				writer.WriteAttributeString("MostRecent",	iMostRecent.ToString());
				// YearTo and MonthTo are written only when Most Recent is off, which is the same
				// condition the reader uses before looking for them.
				if (!iMostRecent)
				{
					writer.WriteAttributeString("YearTo",	this.cmbYearTo.Text );
					writer.WriteAttributeString("MonthTo",	this.cmbMonthTo.Text );
				}
				writer.WriteEndElement();

				// Closes the root element opened at the start.
				writer.WriteEndElement();

				return true;
			}
			catch(Exception ex)
			{
				MessageBox.Show(CommonFunctions.ErrorDescription(ex));
				return false;
			}		
		}
		/// <summary>
		/// Loads the whole document and then applies each section in turn: Portfolios, Benchmark,
		/// PrintTabs, Dates. A missing section is skipped. An exception stops the remaining
		/// sections, is shown to the user and returns false.
		/// </summary>
		protected override bool OpenXMLReader(XmlReader reader)
		{
			try
			{
                System.Xml.XmlDocument document = new System.Xml.XmlDocument();

                document.Load(reader);

                System.Xml.XmlElement root = document.DocumentElement;


                System.Xml.XmlNode node;
				PortfolioPerf ptf;

                node = root.SelectSingleNode("Portfolios");
                if (node != null)
                {

                    System.Xml.XmlNodeList nodes = node.SelectNodes("PortfolioPerf");
                    if (nodes != null)
                        foreach (System.Xml.XmlNode nodeCurr in nodes)
                        {
                            ptf = PortfolioPerf.CreateFromXml(nodeCurr);

                            if (ptf != null)
                            {
                                string nickName = "";

                                // A saved non-index portfolio is swapped for the live object that
                                // FindPortfolio returns for its code, keeping only the saved
                                // nickname. If no object comes back, the entry is dropped without
                                // a message. Index entries are added as read from the XML.
                                if (!ptf.IsIndex())
                                {
                                    nickName = ptf.NickName;
                                    ptf = FindPortfolio(ptf.PortfolioCode);
                                    if (ptf != null)
                                        ptf.NickName = nickName;
                                }
                                if (ptf != null)
                                    AddPortfolio(ptf);
                            }
                        }

                }

                node = root.SelectSingleNode("Benchmark");
                if (node != null)
                {
                    // Only the first PortfolioPerf child of Benchmark is used.
                    node = node.SelectSingleNode("PortfolioPerf");
                    ptf = PortfolioPerf.CreateFromXml(node);
                    if (ptf != null)
                    {
                        this.txtBenchmark.Tag = ptf;
                        this.txtBenchmark.Text = this.txtBenchmark.Tag.ToString();
                    }
                }


				node = root.SelectSingleNode("PrintTabs");
				if(node != null)
				{
					System.Xml.XmlNodeList nodes = node.SelectNodes("Tab");
					if (nodes != null)
						foreach (System.Xml.XmlNode nodeCurr in nodes)
						{
							XmlAttribute name	= (XmlAttribute)nodeCurr.Attributes.GetNamedItem("Name");
							XmlAttribute print	= (XmlAttribute)nodeCurr.Attributes.GetNamedItem("Print");
							if (name != null && print != null)
							{
								string	sName	= name.Value.ToString();
								// Boolean.Parse throws on any text other than true or false, in
								// any case. The catch below then ends the load, so Dates are not
								// applied.
								bool	bPrint	= Boolean.Parse(print.Value);
								// A tab already in PrintTab gets the saved value, and an unknown
								// name is added, so tabs missing from the file keep their current
								// setting.
								if(PrintTab.ContainsKey( sName))
									PrintTab[sName] = bPrint;
								else
									PrintTab.Add(sName, bPrint);
							}
						}
				}
                node = root.SelectSingleNode("Dates");
                if (node != null)
                {
                    XmlAttribute nodew;
                    int indexW = -1;
                    bool bMostRecent = false;
                    nodew = (XmlAttribute)node.Attributes.GetNamedItem("YearFrom");
                    if (nodew != null)
                    {
                        // A saved value with no exact match in the combo leaves its current
                        // selection as it is.
                        indexW = this.cmbYearFrom.FindStringExact(nodew.Value);
                        if (indexW != -1)
                            this.cmbYearFrom.SelectedIndex = indexW;
                    }
                    nodew = (XmlAttribute)node.Attributes.GetNamedItem("MonthFrom");
                    if (nodew != null)
                    {
                        indexW = this.cmbMonthFrom.FindStringExact(nodew.Value);
                        if (indexW != -1)
                            this.cmbMonthFrom.SelectedIndex = indexW;
                    }
                    nodew = (XmlAttribute)node.Attributes.GetNamedItem("MostRecent");
                    if (nodew != null)
                        bool.TryParse(nodew.Value, out bMostRecent);

                    // Both radios are set explicitly rather than relying on them to uncheck each
                    // other.
                    this.rbMostRecent.Checked = bMostRecent;
                    this.rbTo.Checked = !bMostRecent;

                    if (!bMostRecent)
                    {

                        nodew = (XmlAttribute)node.Attributes.GetNamedItem("YearTo");
                        if (nodew != null)
                        {
                            indexW = this.cmbYearTo.FindStringExact(nodew.Value);
                            if (indexW != -1)
                                this.cmbYearTo.SelectedIndex = indexW;
                        }
                        nodew = (XmlAttribute)node.Attributes.GetNamedItem("MonthTo");
                        if (nodew != null)
                        {
                            indexW = this.cmbMonthTo.FindStringExact(nodew.Value);
                            if (indexW != -1)
                                this.cmbMonthTo.SelectedIndex = indexW;
                        }
                    }
                }
                return true;
            }
            catch(Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                return false;
            }
        }


		private void cmdUpPortfolio_Click(object sender, System.EventArgs e)
		{
			MoveItem(-1);			
		}

		private void cmdDownPortfolio_Click(object sender, System.EventArgs e)
		{
			MoveItem(1);
		}

		/// <summary>
		/// Moves the selected portfolio one place; direction is -1 for up and +1 for down. Example:
		/// with 3 items and index 2 selected, +1 gives 3, which is out of range, so nothing moves.
		/// </summary>
		private void MoveItem(int direction) 
		{ 
			if (this.lstPortfolios.SelectedItem == null || this.lstPortfolios.SelectedIndex < 0) 
				return; 
			
			int index = this.lstPortfolios.SelectedIndex + direction; 

			if (index < 0 || index >= this.lstPortfolios.Items.Count) 
				return;

			object selected = this.lstPortfolios.SelectedItem; 
 
			// Removing first and then inserting at the target index swaps the item with its
			// neighbour, and reselecting keeps the same item highlighted.
			this.lstPortfolios.Items.Remove(selected);
			this.lstPortfolios.Items.Insert(index, selected);
			this.lstPortfolios.SetSelected(index,true);
			
			this.EnDis();
		}

		/// <summary>
		/// Enables buttons from the selection and the count. Example: 4 items with index 3 selected
		/// gives Delete and Up on, Down off, and Run and Clear on.
		/// </summary>
		private void EnDis()
		{
			int iSel	= this.lstPortfolios.SelectedIndex;
			

			this.cmdDeletePortfolio.Enabled = iSel >= 0;
			this.cmdUpPortfolio.Enabled		= iSel > 0;
			this.cmdDownPortfolio.Enabled	= iSel >= 0 && iSel < this.lstPortfolios.Items.Count - 1;

			this.cmdRun.Enabled		= this.lstPortfolios.Items.Count > 0;
			this.cmdClear.Enabled	= this.lstPortfolios.Items.Count > 0;
		}

		private void rbTo_CheckedChanged(object sender, System.EventArgs e)
		{
			SetToFrom();
		}
		private void cmbMonthTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		private void cmbYearTo_SelectedIndexChanged(object sender, System.EventArgs e)
		{
		}

		/// <summary>
		/// Clicking either To combo switches the range mode from Most Recent to the chosen To
		/// month.
		/// </summary>
		private void cmbMonthTo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.rbTo.Checked = true;
		}

		private void cmbYearTo_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			this.rbTo.Checked = true;
		}

		private void cmdMF_Click(object sender, System.EventArgs e)
		{
		}

		private void cmdETF_Click(object sender, System.EventArgs e)
		{
		}

        /// <summary>
        /// Escapes text for a DataTable.Select LIKE literal. The wildcards * and % and the brackets
        /// are wrapped in brackets, and a single quote is doubled so it cannot end the quoted
        /// literal. Example: A%B's becomes A[%]B''s.
        /// </summary>
        private static string EscapeLikeValue(string value)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (char c in value)
            {
                if (c == '*' || c == '%' || c == '[' || c == ']')
                    sb.Append('[').Append(c).Append(']');
                else if (c == '\'')
                    sb.Append("''");
                else
                    sb.Append(c);
            }
            return sb.ToString();
        }

        /// <summary>
        /// Builds suggestions from tableETF or tableMF, depending on IsETF. It returns null when
        /// the box has no focus, the text is empty, no table is loaded, or nothing matches.
        /// </summary>
        private ArrayList GetETFMFSuggestions(string name)
        {
            if (!bETFFocus)
                return null;

            if (name == "")
                return null;

            DataTable table = IsETF() ? tableETF : tableMF;

            if (table == null)
                return null;

            ArrayList sug = new ArrayList();
            string pattern = EscapeLikeValue(name);

            // Ticker prefix matches come first and are flagged true. Company matches follow, so a
            // row matching both appears twice.
            DataRow[] rows = table.Select(String.Format("Ticker LIKE '{0}%'", pattern));
            if (rows == null)
                return null;

            foreach (DataRow row in rows)
            {
                sug.Add(new TickerCompany(row["Ticker"].ToString(), row["Company"].ToString(), true));
            }

            // Company matching is a prefix match for one or two characters and a substring match
            // for longer text. Example: AB gives Company LIKE 'AB%' and ABC gives Company LIKE
            // '%ABC%'.
            if (name.Length <= 2)
                rows = table.Select(String.Format("Company LIKE '{0}%'", pattern));
            else
                rows = table.Select(String.Format("Company LIKE '%{0}%'", pattern));
            if (rows == null)
                return null;

            foreach (DataRow row in rows)
            {
                sug.Add(new TickerCompany(row["Ticker"].ToString(), row["Company"].ToString(), false));
            }

            if (sug.Count == 0)
                return null;

            return sug;
        }

        private void txtETFMF_TextChanged(object sender, EventArgs e)
        {
            string name = txtETFMF.Text;
            // Any edit invalidates an earlier choice; Tag is set again only by an exact match
            // below or by a double-click.
            txtETFMF.Tag = null;

            ArrayList sug = GetETFMFSuggestions(name);

            // Empties the list that was bound before rebinding to the new suggestions.
            if (lstETFMFSugestions.DataSource != null)
                ((ArrayList)lstETFMFSugestions.DataSource).Clear();

            lstETFMFSugestions.DataSource = sug;

            Application.DoEvents();
            if (lstETFMFSugestions.Items.Count > 0) //auto select item
            {
                // An item whose display text equals the typed text becomes the choice. Otherwise
                // the first item is only highlighted and Tag stays null, so add and benchmark stay
                // disabled.
                int index = lstETFMFSugestions.FindStringExact(name);
                if (index != -1)
                {
                    lstETFMFSugestions.SelectedIndex = index;
                    txtETFMF.Tag = lstETFMFSugestions.SelectedItem;
                }
                else
                    lstETFMFSugestions.SelectedIndex = 0;
            }
            lstETFMFSugestions.Refresh();

            // The list shows for two or more suggestions, or for a single one whose text differs
            // from what was typed. Example: one suggestion equal to the typed text hides the list.
            lstETFMFSugestions.Visible = lstETFMFSugestions.Items.Count > 1 ||
                (lstETFMFSugestions.Items.Count == 1 && txtETFMF.Text != lstETFMFSugestions.Items[0].ToString());

            Application.DoEvents();

            cmdAddETFMF.Enabled = txtETFMF.Tag != null;
            cmdBenchEtfMf.Enabled = txtETFMF.Tag != null;
        }

        private void txtETFMF_GotFocus(object sender, EventArgs e)
        {
            bETFFocus = true;
            // Grey text marks the placeholder set by cmbETFMF_SelectedIndexChanged; focusing the
            // box clears it and restores the normal colour.
            if (txtETFMF.ForeColor == SystemColors.GrayText)
            {
                txtETFMF.Text = "";
                txtETFMF.ForeColor = SystemColors.ControlText;
            }
        }

        private void txtETFMF_LostFocus(object sender, EventArgs e)
        {
            // When focus moves into the suggestion list, bETFFocus stays true and the list stays
            // visible, so a double-click there can still pick an item.
            if (!lstETFMFSugestions.ContainsFocus)
            {
                bETFFocus = false;
                lstETFMFSugestions.Visible = false;
            }
        }

        private void lstETFMFSugestions_DoubleClick(object sender, EventArgs e)
        {
            if (bETFFocus)
            {
                TickerCompany sug = (TickerCompany)lstETFMFSugestions.SelectedItem;

                if (sug != null)
                {
                    // Setting Text fires txtETFMF_TextChanged, which clears Tag. Tag is therefore
                    // assigned after the text, so the double-clicked item stays the choice.
                    txtETFMF.Text = sug.Company + "  (" + sug.Ticker + ")";
                    txtETFMF.Tag = sug;
                }
                cmdAddETFMF.Enabled = sug != null;
                cmdBenchEtfMf.Enabled = sug != null;
            }
        }

        private void cmdAddETF_Click(object sender, EventArgs e)
        {
            if (txtETFMF.Tag != null)
            {
                TickerCompany etfmf = (TickerCompany)txtETFMF.Tag;

                bool isETF = IsETF();
                // ETF and MF entries differ only in the type text and the numeric argument (92 or
                // 9). The box is cleared only when AddPortfolio reports success.
                if (AddPortfolio(new PortfolioPerf(etfmf.Ticker, isETF ? "ETF" : "MF", etfmf.Company, isETF ? 92 : 9)))
                {
                    txtETFMF.Tag = null;
                    txtETFMF.Text = "";
                }
            }
        }

        /// <summary>
        /// Switching between ETF and MF discards the current choice and suggestions and puts back
        /// the grey placeholder. The benchmark button caption is the combo text minus its last
        /// character, so the combo text must have at least one character.
        /// </summary>
        private void cmbETFMF_SelectedIndexChanged(object sender, EventArgs e)
        {
            txtETFMF.Tag = null;
            txtETFMF.Text = "Enter Ticker or Name";
            txtETFMF.ForeColor = SystemColors.GrayText;
            lstETFMFSugestions.Visible = false;
            lstETFMFSugestions.DataSource = null;
            cmdBenchEtfMf.Text = cmbETFMF.Text.Substring(0, cmbETFMF.Text.Length - 1);
        }

        private void lstETFMFSugestions_Click(object sender, EventArgs e)
        {
            TickerCompany sug = (TickerCompany)lstETFMFSugestions.SelectedItem;

            if (sug != null)
                toolListBoxTip.SetToolTip(lstETFMFSugestions, "double click to select " +
                    (sug.ShowTicker ? sug.Company : IsETF() ? "ETF " + sug.Ticker : "MF " + sug.Ticker));
        }


        private void cmdBenchPortfolio_Click(object sender, EventArgs e)
        {
            if (cmbPortfolioCodes.SelectedItem != null)
            {
                PortfolioPerf ptf = (PortfolioPerf)cmbPortfolioCodes.SelectedItem;

                txtBenchmark.Tag = ptf;
                txtBenchmark.Text = txtBenchmark.Tag.ToString();

                // The benchmark is replaced first, so SetToFrom runs with the new benchmark in
                // place.
                SetToFrom();
            }
        }

        /// <summary>
        /// Builds the same PortfolioPerf as cmdAddETF_Click but puts it in the benchmark slot
        /// instead of the list, then clears the input.
        /// </summary>
        private void cmdBenchEtfMf_Click(object sender, EventArgs e)
        {
            if (txtETFMF.Tag != null)
            {
                TickerCompany etfmf = (TickerCompany)txtETFMF.Tag;

                bool isETF = IsETF();
                PortfolioPerf pmc = new PortfolioPerf(etfmf.Ticker, isETF ? "ETF" : "MF", etfmf.Company, isETF ? 92 : 9);

                txtBenchmark.Tag = pmc;
                txtBenchmark.Text = txtBenchmark.Tag.ToString();

                txtETFMF.Tag = null;
                txtETFMF.Text = "";
            }
        }

        /// <summary>
        /// Imports tickers from a text file, one per line. Each ticker is looked up in the ETF
        /// table first and then the MF table, and each hit is added as a portfolio. Nothing happens
        /// when neither table is loaded.
        /// </summary>
        private void AddETFMFList_Click(object sender, EventArgs e)
        {
            if (dlgOpenFile.ShowDialog() != DialogResult.OK)
                return;

            if (tableETF == null && tableMF == null)
                return;

            string fileName = dlgOpenFile.FileName;
            char[] separators = { '\t', ',', '\n' };

            try
            {
                string[] lines = File.ReadAllLines(fileName);

                foreach (string line in lines)
                {
                    int iInd = line.IndexOfAny(separators);
                    // The ticker is the text before the first tab, comma or newline, trimmed and
                    // upper-cased. Example: spy, SPDR gives SPY.
                    string strTicker = (iInd == -1 ? line : line.Substring(0, iInd)).Trim().ToUpper();

                    DataRow[] rows = null;
                    DataRow row = null;
                    bool isETF = true;

                    if (tableETF != null)
                        rows = tableETF.Select(string.Format("Ticker = '{0}'", strTicker.Replace("'", "''")));

                    // With no ETF table, or no ETF match, the lookup falls through to the MF
                    // table. Without an MF table, the ticker is reported as not found.
                    if (rows == null || rows.Count() == 0)
                    {
                        if (tableMF == null)
                        {
                            // OK skips this ticker and goes on; Cancel stops the whole import,
                            // keeping the ones already added.
                            if (MessageBox.Show("Cannot find ETF/MF: " + strTicker, "Performance Measurement", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                                DialogResult.Cancel)
                                return;
                            continue;
                        }
                        isETF = false;
                        rows = tableMF.Select(string.Format("Ticker = '{0}'", strTicker.Replace("'", "''")));
                    }

                    if (rows == null || rows.Count() == 0)
                    {
                        if (MessageBox.Show("Cannot find ETF/MF: " + strTicker, "Performance Measurement", MessageBoxButtons.OKCancel, MessageBoxIcon.Asterisk) ==
                            DialogResult.Cancel)
                            return;
                        continue;
                    }

                    row = rows[0];
                    // The first matching row supplies the stored ticker and company. A failed
                    // AddPortfolio stops the import, leaving the remaining lines unread.
                    if (!AddPortfolio(new PortfolioPerf(row["Ticker"].ToString(), isETF ? "ETF" : "MF", row["Company"].ToString(), isETF ? 92 : 9)))
                        return;
                }
            }
            catch (Exception ex)
            {
                // A file that cannot be read ends the import with a message naming the file.
                MessageBox.Show(String.Format("An error occurred while reading the file: {0}", ex.Message), String.Format("Read {0}", fileName), MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        /// <summary>
        /// Disposes the designer's component container when disposing and then lets the base class
        /// finish.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
