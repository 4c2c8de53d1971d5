/*
 * A borderless popup form shows statistics for one chart series beside a point on the chart. Init
 * must run before the form is shown. It fills the title and the statistics list, shrinks the
 * layout when the constituents link or a second title line is not needed, and chooses a pin
 * direction and screen position. The Load handler then sets the height from baseHeight and clips
 * the form to a polygon with a small arrow on the side named by direction. The timer closes the
 * form on a tick, mouse-enter handlers disable it and leave handlers re-enable it, so the popup
 * stays open only while hovered.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Data;
using System.Windows.Forms;
using System.Drawing.Drawing2D;
using Steema.TeeChart.Tools;
using Steema.TeeChart.Styles;
using DorteRo.commonManagement;
using DorteRo.commonGUI;
using Point = System.Drawing.Point;

namespace DorteRo.commonGUI
{
	public class SeriesToolTip : System.Windows.Forms.Form
	{
		/// <summary>
		/// Set only when the constituents link is clicked, just before closing, so the caller can
		/// read it after the form closes.
		/// </summary>
		public bool showMore;
		/// <summary>
		/// Chart and Series must be assigned before its Statistics text is read in Init.
		/// </summary>
		SeriesStats seriesStats = new SeriesStats();
		ContextBase contextInternal;
		/// <summary>
		/// These four codes are stored only for aggregate series and stay null otherwise.
		/// </summary>
		private string dorveraCode;
		private string dorveraSectorIndex;
		private string dorveraMindIndex;
		private string dorveraXIndIndex;
		private System.ComponentModel.IContainer components;
		public System.Windows.Forms.Timer splashTimer;
		private Panel panelPad;
		private GroupBox groupBox1;
		private GroupBox groupBox2;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxTitle;
		private ListBox listBoxInfo;
		private LinkLabel linkLabelConstituents;
		/// <summary>
		/// Starts equal to the designer height of panelPad. Init reduces it, the vertical fit check
		/// uses it, and Load applies it as the form height.
		/// </summary>
		private int baseHeight = 197;
		/// <summary>
		/// Side of the popup that carries the arrow. Init overwrites it and Load reads it to build
		/// the window shape.
		/// </summary>
		public PinDirection direction = PinDirection.pdRight;

		/// <summary>
		/// The group boxes share the list box mouse handlers, so hovering anywhere inside the frame
		/// also pauses the auto-close timer.
		/// </summary>
		public SeriesToolTip()
		{
			InitializeComponent();

			this.groupBox1.MouseEnter += new EventHandler(listBoxInfo_MouseEnter);
			this.groupBox1.MouseLeave += new EventHandler(listBoxInfo_MouseLeave);
			this.groupBox2.MouseEnter += new EventHandler(listBoxInfo_MouseEnter);
			this.groupBox2.MouseLeave += new EventHandler(listBoxInfo_MouseLeave);
		}

		public void Init(Steema.TeeChart.TChart chart, Steema.TeeChart.Styles.Series series, 
			bool itIsAgregate, bool itIsPerformance, ContextBase context, System.Drawing.Point location, 
			string agrCode, string agrSectorIndex, string agrMindIndex, string aggrXIndIndex, 
			DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency, 
			System.Data.DataRow[] reqPandDDate, System.Data.DataRow[] reqPandDValue,
			System.Data.DataRow[] reqPDate, System.Data.DataRow[] reqPValue)
		{
			textBoxTitle.Text = series.Title;
			textBoxTitle.TextAlign = HorizontalAlignment.Center;

			textBoxTitle.TextAlign = HorizontalAlignment.Center;
			
			// Hide constituents If this series is not aggregate
			//
			if(!itIsAgregate) 
			{
				// The link height is taken from groupBox1, baseHeight and panelPad together, so
				// the form height set in Load still matches the visible frame.
				this.linkLabelConstituents.Visible = false;

				this.groupBox1.Height -= this.linkLabelConstituents.Height;
				this.baseHeight -= linkLabelConstituents.Height;
				this.panelPad.Height -= linkLabelConstituents.Height;
			}
			else
			{
				dorveraCode = agrCode;
				dorveraSectorIndex = agrSectorIndex;
				dorveraMindIndex = agrMindIndex;
				dorveraXIndIndex = aggrXIndIndex;
			}

			// if description length is less then textbox width then shrink the 
			//
			if(textBoxTitle.PreferredSize.Width + 6 < textBoxTitle.Width)
			{
				// The title fits on one line (preferred width plus a 6-pixel margin is less than
				// the box width), so one 13-pixel line of the two-line title box is dropped. With
				// a 13-pixel link on a non-aggregate series, baseHeight becomes 197 - 13 - 13 =
				// 171.
				groupBox2.Top -= 13;
				baseHeight -= 13;
				panelPad.Height -= 13;
				groupBox1.Height -= 13;
				linkLabelConstituents.Top -= 13;
			}

			contextInternal = context.Clone();
			
			// Statistics depends on these two assignments and is read in the next call.
			seriesStats.Chart = series.Chart;
			seriesStats.Series = series;

			// Fill listBox with info
			//
			FillStatisticsInfoToList(itIsPerformance, context, listBoxInfo, 
				series, seriesStats.Statistics, frequency,
				reqPandDDate, reqPandDValue, reqPDate, reqPValue);
			
			// Calculate point location and Show form which shows info
			//
			Point pointLocation = chart.PointToScreen(location);

			// Adjust the location of tooltip.
			//
			Rectangle workingArea = System.Windows.Forms.Screen.GetWorkingArea(this);

			// pdRight puts the arrow on the popup's right edge, which places the popup to the left
			// of the point.
			PinDirection tmpDirection = PinDirection.pdRight;

			// If 250 pixels fit to the right of the point, the popup goes right instead, with its
			// arrow on the left.
			if(pointLocation.X + 250 < workingArea.Width)
			{
				tmpDirection = PinDirection.pdLeft;
			}

			switch(tmpDirection)
			{
				case PinDirection.pdLeft:
				{
					// When the popup plus 20 pixels would run past the working-area bottom, the
					// bottom variant is used and the popup grows upward. Example: baseHeight 197,
					// Y 900, height 1000 gives 1117 > 1000, so Y = 900 - 177 = 723.
					if(pointLocation.Y + baseHeight + 20 > workingArea.Height)
					{
						tmpDirection = PinDirection.pdBottomLeft;
						pointLocation.Y -= (baseHeight - 20);
						pointLocation.X -= 16;
					}
					else
					{
						pointLocation.Y -=  20;
						pointLocation.X -=  16;
					}

					break;
				}
				case PinDirection.pdRight:
				{
					if(pointLocation.Y + baseHeight + 20 > workingArea.Height)
					{
						tmpDirection = PinDirection.pdBottomRight;
						pointLocation.Y -= (baseHeight - 20);
						// The panel is 150 wide, so shifting left by 150 brings the right edge and
						// its arrow next to the point.
						pointLocation.X -= 150;
					}
					else
					{
						pointLocation.Y -=  20;
						pointLocation.X -= 150;
					}

					break;
				}
			}

			direction = tmpDirection;

			// StartPosition is Manual, so this location is used as given.
			this.Location = pointLocation;
		}

		private void FillStatisticsInfoToList(bool itIsPerformance, ContextBase context, 
			ListBox listBoxInfo, Series series, string stat, DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency,
			System.Data.DataRow[] reqPandDDate, System.Data.DataRow[] reqPandDValue,
			System.Data.DataRow[] reqPDate, System.Data.DataRow[] reqPValue)
		{
			// remember that series is chart data bar
			//
			bool isPercent = series.GetVertAxis.Labels.ValueFormat.IndexOf("%") != -1 ? true : false;
			// The list is cleared before the empty check, so the designer sample rows never
			// remain.
			listBoxInfo.Items.Clear();
			
			bool isAxisInverted = series.GetVertAxis.Inverted;

			if(series.XValues.Count == 0)
				return;

			// CRLF is normalised to CR before splitting, so each statistics line becomes one
			// element.
			string[] statValues = stat.Replace("\r\n", "\r").Split('\r');
			string retStr = null;

			if(isAxisInverted)
			{
				retStr = string.Copy(statValues[1]);
				statValues[1] = string.Copy(statValues[2]);
				statValues[2] = string.Copy(retStr);
			}

			double maxY = 0;
			double minY = 0;

			// Fill ListBoxInfo with statistic
			//
			for(int i = 0; i < statValues.Length; i++)
			{
				// check of highest value
				//
				if(statValues[i].IndexOf("Maximum value:") != (-1))
				{
					if(!isAxisInverted)
					{
						// The value comes from the series itself, not from the statistics text.
						// The text line only decides where the row goes.
						maxY = series.MaxYValue();
						retStr = string.Format("HI     {0}", maxY.ToString(series.GetVertAxis.Labels.ValueFormat));
					}
					else
					{
						maxY = series.MaxYValue();
						retStr = string.Format("LO   {0}", maxY.ToString(series.GetVertAxis.Labels.ValueFormat));
					}

					listBoxInfo.Items.Add(retStr);
				}
					// check of lowest value
					//
				else if(statValues[i].IndexOf("Minimum value:") != (-1))
				{
					if(!isAxisInverted)
					{
						minY = series.MinYValue();
						retStr = string.Format("LO   {0}", minY.ToString(series.GetVertAxis.Labels.ValueFormat));
					}
					else
					{
						minY = series.MinYValue();
						retStr = string.Format("HI     {0}", minY.ToString(series.GetVertAxis.Labels.ValueFormat));
					}
				
					listBoxInfo.Items.Add(retStr);
				}
					// check of Median value
					//
				else if(statValues[i].IndexOf("Median:") != (-1))
				{
					// The median line must hold a tab followed by a number. Otherwise indexing or
					// double.Parse throws.
					string[] medianValue = statValues[i].Split('\t');

					retStr = string.Format("ME   {0}", double.Parse(medianValue[1].Trim()).ToString(series.GetVertAxis.Labels.ValueFormat));
					listBoxInfo.Items.Add(retStr);
				}
			}
			
			// Add Current value to listBox
			//
			listBoxInfo.Items.Add( "CU   " + series.YValues.Last.ToString(series.GetVertAxis.Labels.ValueFormat));
			
			// calc cumulative and annualized Return if data exists
			//
			if(itIsPerformance && reqPandDDate != null && reqPDate != null 
				&& reqPandDDate.Length == reqPDate.Length && reqPDate.Length > 0)
			{
				// Returns are computed only for performance series whose two date arrays are
				// present, equal in length and non-empty. Both rates come back as fractions.
				// Example: 0.1234 becomes 12.34 and shows as "CR   12.3%".
				double cumRate = CommonFunctions.CalculateCumulativeReturn(reqPandDDate, 
					reqPandDValue, reqPDate, reqPValue, false);

				double anlRate = CommonFunctions.CalculateAnnualizedRate(reqPandDDate, 
					reqPandDValue, frequency, context.HistoryPeriod, cumRate) * 100;

				cumRate = cumRate * 100;

				string cumStr = cumRate.ToString("#0.0");
				string anlStr = anlRate.ToString("#0.0");

				listBoxInfo.Items.Add("CR   " + cumStr + "%");
				listBoxInfo.Items.Add("AR   " + anlStr + "%");
			}
			else
			{
				// A single blank row keeps a gap before the dates when no return rows are shown.
				listBoxInfo.Items.Add(" ");
			}

			// Add Start and End dates to ListBox
			//
			if(series.XValues.Count > 0)
			{
				// X values are chart date numbers. They go through a date string and back to
				// DateTime to be printed as month-day-year.
				listBoxInfo.Items.Add(Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(series.XValues.First)).ToString("MM-dd-yyyy"));
				listBoxInfo.Items.Add(Convert.ToDateTime(Steema.TeeChart.Utils.DateTimeToStr(series.XValues.Last)).ToString("MM-dd-yyyy"));
			}
		}

		/// <summary>
		/// The form is clipped to a 150-wide body plus a 10-pixel arrow. Top variants draw the
		/// arrow between y 10 and 30, bottom variants between Height-30 and Height-10. Left
		/// variants shift the panel 10 pixels right to make room for the arrow.
		/// </summary>
		private void SeriesToolTip_Load(object sender, EventArgs e)
		{
			this.Height = baseHeight;
			int w = 150;
			panelPad.Top = 0; panelPad.Width = w;
			GraphicsPath graphPath = new GraphicsPath();

			switch(this.direction)
			{
				case PinDirection.pdRight:
				{
					panelPad.Left = 0;

					Point[] PathPoints = new System.Drawing.Point[7]{
																		new Point(0, 0), 
																		new Point(w, 0),
																		new Point(w, 10),
																		new Point(w + 10, 10),
																		new Point(w, 30),
																		new Point(w, this.Height),
																		new Point(0, this.Height)
																	};

					graphPath.AddPolygon(PathPoints);
				
					break;
				}

				case PinDirection.pdLeft:
				{
					panelPad.Left = 10;

					Point[] PathPoints = new System.Drawing.Point[7]{
																		new Point(10, 0), 
																		new Point(w + 10, 0),
																		new Point(w + 10, this.Height),
																		new Point(10, this.Height),
																		new Point(10, 30),
																		new Point(0, 10),
																		new Point(10, 10)
																	};

					graphPath.AddPolygon(PathPoints);

					break;
				}

				case PinDirection.pdBottomRight:
				{
					panelPad.Left = 0;

					Point[] PathPoints = new System.Drawing.Point[7]{
																		new Point(0, 0), 
																		new Point(w, 0),
																		new Point(w, this.Height - 30),
																		new Point(w + 10, this.Height - 10),
																		new Point(w, this.Height - 10),
																		new Point(w, this.Height),
																		new Point(0, this.Height)
																	};

					graphPath.AddPolygon(PathPoints);
					break;
				}

				case PinDirection.pdBottomLeft:
				{
					panelPad.Left = 10;

					Point[] PathPoints = new System.Drawing.Point[7]{
																		new Point(10, 0), 
																		new Point(w + 10, 0),
																		new Point(w + 10, this.Height),
																		new Point(10, this.Height),
																		new Point(10, this.Height - 10),
																		new Point(0, this.Height - 10),
																		new Point(10, this.Height - 30)
																	};

					graphPath.AddPolygon(PathPoints);
					break;
				}
			}
			
			// Only the polygon stays visible and clickable, although the client area is 260 wide.
			this.Region = new Region(graphPath);

			// Focus moves into the popup so it can receive key input such as Escape.
			this.listBoxInfo.Select();
		}

		private void splashTimer_Tick(object sender, EventArgs e)
		{
			// The timer starts enabled, so the popup closes after one interval unless the mouse
			// has paused the timer.
			base.Close();
		}

		private void SeriesToolTip_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				base.Close();
			}
		}

		private void SeriesToolTip_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void SeriesToolTip_MouseLeave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void label_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}
		
		private void labelXInd_Click(object sender, EventArgs e)
		{
		}

		private void panelPad_MouseLeave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void panelPad_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void textBoxTitle_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void listBoxInfo_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void listBoxInfo_MouseLeave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void textBoxTitle_MouseLeave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void linkLabelConstituents_MouseEnter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void linkLabelConstituents_MouseLeave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		/// <summary>
		/// Enter and Leave are focus events, not mouse events, but they toggle the timer the same
		/// way.
		/// </summary>
		private void groupBox2_Enter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void groupBox2_Leave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void groupBox1_Leave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void groupBox1_Enter(object sender, EventArgs e)
		{
			splashTimer.Enabled = false;
		}

		private void panelPad_Leave(object sender, EventArgs e)
		{
			splashTimer.Enabled = true;
		}

		private void SeriesToolTip_Shown(object sender, EventArgs e)
		{
			this.listBoxInfo.Select();
		}

		private void linkLabelConstituents_LinkClicked(object sender, LinkLabelLinkClickedEventArgs e)
		{
			showMore = true;

			Close();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// components owns the timer, so disposing it also stops and releases the timer.
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		#region Windows Form Designer generated code
		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splashTimer = new System.Windows.Forms.Timer(this.components);
			this.panelPad = new System.Windows.Forms.Panel();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.groupBox2 = new System.Windows.Forms.GroupBox();
			this.listBoxInfo = new System.Windows.Forms.ListBox();
			this.linkLabelConstituents = new System.Windows.Forms.LinkLabel();
			this.textBoxTitle = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.panelPad.SuspendLayout();
			this.groupBox1.SuspendLayout();
			this.groupBox2.SuspendLayout();
			this.SuspendLayout();
			// 
			// splashTimer
			// 
			this.splashTimer.Enabled = true;
			this.splashTimer.Interval = 250;
			this.splashTimer.Tick += new System.EventHandler(this.splashTimer_Tick);
			// 
			// panelPad
			// 
			this.panelPad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(239)), ((System.Byte)(200)));
			this.panelPad.Controls.Add(this.groupBox1);
			this.panelPad.Location = new System.Drawing.Point(15, 16);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(150, 197);
			this.panelPad.TabIndex = 0;
			this.panelPad.MouseLeave += new System.EventHandler(this.panelPad_MouseLeave);
			this.panelPad.Leave += new System.EventHandler(this.panelPad_Leave);
			this.panelPad.MouseEnter += new System.EventHandler(this.panelPad_MouseEnter);
			// 
			// groupBox1
			// 
			this.groupBox1.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(239)), ((System.Byte)(200)));
			this.groupBox1.Controls.Add(this.groupBox2);
			this.groupBox1.Controls.Add(this.linkLabelConstituents);
			this.groupBox1.Controls.Add(this.textBoxTitle);
			this.groupBox1.Location = new System.Drawing.Point(1, -6);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(149, 203);
			this.groupBox1.TabIndex = 1;
			this.groupBox1.TabStop = false;
			// 
			// groupBox2
			// 
			this.groupBox2.Controls.Add(this.listBoxInfo);
			this.groupBox2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.groupBox2.ForeColor = System.Drawing.Color.Teal;
			this.groupBox2.Location = new System.Drawing.Point(13, 42);
			this.groupBox2.Name = "groupBox2";
			this.groupBox2.Size = new System.Drawing.Size(122, 137);
			this.groupBox2.TabIndex = 22;
			this.groupBox2.TabStop = false;
			this.groupBox2.Text = "Statistics";
			// 
			// listBoxInfo
			// 
			this.listBoxInfo.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(239)), ((System.Byte)(200)));
			this.listBoxInfo.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.listBoxInfo.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
			this.listBoxInfo.ForeColor = System.Drawing.Color.Black;
			this.listBoxInfo.FormattingEnabled = true;
			this.listBoxInfo.Items.AddRange(new object[] {
															 "HI   108",
															 "LO   8",
															 "ME  44",
															 "CU  23",
															 "",
															 "",
															 "02-26-1999",
															 "01-09-2009"});
			this.listBoxInfo.ItemHeight = 14;
			this.listBoxInfo.Location = new System.Drawing.Point(25, 19);
			this.listBoxInfo.Name = "listBoxInfo";
			this.listBoxInfo.SelectionMode = SelectionMode.None;
			this.listBoxInfo.Size = new System.Drawing.Size(73, 112);
			this.listBoxInfo.TabIndex = 17;
			this.listBoxInfo.MouseEnter += new System.EventHandler(this.listBoxInfo_MouseEnter);
			this.listBoxInfo.MouseLeave += new System.EventHandler(this.listBoxInfo_MouseLeave);

			// 
			// linkLabelConstituents
			// 
			this.linkLabelConstituents.AutoSize = true;
			this.linkLabelConstituents.Location = new System.Drawing.Point(37, 182);
			this.linkLabelConstituents.Name = "linkLabelConstituents";
			this.linkLabelConstituents.Size = new System.Drawing.Size(74, 13);
			this.linkLabelConstituents.TabIndex = 21;
			this.linkLabelConstituents.TabStop = true;
			this.linkLabelConstituents.Text = "Constituents...";
			this.linkLabelConstituents.MouseLeave += new System.EventHandler(this.linkLabelConstituents_MouseLeave);
			this.linkLabelConstituents.LinkClicked += new System.Windows.Forms.LinkLabelLinkClickedEventHandler(this.linkLabelConstituents_LinkClicked);
			this.linkLabelConstituents.MouseEnter += new System.EventHandler(this.linkLabelConstituents_MouseEnter);

			// 
			// textBoxTitle
			// 
			this.textBoxTitle.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(239)), ((System.Byte)(200)));
			this.textBoxTitle.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBoxTitle.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline);
			this.textBoxTitle.ForeColor = System.Drawing.Color.Maroon;
			this.textBoxTitle.Location = new System.Drawing.Point(5, 12);
			this.textBoxTitle.Multiline = true;
			this.textBoxTitle.Name = "textBoxTitle";
			this.textBoxTitle.ReadOnly = true;
			this.textBoxTitle.Size = new System.Drawing.Size(138, 28);
			this.textBoxTitle.TabIndex = 20;
			this.textBoxTitle.TextAlign = HorizontalAlignment.Center;
			this.textBoxTitle.MouseLeave += new System.EventHandler(this.textBoxTitle_MouseLeave);
			this.textBoxTitle.MouseEnter += new System.EventHandler(this.textBoxTitle_MouseEnter);

			// 
			// SeriesToolTip
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(251)), ((System.Byte)(239)), ((System.Byte)(200)));
			this.ClientSize = new System.Drawing.Size(260, 238);
			this.Controls.Add(this.panelPad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "SeriesToolTip";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "SeriesToolTip";
			this.Load += new System.EventHandler(this.SeriesToolTip_Load);
			this.Shown += new System.EventHandler(this.SeriesToolTip_Shown);
			this.MouseEnter += new System.EventHandler(this.SeriesToolTip_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.SeriesToolTip_MouseLeave);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.SeriesToolTip_KeyUp);
			this.panelPad.ResumeLayout(false);
			this.groupBox1.ResumeLayout(false);
			this.groupBox1.PerformLayout();
			this.groupBox2.ResumeLayout(false);
			this.ResumeLayout(false);
		}
		#endregion
	}
}
