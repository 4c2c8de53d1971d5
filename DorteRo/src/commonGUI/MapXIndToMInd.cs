/*
 * Shows a borderless popup that lists sub-industry names as clickable labels, one per row, and
 * clips itself to a callout shape whose pointer sits on the side given by direction. Init must run
 * before the form is shown, because Load sizes the window from the number of codes and the widest
 * label that Init records. A 250 ms timer closes the popup unless the mouse is over it: entering
 * the form, the panel or a label stops the timer, and leaving the form or the panel restarts it.
 * Escape also closes it, and clicking a label first stores that label's code and name in the
 * public fields.
 */
namespace DorteRo.commonGUI
{
	using System;
	using System.Drawing;
	using System.ComponentModel;
	using System.Windows.Forms;

	public class MapXIndToMInd : System.Windows.Forms.Form
	{
		string[]    codes, names;
        public string selectedXIndCode, selectedXIndName;
		/// <summary>
		/// Width of the widest label added by Init; Load turns it into the form width.
		/// </summary>
		int			maxWidth;
		public enum	PinDirection { pdLeft=0, pdRight=1, pdBottomLeft=2, pdBottomRight=3 };

		/// <summary>
		/// Chooses both the extra height Load adds and which polygon it builds for the Region.
		/// </summary>
		public PinDirection		direction = PinDirection.pdRight;

		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Timer splashTimer;
		private System.Windows.Forms.Panel panelPad;

		public MapXIndToMInd()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void	Init(string[] subIndCodes, string[] subIndNames, string mainXIndCode)
		{
			codes	= subIndCodes;
			names	= subIndNames;

			int			left = 22, top = 9;
			System.Windows.Forms.Label	l;

			for (int i=0; i < subIndCodes.Length; ++i)
			{
				l = new System.Windows.Forms.Label();
				l.AutoSize			= true;
				l.Cursor			= Cursors.Hand;
				// The label whose code equals mainXIndCode is drawn blue and underlined, and all
				// others are drawn plain black.
				if (mainXIndCode == subIndCodes[i])
				{
					l.ForeColor		= Color.Blue;
					l.Font			= new System.Drawing.Font("Microsoft Sans Serif", 9.75F, System.Drawing.FontStyle.Underline, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				}
				else
				{
					l.ForeColor		= Color.Black;
					l.Font			= new System.Drawing.Font("Microsoft Sans Serif", 9.75F, ((System.Drawing.FontStyle.Regular)), System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
				}
                l.Location			= new Point(left, top);
				// The code is carried in the control name after the five-character "label" prefix,
				// and labelXInd_Click recovers it with Substring(5).
				l.Name				= "label" + subIndCodes[i];
				l.Size				= new System.Drawing.Size(150, 13);
				l.TabIndex			= i+1;
                l.Text				= subIndNames[i];
				l.Click			    += new EventHandler(labelXInd_Click);
				l.MouseEnter		+= new EventHandler(label_MouseEnter);

				this.panelPad.Controls.Add(l);

				// The width is read after the label joins the panel, so the auto-sized width
				// reflects its text.
				if (maxWidth < l.Width)
					maxWidth = l.Width;

				// Rows are spaced 22 px apart starting at y 9, the same step Load multiplies by
				// the number of codes.
				top += 22;
			}
		}

		private void MapXIndToMInd_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
		}

		private void MapXIndToMInd_Load(object sender, System.EventArgs e)
		{
			// Extra height on top of the rows: 18 by default, or 38 for the bottom directions,
			// which leaves 20 px under the panel for the pointer.
			int			top = 18;
			int			maxWidth2;

			switch (direction)
			{
				case PinDirection.pdBottomLeft:
				{
					top	= 38;
				}
				break;

				case PinDirection.pdBottomRight:
				{
					top	= 38;
				}
				break;
			}

			// The width is never below 250: a widest label of 180 gives 224, so 250 is used, while
			// 230 gives 274.
			maxWidth2		= maxWidth + 44 <= 250 ? 250 : maxWidth + 44;
			this.Width		= maxWidth2;
			// For example, 4 codes give 18 + 88 = 106 px, or 38 + 88 = 126 px for a bottom
			// pointer, in which case the panel is 106 px tall.
			this.Height		= top + (codes.Length) * 22;
			panelPad.Top	= 0;
			// With a left pointer the panel is shifted 10 px right to make room for the pointer
			// strip at x 0 to 10.
			panelPad.Left	= direction == PinDirection.pdLeft ? 10 : 0;
			panelPad.Height	= direction == PinDirection.pdLeft || direction == PinDirection.pdRight ? this.Height : this.Height - 20;
			panelPad.Width	= maxWidth2;

			System.Drawing.Drawing2D.GraphicsPath	gp	= new System.Drawing.Drawing2D.GraphicsPath();

			switch (direction)
			{
				case PinDirection.pdRight:
				{
					// A rectangle whose right edge has a triangle reaching 10 px further right
					// between y 10 and y 20.
					Point[]		points =
								{
									new Point(0, 0),
									new Point(maxWidth2, 0),
									new Point(maxWidth2, 10),
									new Point(maxWidth2 + 10, 10),
									new Point(maxWidth2, 20),
									new Point(maxWidth2, Height),
									new Point(0, Height)
								};

					gp.AddPolygon(points);
				}
				break;

				case PinDirection.pdLeft:
				{
					// The rectangle begins at x 10, and a triangle reaches back to x 0 between y
					// 10 and y 20.
					Point[]		points =
								{
									new Point(10, 0),
									new Point(maxWidth2 + 10, 0),
									new Point(maxWidth2 + 10, Height),
									new Point(10, Height),
									new Point(10, 20),
									new Point(0, 10),
									new Point(10, 10)
								};

					gp.AddPolygon(points);
				}
				break;

				case PinDirection.pdBottomRight:
				{
					// The body ends 20 px above the bottom, and the pointer drops 10 px below it
					// near the right, from x maxWidth2 - 10 back to x 145.
					Point[]		points =
								{
									new Point(0, 0),
									new Point(maxWidth2, 0),
									new Point(maxWidth2, Height - 20),
									new Point(maxWidth2 - 10, Height - 20),
									new Point(maxWidth2 - 10, Height - 20 + 10),
									new Point(145, Height - 20),
									new Point(0, Height - 20)
								};

					gp.AddPolygon(points);
				}
				break;

				case PinDirection.pdBottomLeft:
				{
					// The body ends 20 px above the bottom, and the pointer drops 10 px below it
					// near the left, between x 25 and x 10.
					Point[]		points =
								{
									new Point(0, 0),
									new Point(maxWidth2, 0),
									new Point(maxWidth2, Height - 20),
									new Point(25, Height - 20),
									new Point(10, Height - 20 + 10),
									new Point(10, Height - 20),
									new Point(0, Height - 20)
								};

					gp.AddPolygon(points);
				}
				break;
			}
			// Clipping the form to the path makes everything outside the polygon invisible and
			// unclickable.
			this.Region = new System.Drawing.Region(gp);

			this.Focus();
		}

		private void splashTimer_Tick(object sender, System.EventArgs e)
		{
			// Because the timer starts enabled at 250 ms, the popup closes almost at once unless
			// the mouse enters it first.
			this.Close();
		}

		private void MapXIndToMInd_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void MapXIndToMInd_MouseEnter(object sender, System.EventArgs e)
		{
			splashTimer.Enabled	= false;
		}

		private void MapXIndToMInd_MouseLeave(object sender, System.EventArgs e)
		{
			splashTimer.Enabled	= true;
		}

		private void label_MouseEnter(object sender, System.EventArgs e)
		{
			splashTimer.Enabled	= false;
		}

		private void labelXInd_Click(object sender, System.EventArgs e)
		{
			Label	l	= sender as Label;
			
			if (l == null)
				return;

			// If the popup closes any other way, both selected fields stay null.
			selectedXIndCode	= l.Name.Substring(5);
			selectedXIndName	= l.Text;
			this.Close();
		}

		private void panelPad_MouseLeave(object sender, System.EventArgs e)
		{
			splashTimer.Enabled	= true;
		}

		private void panelPad_MouseEnter(object sender, System.EventArgs e)
		{
			splashTimer.Enabled	= false;
		}

        #region Windows Form Designer generated code
        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.splashTimer = new System.Windows.Forms.Timer(this.components);
			this.panelPad = new System.Windows.Forms.Panel();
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
			this.panelPad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(247)), ((System.Byte)(249)));
			this.panelPad.Location = new System.Drawing.Point(0, 0);
			this.panelPad.Name = "panelPad";
			this.panelPad.Size = new System.Drawing.Size(233, 67);
			this.panelPad.TabIndex = 0;
			this.panelPad.MouseLeave += new System.EventHandler(this.panelPad_MouseLeave);
			this.panelPad.MouseEnter += new System.EventHandler(this.panelPad_MouseEnter);
			// 
			// MapXIndToMInd
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(247)), ((System.Byte)(247)), ((System.Byte)(249)));
			this.ClientSize = new System.Drawing.Size(236, 70);
			this.Controls.Add(this.panelPad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MapXIndToMInd";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MapXIndToMInd";
			this.Load += new System.EventHandler(this.MapXIndToMInd_Load);
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.MapXIndToMInd_Paint);
			this.MouseEnter += new System.EventHandler(this.MapXIndToMInd_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.MapXIndToMInd_MouseLeave);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MapXIndToMInd_KeyUp);
			this.ResumeLayout(false);

		}
        #endregion
    }
}
