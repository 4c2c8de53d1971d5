/*
 * Builds a report's page header as a WinForms control that wraps a FarPoint Spread grid of three
 * rows and five columns. Init reads portfolio fields and header settings from an XML node through
 * SettingsDlg. It places up to two logos that span all three rows and moves the text columns
 * around a centred logo. It fills each text cell by mapping a configured part name to a value
 * through GetTag and PartValue, then reports how many bottom rows came out empty. HideRows
 * collapses such rows and GetHeight fits the rest to their content. The finished sheet is copied
 * into another sheet by CopyTo, drawn to a bitmap by GetBitmap or printed by PrintTo; all of them
 * read the m_ fields that Init sets.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.ComponentModel;
using System.Windows.Forms;

using System.Drawing.Drawing2D;
using System.Xml;
using System.Collections.Generic;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;


namespace PMReports
{
	public class ReportHeader : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// Snapshot date text set by Init: the portfolio's snapshot date in the culture's short
		/// date pattern, or its interval-dates text when it has none; PartValue returns it for
		/// "Date of Holdings".
		/// </summary>
		string m_SSDate="";
		PortfolioDataBase m_Benchmark;
		PortfolioDataBase m_Portfolio;
        /// <summary>
        /// Copied from the portfolio in Init, except title and name, which are Init's arguments;
        /// PartValue reads them.
        /// </summary>
        string m_ManagerName="", m_ClientName="", m_Accounts="", m_ReportName="", m_CompanyName="",m_PortDescr="",m_ReportTitle="";
		/// <summary>
		/// Header background colours from the settings: a solid fill uses m_Color1 alone, and a
		/// gradient uses m_Color1 on top and m_Color2 at the bottom.
		/// </summary>
		Color m_Color1=Color.Empty,m_Color2=Color.Empty;
		
		/// <summary>
		/// Colour and font for each header line; Color.Empty or null leaves the sheet default in
		/// place.
		/// </summary>
		Color m_ReportHeaderColor = Color.Empty,m_ReportSubHeader1Color = Color.Empty,m_ReportSubHeader2Color = Color.Empty;
		Font m_ReportHeaderFont=null,m_ReportSubHeader1Font=null,m_ReportSubHeader2Font=null;
		/// <summary>
		/// Each part holds a display name from Tags that selects which value goes into that cell,
		/// or an empty string for nothing.
		/// </summary>
		string m_ReportHeaderPart1 = "", m_ReportHeaderPart2 = "", m_ReportHeaderPart3 = "";
		string m_ReportSubHeader1Part1 = "", m_ReportSubHeader1Part2 = "", m_ReportSubHeader1Part3 = "";
		string m_ReportSubHeader2Part1 = "";
		string m_ReportCustomHeader1 = "", m_ReportCustomHeader2 = "";

        /// <summary>
        /// Default text columns in the five-column sheet; columns 0, 2 and 4 are where Init can
        /// place a logo.
        /// </summary>
        const int Part1DefaultCol = 1;
        const int Part2DefaultCol = 2;
        const int Part3DefaultCol = 3;

        int m_ReportHeaderPart1Col = Part1DefaultCol;
        int m_ReportHeaderPart2Col = Part2DefaultCol;
        int m_ReportHeaderPart3Col = Part3DefaultCol;

        int m_ReportSubHeader1Part1Col = Part1DefaultCol;
        int m_ReportSubHeader1Part2Col = Part2DefaultCol;
        int m_ReportSubHeader1Part3Col = Part3DefaultCol;

        /// <summary>
        /// Never assigned, so all three header parts stay in row 0; sub header 1 uses row 1 and sub
        /// header 2 uses row 2.
        /// </summary>
        int m_ReportHeaderPart1Row;
        int m_ReportHeaderPart2Row;
        int m_ReportHeaderPart3Row;

		int m_ReportSubHeader1Part1Row = 1;
		int m_ReportSubHeader1Part2Row = 1;
		int m_ReportSubHeader1Part3Row = 1;

		int m_ReportSubHeader2Part1Col = 2;
		int m_ReportSubHeader2Part1Row = 2;

		Color ReportSubHeader1Color = Color.Empty;
		Color ReportSubHeader2Color = Color.Empty;
		/// <summary>
		/// Background mode read from the settings; a solid colour takes precedence over a gradient
		/// in Init.
		/// </summary>
		bool m_bNone = true;
		bool m_bSolid=false;
		bool m_bGradient=false;
		bool m_bShowHearder=true;
		/// <summary>
		/// Static fields are initialised before any instance, so this copies the default of 34 for
		/// each row.
		/// </summary>
		int[] m_RowsHeight={m_DefaultRowsHeight[0],m_DefaultRowsHeight[1],m_DefaultRowsHeight[2]};

        /// <summary>
        /// Indices into Tags, so the order of these constants must match the order of the names in
        /// that array.
        /// </summary>
        const int ManagerNameTag = 0;
        const int ClientNameTag = 1;
        const int AccountsTag = 2;
        const int ReportTitleTag = 3;
        const int ReportNameTag = 4;
        const int CompanyNameTag = 5;
        const int BenchmarkTag = 6;
        const int DateofHoldingsTag = 7;
        const int CustomHeader1Tag = 8;
        const int CustomHeader2Tag = 9;
        const int TodayDateTag = 10;
        const int AccountDescriptionTag = 11;
        const int ReportDateTag = 12;

        /// <summary>
        /// GetTag matches these names exactly, including the typographic apostrophe in "Today’s
        /// Date".
        /// </summary>
        string[] Tags = new string[]{"Manager Name","Client Name","Account(s)","Report Title" ,
"Report Name","Company Name","Benchmark","Date of Holdings","Custom Header 1",
"Custom Header 2","Today’s Date","Account Description","Report Date"};

		/// <summary>
		/// Path of the first logo as returned by CheckReplaceLogo, which may have replaced the
		/// configured path.
		/// </summary>
		string m_LogoFile = "";
		public string LogoFile{
			get{return m_LogoFile;}
		}
		/// <summary>
		/// Hiding the header also sets Height to 0 so the control takes no space; showing it again
		/// does not restore the height, which RestoreDefaultHeight does.
		/// </summary>
		public bool ShowHearder{
			set{
				m_bShowHearder = value;
				this.Visible = value;
				if(!value)
					this.Height = 0;
			}
			get{return m_bShowHearder;}
		}

		public FarPoint.Win.Spread.SheetView ReportSheet{get{return m_Sheet;}}

        FarPoint.Win.Spread.SheetView m_Sheet;

        /// <summary>
        /// m_Sheet can only be cached after InitializeComponent has created the sheet.
        /// </summary>
        public ReportHeader()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();
        
            m_Sheet = fpReportHeader.ActiveSheet;
        }

        /// <summary>
        /// Init sets both references again from its arguments.
        /// </summary>
        public void ClearPortfolios()
        {
            m_Portfolio = null;
            m_Benchmark = null;
        }
        
		/// <summary>
		/// Splits the control's height and width evenly across rows and columns. The integer
		/// division happens before the float conversion: a height of 111 over 3 rows gives 37, and
		/// a width of 1117 over 5 columns gives 223. The BeginInit/EndInit and SuspendLayout pairs
		/// batch the updates.
		/// </summary>
		private void ResizeRowCol()
		{
			int nRows = m_Sheet.Rows.Count;
			int nCols = m_Sheet.Columns.Count;
			float width = this.Height/nRows;
			float nWidth = this.Width/nCols;
            fpReportHeader.BeginInit();
            m_Sheet.BeginInit();
			this.SuspendLayout();
			for(int nRow=0; nRow<nRows; nRow++)
				m_Sheet.Rows[nRow].Height = width;
			for(int nCol=0; nCol<nCols; nCol++)
				m_Sheet.Columns[nCol].Width = nWidth;
            fpReportHeader.EndInit();
			m_Sheet.EndInit();
			this.ResumeLayout();
		}
		/// <summary>
		/// Gives every column the same integer share of nWidth, so 1003 over 5 columns gives 200
		/// each. CopyTo and InitPrintSize use it to widen the columns for a page.
		/// </summary>
		public void ResizeCol(int nWidth){
			int nCols = m_Sheet.Columns.Count;
			float nWidth2 = nWidth/nCols;
            fpReportHeader.BeginInit();
            m_Sheet.BeginInit();
			this.SuspendLayout();
			for(int nCol=0; nCol<nCols; nCol++)
				m_Sheet.Columns[nCol].Width = nWidth2;
            fpReportHeader.EndInit();
			m_Sheet.EndInit();
			this.ResumeLayout();
		}

		/// <summary>
		/// Returns false when port is null or when an exception occurs, and true otherwise.
		/// nEmptyRows tells how many bottom rows are left without text, from 0 to 3. The sheet is
		/// only filled when the settings describe a footer logo and either some part is configured
		/// or a logo was placed; in every other case the rows stay cleared and nEmptyRows is 3.
		/// </summary>
		public bool Init(XmlNode root, PortfolioDataBase port, PortfolioDataBase bench, string sReportTitle, string sReportName, out int nEmptyRows)
		{
			nEmptyRows = 3;

			if(port == null)
				return false;
			DateTime dt = DateTime.Now;
			if(port.SSDateDate(ref dt))
				m_SSDate = dt.ToString("d");
			else
				m_SSDate = port.IntervalDates();
			m_ManagerName = port.ManagerName;
			m_CompanyName = port.CompanyName;
			m_ClientName = port.Name;
			m_Accounts = port.PortfolioCode;
			m_PortDescr = port.PortfolioDesc;

			// Index 0 is the header row, 1 is sub header 1 and 2 is sub header 2.
			bool[] bFieldEmpty = new bool[3];
			for(int i=0; i<3; ++i)
				bFieldEmpty[i] = true;

			// Each call starts from empty colours and null fonts before HearderParts fills them by
			// ref.
			m_Color1=Color.Empty;
			m_Color2=Color.Empty;
		
			m_ReportHeaderColor = Color.Empty;
			m_ReportSubHeader1Color = Color.Empty;
			m_ReportSubHeader2Color = Color.Empty;
			m_ReportHeaderFont=null;
			m_ReportSubHeader1Font=null;
			m_ReportSubHeader2Font=null;

            try
            {
                // The finally block ends this batching on every exit, including the returns inside
                // try and any exception.
                fpReportHeader.BeginInit();
                m_Sheet.BeginInit();

                this.SuspendLayout();

                // A previous call may have shifted these columns around a centred logo, so they go
                // back to the defaults first.
                m_ReportHeaderPart1Col = Part1DefaultCol;
                m_ReportHeaderPart2Col = Part2DefaultCol;
                m_ReportHeaderPart3Col = Part3DefaultCol;

                m_ReportSubHeader1Part1Col = Part1DefaultCol;
                m_ReportSubHeader1Part2Col = Part2DefaultCol;
                m_ReportSubHeader1Part3Col = Part3DefaultCol;

                m_ReportSubHeader2Part1Col = Part2DefaultCol;

                m_ReportTitle = sReportTitle;
                m_ReportName = sReportName;
                
                m_Benchmark = bench;
                m_Portfolio = port;
			    SettingsDlg.HearderParts(root, ref m_ReportHeaderPart1, ref m_ReportHeaderPart2, ref m_ReportHeaderPart3,
				    ref m_ReportHeaderFont, ref m_ReportHeaderColor,
				    ref m_ReportSubHeader1Part1, ref m_ReportSubHeader1Part2, ref m_ReportSubHeader1Part3,
				    ref m_ReportSubHeader1Font, ref m_ReportSubHeader1Color,
				    ref m_ReportSubHeader2Part1, ref m_ReportCustomHeader1, ref m_ReportCustomHeader2,
				    ref m_ReportSubHeader2Font, ref m_ReportSubHeader2Color,
				    ref m_Color1, ref m_Color2, ref m_bNone, ref m_bSolid, ref m_bGradient);

                // True when every part name is blank after trimming.
                bool bDefaultVisual = (m_ReportHeaderPart1.Trim() == "" && m_ReportHeaderPart2.Trim() == "" && m_ReportHeaderPart3.Trim() == "" &&
                    m_ReportSubHeader1Part1.Trim() == "" && m_ReportSubHeader1Part2.Trim() == "" && m_ReportSubHeader1Part3.Trim() == "" &&
                    m_ReportSubHeader2Part1.Trim() == "");
                
                bool bLogoPrint = false;

                // ClearRange over rows 0–2 and columns 0–4 with dataOnly false removes the
                // previous content and formatting. The row spans in the three logo columns are
                // then reset to 1.
                m_Sheet.DefaultStyle.Locked = true;
                m_Sheet.ClearRange(0, 0, 3, 5, false);
                m_Sheet.Cells[0, 0].RowSpan = 1;
                m_Sheet.Cells[0, 2].RowSpan = 1;
                m_Sheet.Cells[0, 4].RowSpan = 1;

                if(SettingsDlg.IsFooterLogoDescribed(root))
                {
                    bool bCenter;
                    bool bRight;
                    bool bLeft;
                    bool bNone;
                    bool bBL;
                    bool bBC;
                    bool bBR;

                    bool bCenter2;
                    bool bRight2;
                    bool bLeft2;
                    bool bNone2;
                    bool bBL2;
                    bool bBC2;
                    bool bBR2;

                    // Both values stay negative unless a logo is placed, so the column tests for 2
                    // and 4 further down only match placed logos.
                    int nLogo1Col = -1;
                    int nLogo2Col = -2;

                    string sLogo2File = "";

                    // A logo is used only when the lookup succeeds, its path is non-empty and
                    // left, centre or right is set; the bottom-position outputs are not read here.
                    if(SettingsDlg.GetReportLogo(root, "Logo1", out m_LogoFile, out bNone, out bLeft, out bCenter, out bRight, out bBL, out bBC, out bBR) &&
                        m_LogoFile != "" && (bCenter|bRight|bLeft))
                    {
                        // CheckReplaceLogo may rewrite the path by ref; when it returns false the
                        // user sees a message and this logo is skipped.
                        if(SettingsDlg.CheckReplaceLogo(ref m_LogoFile))
                        {
		                    FarPoint.Win.Spread.CellType.ImageCellType set1 = new FarPoint.Win.Spread.CellType.ImageCellType();
		                    set1.Style = FarPoint.Win.RenderStyle.Stretch;
		                    set1.TransparencyColor = Color.Empty;
		                    set1.TransparencyTolerance = 0;

		                    Image img1 = Image.FromFile(m_LogoFile);

                            // Alignment is left only for bLeft and right otherwise. When several
                            // flags are set, the later tests decide the column: with both bLeft
                            // and bCenter set, the logo goes to column 2 but stays left-aligned.
                            CellHorizontalAlignment logoAlign = CellHorizontalAlignment.Right;

                            if(bLeft)
                            {
                                logoAlign = CellHorizontalAlignment.Left;
                                nLogo1Col = 0;
                            }
                            if(bRight)
                                nLogo1Col = 4;
                            if(bCenter)
                                nLogo1Col = 2;

                            // The logo cell spans all three rows from row 0, so the image is
                            // stretched over the whole header height.
                            m_Sheet.Cells[0, nLogo1Col].RowSpan = 3;
                            m_Sheet.Cells[0, nLogo1Col].HorizontalAlignment = logoAlign;
                            m_Sheet.Cells[0, nLogo1Col].CellType = set1; 
                            m_Sheet.Cells[0, nLogo1Col].Value = img1;

				            bLogoPrint = true;
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("Cannot find logo file: " + m_LogoFile, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }

                    if(SettingsDlg.GetReportLogo(root, "Logo2", out sLogo2File, out bNone2, out bLeft2, out bCenter2, out bRight2, out bBL2, out bBC2, out bBR2) &&
                        sLogo2File != "" && (bCenter2 | bRight2 | bLeft2))
                    {
                        if(SettingsDlg.CheckReplaceLogo(ref sLogo2File))
                        {
                            FarPoint.Win.Spread.CellType.ImageCellType set2 = new FarPoint.Win.Spread.CellType.ImageCellType();
		                    // The second logo is tiled rather than stretched and keeps the
		                    // column's alignment.
		                    set2.Style = FarPoint.Win.RenderStyle.Tile;
		                    set2.TransparencyColor = Color.Empty;
		                    set2.TransparencyTolerance = 0;

		                    Image img2 = Image.FromFile(sLogo2File);

                            if(bLeft2)
                                nLogo2Col = 0;
                            if(bRight2)
                                nLogo2Col = 4;
                            if(bCenter2)
                                nLogo2Col = 2;

                            m_Sheet.Cells[0, nLogo2Col].RowSpan = 3;
                            m_Sheet.Cells[0, nLogo2Col].CellType = set2;
                            m_Sheet.Cells[0, nLogo2Col].Value = img2;

				            bLogoPrint = true;
                        }
                        else
                            System.Windows.Forms.MessageBox.Show("Cannot find logo file: " + sLogo2File, "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                    }


                    // Text layout and background only apply when some part is configured or a logo
                    // was placed.
                    if(!bDefaultVisual || bLogoPrint)
                    {

                        // A centred logo takes column 2. Without a logo in column 4, parts 2 and 3
                        // move to columns 3 and 4, part 1 stays in column 1, and sub header 2
                        // moves to column 3. With a logo in column 4 as well, parts 1 and 2 move
                        // to columns 0 and 1 and part 3 stays in column 3. For example, logo 1
                        // centred with logo 2 on the right puts the header parts in columns 0, 1
                        // and 3.
                        if(nLogo1Col == 2 || nLogo2Col == 2)
                        {
                            if(nLogo1Col != 4 && nLogo2Col != 4)
                            {
					            m_ReportHeaderPart2Col = 3;
					            m_ReportHeaderPart3Col = 4;

					            m_ReportSubHeader1Part2Col = 3;
					            m_ReportSubHeader1Part3Col = 4;

					            m_ReportSubHeader2Part1Col = 3;
                            }
                            else
                            {
					            m_ReportHeaderPart2Col = 1;
					            m_ReportSubHeader1Part2Col = 1;

					            m_ReportHeaderPart1Col = 0;
					            m_ReportSubHeader1Part1Col = 0;

					            m_ReportSubHeader2Part1Col = 1;
                            }

                        }

					    // A cell-level type takes precedence over the row-level GradientCellType
					    // set below, so the word-wrapping text type is only applied when there is
					    // no gradient.
					    TextCellType ctTextCell = new TextCellType();
                        ctTextCell.WordWrap = true;

					    // These alignments are set on whole columns, so sub header cells in the
					    // same columns get them too: part 1 is right-aligned, part 2 centred and
					    // part 3 left-aligned.
					    m_Sheet.Rows[m_ReportHeaderPart1Row].VerticalAlignment = CellVerticalAlignment.Center;
					    m_Sheet.Rows[m_ReportSubHeader1Part1Row].VerticalAlignment = CellVerticalAlignment.Center;
					    m_Sheet.Rows[m_ReportSubHeader2Part1Row].VerticalAlignment = CellVerticalAlignment.Center;

					    m_Sheet.Columns[m_ReportHeaderPart1Col].HorizontalAlignment = CellHorizontalAlignment.Right;
					    m_Sheet.Columns[m_ReportHeaderPart2Col].HorizontalAlignment = CellHorizontalAlignment.Center;
					    m_Sheet.Columns[m_ReportHeaderPart3Col].HorizontalAlignment = CellHorizontalAlignment.Left;

					    if(!m_bGradient)
					    {
						    m_Sheet.Cells[m_ReportHeaderPart1Row, m_ReportHeaderPart1Col].CellType = ctTextCell;
						    m_Sheet.Cells[m_ReportHeaderPart2Row, m_ReportHeaderPart2Col].CellType = ctTextCell;
						    m_Sheet.Cells[m_ReportHeaderPart3Row, m_ReportHeaderPart3Col].CellType = ctTextCell;

						    m_Sheet.Cells[m_ReportSubHeader1Part1Row, m_ReportSubHeader1Part1Col].CellType = ctTextCell;
						    m_Sheet.Cells[m_ReportSubHeader1Part2Row, m_ReportSubHeader1Part2Col].CellType = ctTextCell;
						    m_Sheet.Cells[m_ReportSubHeader1Part3Row, m_ReportSubHeader1Part3Col].CellType = ctTextCell;

						    m_Sheet.Cells[m_ReportSubHeader2Part1Row, m_ReportSubHeader2Part1Col].CellType = ctTextCell;
					    }

					    // Spreads the control's current size evenly over the grid; GetHeight later
					    // fits the row heights to their content.
					    ResizeRowCol();
					    // A solid colour fills every row. Otherwise, when both gradient colours
					    // are set, the gradient is applied to all rows. Every case other than
					    // solid also sets a white back colour.
					    bool bMustHaveColor = false;
					    if(m_bSolid && !m_Color1.IsEmpty)
					    {
						    bMustHaveColor = true;
						    m_Sheet.Rows[0, m_Sheet.Rows.Count-1].BackColor = m_Color1;
					    }
					    if(!bMustHaveColor && m_bGradient && !m_Color1.IsEmpty && !m_Color2.IsEmpty)
					    {
						    GradientCellType gct = new GradientCellType();
						    gct.TopColor = m_Color1;
						    gct.BottomColor = m_Color2;

						    m_Sheet.Rows[0, m_Sheet.Rows.Count-1].CellType = gct;
					    }
					    if(!bMustHaveColor)
						    m_Sheet.Rows[0, m_Sheet.Rows.Count-1].BackColor = Color.White;


					    // The lines are filled from the bottom up, because the header styles below
					    // apply only when that line or a lower line has text. For example, with
					    // only sub header 2 filled, the header and sub header 1 cells still get
					    // their fonts and colours.
					    m_Sheet.Cells[m_ReportSubHeader2Part1Row, m_ReportSubHeader2Part1Col].Value = PartValue(m_ReportSubHeader2Part1);
					    if(m_Sheet.Cells[m_ReportSubHeader2Part1Row, m_ReportSubHeader2Part1Col].Value == null )
						    bFieldEmpty[2] = true;
					    else
					    {
						    bFieldEmpty[2] = false;
						    if(!m_ReportSubHeader2Color.IsEmpty)
						    {
							    m_Sheet.Cells[m_ReportSubHeader2Part1Row, m_ReportSubHeader2Part1Col].ForeColor = m_ReportSubHeader2Color;
						    }
						    if(m_ReportSubHeader2Font!=null)
							    m_Sheet.Cells[m_ReportSubHeader2Part1Row, m_ReportSubHeader2Part1Col].Font = m_ReportSubHeader2Font;
					    }
					    m_Sheet.Cells[m_ReportSubHeader1Part1Row, m_ReportSubHeader1Part1Col].Value = PartValue(m_ReportSubHeader1Part1);
					    m_Sheet.Cells[m_ReportSubHeader1Part2Row, m_ReportSubHeader1Part2Col].Value = PartValue(m_ReportSubHeader1Part2);
					    m_Sheet.Cells[m_ReportSubHeader1Part3Row, m_ReportSubHeader1Part3Col].Value = PartValue(m_ReportSubHeader1Part3);

					    if(m_Sheet.Cells[m_ReportSubHeader1Part1Row, m_ReportSubHeader1Part1Col].Value == null &&
						    m_Sheet.Cells[m_ReportSubHeader1Part2Row, m_ReportSubHeader1Part2Col].Value == null &&
						    m_Sheet.Cells[m_ReportSubHeader1Part3Row, m_ReportSubHeader1Part3Col].Value == null)
						    bFieldEmpty[1] = true;
					    else
						    bFieldEmpty[1] = false;
					    if(!bFieldEmpty[2] || !bFieldEmpty[1])
					    {
						    if(!m_ReportSubHeader1Color.IsEmpty)
						    {
							    m_Sheet.Cells[m_ReportSubHeader1Part1Row, m_ReportSubHeader1Part1Col].ForeColor = m_ReportSubHeader1Color;
							    m_Sheet.Cells[m_ReportSubHeader1Part2Row, m_ReportSubHeader1Part2Col].ForeColor = m_ReportSubHeader1Color;
							    m_Sheet.Cells[m_ReportSubHeader1Part3Row, m_ReportSubHeader1Part3Col].ForeColor = m_ReportSubHeader1Color;
						    }
						    if(m_ReportSubHeader1Font!=null)
						    {
							    m_Sheet.Cells[m_ReportSubHeader1Part1Row, m_ReportSubHeader1Part1Col].Font = m_ReportSubHeader1Font;
							    m_Sheet.Cells[m_ReportSubHeader1Part2Row, m_ReportSubHeader1Part2Col].Font = m_ReportSubHeader1Font;
							    m_Sheet.Cells[m_ReportSubHeader1Part3Row, m_ReportSubHeader1Part3Col].Font = m_ReportSubHeader1Font;
						    }
					    }

					    m_Sheet.Cells[m_ReportHeaderPart1Row, m_ReportHeaderPart1Col].Value = PartValue(m_ReportHeaderPart1);
					    m_Sheet.Cells[m_ReportHeaderPart2Row, m_ReportHeaderPart2Col].Value = PartValue(m_ReportHeaderPart2);
					    m_Sheet.Cells[m_ReportHeaderPart3Row, m_ReportHeaderPart3Col].Value = PartValue(m_ReportHeaderPart3);
					    if(m_Sheet.Cells[m_ReportHeaderPart1Row, m_ReportHeaderPart1Col].Value == null &&
						    m_Sheet.Cells[m_ReportHeaderPart2Row, m_ReportHeaderPart2Col].Value == null &&
						    m_Sheet.Cells[m_ReportHeaderPart3Row, m_ReportHeaderPart3Col].Value == null)
						    bFieldEmpty[0] = true;
					    else
						    bFieldEmpty[0] = false;
					    if(!bFieldEmpty[2] || !bFieldEmpty[1] || !bFieldEmpty[0])
					    {
						    if(!m_ReportHeaderColor.IsEmpty)
						    {
							    m_Sheet.Cells[m_ReportHeaderPart1Row, m_ReportHeaderPart1Col].ForeColor = m_ReportHeaderColor;
							    m_Sheet.Cells[m_ReportHeaderPart2Row, m_ReportHeaderPart2Col].ForeColor = m_ReportHeaderColor;
							    m_Sheet.Cells[m_ReportHeaderPart3Row, m_ReportHeaderPart3Col].ForeColor = m_ReportHeaderColor;
						    }
						    if(m_ReportHeaderFont!=null)
						    {
							    m_Sheet.Cells[m_ReportHeaderPart1Row, m_ReportHeaderPart1Col].Font = m_ReportHeaderFont;
							    m_Sheet.Cells[m_ReportHeaderPart2Row, m_ReportHeaderPart2Col].Font = m_ReportHeaderFont;
							    m_Sheet.Cells[m_ReportHeaderPart3Row, m_ReportHeaderPart3Col].Font = m_ReportHeaderFont;
						    }
					    }
					    
                        // A placed logo spans every row, so no row counts as empty. Otherwise the
                        // empty rows are counted from the bottom: an empty row 2 gives 1, an empty
                        // row 1 as well gives 2, and all three empty gives 3. For example, header
                        // text alone with no logo gives 2.
                        if(!bFieldEmpty[2] || bLogoPrint)
					    {
						    nEmptyRows = 0;
						    return true;
					    }
					    else
					    {
						    nEmptyRows = 1;
						    if(bFieldEmpty[1])
						    {
							    nEmptyRows = 2;
							    if(bFieldEmpty[0])
								    nEmptyRows = 3;
						    }
					    }
					    return true;
				    }

                }


			    // Reached when the settings describe no footer logo, or when there is nothing to
			    // show; the sheet stays cleared.
			    nEmptyRows = 3;
                return true;
            }
            catch(Exception e)
            {
                // On an exception the user sees the error text and nEmptyRows keeps its value of
                // 3.
                System.Windows.Forms.MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
            finally
            {
                fpReportHeader.EndInit();
                m_Sheet.EndInit();
                this.ResumeLayout(true);
            }
        }

		/// <summary>
		/// Collapses the last nRows rows, bottom first: nRows = 2 hides rows 2 and 1. The "Hide"
		/// tag makes GetHeight skip these rows, and the zero height makes CopyTo skip them.
		/// </summary>
		public void HideRows(int nRows)
		{
			int nRow = m_Sheet.Rows.Count;
			int nTotalHeight = 0;
			for(int i=0; i<nRows; ++i)
			{
				nTotalHeight += (int)m_Sheet.Rows[m_Sheet.Rows.Count-1-i].Height;
				m_Sheet.Rows[m_Sheet.Rows.Count-1-i].Height = 0;
				m_Sheet.Rows[m_Sheet.Rows.Count-1-i].Tag = "Hide";
			}
		}
		public int GetHeight(){
			return GetHeight(false);
		}
		/// <summary>
		/// Sets each visible row to its preferred content height plus 2 and returns the sum. When a
		/// logo spans rows from row 0 in column 0, 2 or 4, row 0 is capped at 50 so the stretched
		/// image does not grow it. The last visible row gets 5 more as padding. For example,
		/// preferred heights of 20 and 18 with row 2 hidden give 22 + 20 + 5 = 47. Hidden rows are
		/// neither counted nor treated as the last row.
		/// </summary>
		public int GetHeight(bool bPrint)
		{
			int nRows = m_Sheet.Rows.Count;
			int nTotalHeight = 0;
			float height;
			int nLastRow = -1;
			bool bOneRow = m_Sheet.Cells[0,0].RowSpan>1 || m_Sheet.Cells[0,2].RowSpan>1 || m_Sheet.Cells[0,4].RowSpan>1;
			for(int nRow=0; nRow<nRows; ++nRow)
			{
				if(m_Sheet.Rows[nRow].Tag==null || m_Sheet.Rows[nRow].Tag.ToString()!="Hide")
				{
					height = m_Sheet.Rows[nRow].GetPreferredHeight();
					if(nRow==0 && bOneRow)
						m_Sheet.Rows[nRow].Height = Math.Min(50, height+2);
					else
						m_Sheet.Rows[nRow].Height = height+2;
				}
				else
					continue;
			
				nTotalHeight += (int)m_Sheet.Rows[nRow].Height;
				nLastRow = nRow;
			}
			if(nLastRow != -1)
			{
				m_Sheet.Rows[nLastRow].Height += 5;
				nTotalHeight += 5;
			}
			return nTotalHeight;
		}
		
		/// <summary>
		/// Uses BordersTable's default print settings, always prints the column header and turns
		/// off UseMax, then applies the result to sheet 0.
		/// </summary>
		public void InitPrint()
		{
			PrintInfo printInfo = BordersTable.GetDefaultPrintInfo(1);
			printInfo.ShowColumnHeader = PrintHeader.Always;
			printInfo.UseMax = false;
			fpReportHeader.SetPrintInfo(printInfo,0);
		}
		public void InitPrint(PrintInfo pi)
		{
			pi.ShowColumnHeader = PrintHeader.Always;
			pi.UseMax = false;
			fpReportHeader.SetPrintInfo(pi,0);
		}
		/// <summary>
		/// Finds the range of columns worth copying or drawing. Scanning from the left, it stops at
		/// the first column that has non-empty text in any row or whose row 0 cell spans rows,
		/// which marks a logo. It then scans from the right in the same way, without passing the
		/// start. For example, a logo in column 0, text in columns 1 and 3 and nothing in column 4
		/// give a range of 0 to 3.
		/// </summary>
		public void GetStartEndCol(out int nColStart, out int nColEnd)
		{
			nColStart = nColEnd = 0;
			int nCol;
			int nRow;
			bool bFound = false;
			for(nCol=0; nCol<m_Sheet.ColumnCount; ++nCol)
			{
				if(m_Sheet.Cells[0,nCol].RowSpan > 1) break;

				for(nRow=0; nRow<m_Sheet.RowCount && !bFound; ++nRow)
					if(m_Sheet.Cells[nRow,nCol].Value != null && m_Sheet.Cells[nRow,nCol].Value.ToString()!="")
						bFound = true;
				if(bFound) break;
			}
			nColStart = nCol;

			bFound = false;
			for(nCol=m_Sheet.ColumnCount-1; nCol>nColStart; --nCol)
			{
				if(m_Sheet.Cells[0,nCol].RowSpan > 1) break;

				for(nRow=0; nRow<m_Sheet.RowCount && !bFound; ++nRow)
					if(m_Sheet.Cells[nRow,nCol].Value != null && m_Sheet.Cells[nRow,nCol].Value.ToString()!="")
						bFound = true;
				if(bFound) break;
			}
			nColEnd = Math.Max(nCol, nColStart);
		}
		/// <summary>
		/// Copies the visible header rows into sv at nDestRow and nDestCol. It returns false,
		/// changing nothing, when the column range does not fit in the remaining destination
		/// columns. The columns are temporarily resized to the page width minus the width of sv's
		/// column 0, and restored at the end. nHeaderRows counts the rows with non-zero height, and
		/// that many rows are inserted into sv.
		/// </summary>
		public bool CopyTo(FarPoint.Win.Spread.SheetView sv, int nDestRow, int nDestCol, int nPageWidth, out int nHeaderRows)
		{
			int nColStart, nColEnd;
			GetStartEndCol(out nColStart, out nColEnd);
			nHeaderRows = 0;
			int nCol = 0; 
			if(nColEnd-nColStart+1 > (sv.ColumnCount-nDestCol))
				return false;
			int nRow, j;

			int nWidth = this.Width;
			ResizeCol(nPageWidth - (int)sv.Columns[0].Width);
			
			for(nRow=0; nRow<m_Sheet.RowCount; ++nRow)
			{
				if(m_Sheet.Rows[nRow].Height != 0)
					nHeaderRows++;
			}
			
			sv.AddRows(nDestRow, nHeaderRows);

            for(int nr = nDestRow; nr < nDestRow + nHeaderRows; ++nr)
                sv.Rows[nr].BackColor = m_Sheet.Rows[0, m_Sheet.Rows.Count - 1].BackColor;

			// First pass: copies the row spans of the logo cells, so the merged shape exists
			// before any values are written.
			int nDestRow1 = 0;
			for(nRow = 0; nRow < m_Sheet.RowCount; ++nRow)
			{
				if(m_Sheet.Rows[nRow].Height != 0)
				{
					sv.Rows[nDestRow + nDestRow1].Height = sv.Rows[nRow].Height;
					for(j=nColStart; j<=nColEnd; ++j)
					{
						if(m_Sheet.Cells[nRow,j].RowSpan > 1)
							sv.Cells[nDestRow+nDestRow1, nDestCol+j-nColStart].RowSpan = m_Sheet.Cells[nRow,j].RowSpan;
					}
					
					nDestRow1++;
				}
			}

			// Second pass: copies the cell type, value and alignments. When the destination column
			// is narrower than the source column and the remaining columns still fit, the cell
			// spans two destination columns. For example, with nDestCol 0, nCol 0, j 0 and nColEnd
			// 3, the test is 0 + 0 + 1 + 3 = 4 < 5, so the cell spans. nCol then advances by the
			// span of the cell it now indexes.
			nDestRow1 = 0;
			for(nRow = 0; nRow < m_Sheet.RowCount; ++nRow)
			{
				if(m_Sheet.Rows[nRow].Height != 0)
				{
					nCol = 0;
					for(j=nColStart; j<=nColEnd; ++j)
					{
						sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].CellType = m_Sheet.Cells[nRow,j].CellType;
						sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].Value = m_Sheet.Cells[nRow,j].Value;
						sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].HorizontalAlignment = m_Sheet.Cells[nRow,j].HorizontalAlignment;
						sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].VerticalAlignment = m_Sheet.Cells[nRow,j].VerticalAlignment;

						if(sv.Columns[nDestCol+nCol].Width < m_Sheet.Columns[j].Width)
							if(nDestCol + nCol + 1 + nColEnd - j < sv.ColumnCount)
							{
								sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].ColumnSpan = 2;
								nCol++;
							}
						nCol += sv.Cells[nDestRow+nDestRow1, nDestCol+nCol].ColumnSpan;
					}
					sv.Rows[nDestRow+nDestRow1].Height = m_Sheet.Rows[nRow].Height;
					
					nDestRow1++;
				}
			}

			// Restores the column widths from the control width saved before the resize.
			ResizeCol(nWidth);

			return true;
		}                
        /// <summary>
        /// With three rows of 34, a restored header is 102 pixels high.
        /// </summary>
        private static int[] m_DefaultRowsHeight = new int[]{34,34,34};
		/// <summary>
		/// Undoes HideRows and GetHeight: every row gets its default height, the "Hide" tags are
		/// cleared and the control height becomes the sum, 102.
		/// </summary>
		public void RestoreDefaultHeight()
		{
			m_Sheet.Rows[2].Height = m_DefaultRowsHeight[2]; m_Sheet.Rows[1].Height = m_DefaultRowsHeight[1]; m_Sheet.Rows[0].Height = m_DefaultRowsHeight[0];
			m_Sheet.Rows[2].Tag = null; m_Sheet.Rows[1].Tag = null; m_Sheet.Rows[0].Tag = null;
			this.Height = m_DefaultRowsHeight[0]+m_DefaultRowsHeight[1]+m_DefaultRowsHeight[2];
		}
		/// <summary>
		/// Keeps a 10-pixel margin: a page width of 1010 gives a width of 1000, or 200 per column.
		/// The height is then fitted with GetHeight and returned.
		/// </summary>
		public int InitPrintSize(int pageWidth){
			int width = pageWidth-10;
			ResizeCol(width);
			this.Width = width;
			this.Height = GetHeight(true);

			return this.Height;
		}
		public void EndPrint(){
		}
		/// <summary>
		/// Draws sheet 0, page 1, into rect using the sheet's current PrintInfo, as set by
		/// InitPrint or GetBitmap.
		/// </summary>
		public void PrintTo(Graphics graphics, Rectangle rect){
			fpReportHeader.OwnerPrintDraw(graphics, rect,0,1);
		}

		/// <summary>
		/// Old part names are first mapped to their new names. The match is exact and
		/// case-sensitive, and -1 means no match, which makes PartValue return null.
		/// </summary>
		private int GetTag(string sPartName)
		{
			sPartName = SettingsDlg.ReplaceOldPartOnNew(sPartName);
			for(int i=0; i<Tags.Length; ++i)
				if(Tags[i] == sPartName)
					return i;
			return -1;
		}
		/// <summary>
		/// True when any of the seven part slots selects "Client Name".
		/// </summary>
		private bool IsPortfolioNameInHearder()
		{
			if(GetTag(m_ReportHeaderPart1)==ClientNameTag)
				return true;
			if(GetTag(m_ReportHeaderPart2)==ClientNameTag)
				return true;
			if(GetTag(m_ReportHeaderPart3)==ClientNameTag)
				return true;

			if(GetTag(m_ReportSubHeader1Part1)==ClientNameTag)
				return true;
			if(GetTag(m_ReportSubHeader1Part2)==ClientNameTag)
				return true;
			if(GetTag(m_ReportSubHeader1Part3)==ClientNameTag)
				return true;

			if(GetTag(m_ReportSubHeader2Part1)==ClientNameTag)
				return true;
			
			return false;
		}
		/// <summary>
		/// Returns the uppercased value for a part name, or null for an empty name, an unknown tag,
		/// a missing or "none" benchmark, or a blank value. For example, "Client Name" with a
		/// portfolio named Growth Fund gives "GROWTH FUND". A null result is what Init tests to
		/// decide that a line is empty.
		/// </summary>
		private string PartValue(string sPartName)
		{
			if(sPartName==null || sPartName=="")
				return null;
			int nTag = GetTag(sPartName);
			string sValue;
			switch(nTag)
			{
				case ManagerNameTag: //"Manager Name": 
					sValue = m_ManagerName;
					break;
				case ClientNameTag: //"Client Name": 
					sValue = m_ClientName;
					break;
				case AccountsTag: //"Account(s)": 
					// For an index portfolio, the accounts value is blanked, and so becomes null,
					// when the client name already appears somewhere in the header.
					if(!m_Portfolio.IsIndex())
						sValue = m_Accounts;
					else
					{
						if(IsPortfolioNameInHearder())
							sValue = "";
						else
							sValue = m_Accounts;
					}
					break;
				case ReportTitleTag: //"Report Title": 
					sValue = m_ReportTitle;
					break;
				case ReportNameTag: //"Report Name": 
					sValue = m_ReportName;
					break;
				case CompanyNameTag: //"Company Name": 
					sValue = m_CompanyName;
					break;
				case BenchmarkTag: //"Benchmark": 
					if(m_Benchmark!=null)
					{
						sValue = m_Benchmark.PortfolioCode;
						// The benchmark code is compared to "none" without regard to case, and
						// that value gives no cell text.
						if(sValue.ToLower() == "none")
							return null;
					}
					else
						return null;
					break;
				case DateofHoldingsTag: //"Date of Holdings": 
                    // One-day snapshot model portfolios show SnapShotReport.RunDate instead of the
                    // portfolio's own snapshot date.
                    if(m_Portfolio.IsModel() && m_Portfolio is PortfolioDataOneDaySS)
                        sValue = SnapShotReport.RunDate.ToString("d");
                    else
					    sValue = m_SSDate;
					break;
				case CustomHeader1Tag: //"Custom Header 1": 
					sValue = m_ReportCustomHeader1;
					break;
				case CustomHeader2Tag: //"Custom Header 2": 
					sValue = m_ReportCustomHeader2;
					break;
				case TodayDateTag: //"Today’s Date"	      	
					DateTime dt = DateTime.Now;
					sValue = dt.ToString("d");
					break;
				case AccountDescriptionTag: //"Account Description": 
					sValue = m_PortDescr;
					break;
				case ReportDateTag: //"Report Date":
                    // Only one-day snapshot portfolios get a report date. When today is the run
                    // date, the date shown is the previous weekday, so a run on a Monday shows
                    // Friday. Otherwise the run date's month and year are shown. Other portfolio
                    // types get an empty string, which becomes null.
                    if((m_Portfolio is PortfolioDataOneDaySS))
                    {
                        dt = DateTime.Now;
                        if(dt.Date == SnapShotReport.RunDate)
                        {
				            dt=dt.Date.AddDays(-1);
                            while(dt.DayOfWeek == DayOfWeek.Saturday || dt.DayOfWeek == DayOfWeek.Sunday)
                                dt = dt.AddDays(-1);
                            sValue = dt.ToString("d");
                        }
                        else
                            sValue = SnapShotReport.RunDate.ToString("MMM yyyy");
                    }
                    else
                        sValue="";
					break;
				default:
					return null;
			}
			if(sValue.Trim() == "")
				return null;
			return sValue.ToUpper();
		}
		
		/// <summary>
		/// Renders the header to a new bitmap that the caller then owns. A negative nPageWidth uses
		/// the control's own size with no zoom. Otherwise the bitmap is nPageWidth wide and zoomed
		/// by page width over control width, but never below 0.8: a page of 800 on a control of
		/// 1117 gives 0.716, so 0.8 is used. Only the columns from GetStartEndCol are drawn. The
		/// sheet's PrintInfo is replaced in the process.
		/// </summary>
		public Bitmap GetBitmap(int nPageWidth)
		{
			try
			{
				int nColStart, nColEnd;
				float nZoomFactor=-1;
                nColStart = nColEnd = 0;
				Rectangle rectSpreadHeader;

				if(nPageWidth < 0)
				{
					rectSpreadHeader = new Rectangle(0, 0, this.Width, this.Height);
				}
				else
				{
                    rectSpreadHeader = new Rectangle(0, 0, nPageWidth, this.Height);
					if(this.Width!=0)
						nZoomFactor = (float)nPageWidth/this.Width;
				}
			
				GetStartEndCol(out nColStart, out nColEnd);

				Bitmap bmp = new Bitmap(rectSpreadHeader.Width, this.Height);
				Graphics g = Graphics.FromImage(bmp);
				g.InterpolationMode = InterpolationMode.HighQualityBicubic;
				g.TextRenderingHint = System.Drawing.Text.TextRenderingHint.AntiAlias;
				g.PixelOffsetMode = PixelOffsetMode.HighQuality;
				
				FarPoint.Win.Spread.PrintInfo pi = new PrintInfo();
				pi.UseMax = true;
				pi.ShowBorder = false;
    			pi.ShowGrid = false;
				pi.PrintType = PrintType.CurrentPage;
				pi.RowStart = 0;
				pi.RowEnd = m_Sheet.RowCount-1;
				pi.ColStart = nColStart; pi.ColEnd = nColEnd;
				if(nZoomFactor > 0)
					pi.ZoomFactor = Math.Max(0.8f, nZoomFactor);
				m_Sheet.PrintInfo = pi;
				fpReportHeader.OwnerPrintDraw(g, rectSpreadHeader, 0,1);
				g.Dispose();

				return bmp;
			}
			catch(Exception e){
                // On an error the user sees a message and the method returns null.
                System.Windows.Forms.MessageBox.Show("GetBitmap Header Error: "+CommonFunctions.ErrorDescription(e), "Run Report", MessageBoxButtons.OK, MessageBoxIcon.Information, MessageBoxDefaultButton.Button1);
			}
			return null;;
		}

		#region Component Designer generated code
		/// <summary> 
		/// Required designer variable.
		/// </summary>

        private FarPoint.Win.Spread.FpSpread fpReportHeader;
        private FarPoint.Win.Spread.SheetView fpReportHeader_Sheet1;

		private System.ComponentModel.Container components = null;

		/// <summary>
		/// When disposing, this releases the designer container, and base.Dispose releases the
		/// child controls, including the spread.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}


        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
            this.fpReportHeader = new FarPoint.Win.Spread.FpSpread();
            this.fpReportHeader_Sheet1 = new FarPoint.Win.Spread.SheetView();

            ((System.ComponentModel.ISupportInitialize)(this.fpReportHeader)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportHeader_Sheet1)).BeginInit();
            this.SuspendLayout();
            // 
            // fpReportHeader
            // 
            this.fpReportHeader.AccessibleDescription = "";
            this.fpReportHeader.BackColor = System.Drawing.Color.White;
	        this.fpReportHeader.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpReportHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.fpReportHeader.Font = new System.Drawing.Font("Calibri", 10F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            
            this.fpReportHeader.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportHeader.Location = new System.Drawing.Point(0, 0);
            
	        this.fpReportHeader.MoveActiveOnFocus = false;
            this.fpReportHeader.Name = "fpReportHeader";
	        this.fpReportHeader.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {this.fpReportHeader_Sheet1});

            this.fpReportHeader.Size = new System.Drawing.Size(1117, 111);
            this.fpReportHeader.TabIndex = 0;
            this.fpReportHeader.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.Never;
            this.fpReportHeader.FocusRenderer = null;
            // 
            // fpReportHeader_Sheet1
            // 
            this.fpReportHeader_Sheet1.Reset();
            this.fpReportHeader_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpReportHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;

		    this.fpReportHeader_Sheet1.ColumnCount = 5;
		    this.fpReportHeader_Sheet1.RowCount = 3;
		    this.fpReportHeader_Sheet1.ColumnHeader.Visible = false;
		    this.fpReportHeader_Sheet1.GrayAreaBackColor = Color.White;
		    this.fpReportHeader_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None);
            noPrinterPrintInfo1.Bounds = new Rectangle(0, 0, 816, 1056);
            noPrinterPrintInfo1.HardMarginX = 0;
            noPrinterPrintInfo1.HardMarginY = 0;
            noPrinterPrintInfo1.SupportColor = true;
            this.fpReportHeader_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
            this.fpReportHeader_Sheet1.PrintInfo.Orientation = FarPoint.Win.Spread.PrintOrientation.Landscape;
		    this.fpReportHeader_Sheet1.RowHeader.Columns.Default.Resizable = false;
		    this.fpReportHeader_Sheet1.RowHeader.Visible = false;
		    this.fpReportHeader_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.None );
	        this.fpReportHeader_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;
            // 
            // ReportHeader
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.BackColor = System.Drawing.Color.White;
            this.Controls.Add(this.fpReportHeader);
            this.Name = "ReportHeader";
            this.Size = new System.Drawing.Size(1117, 111);
            ((System.ComponentModel.ISupportInitialize)(this.fpReportHeader)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpReportHeader_Sheet1)).EndInit();
            this.ResumeLayout(false);
        }
        #endregion

        #endregion
	}
}
