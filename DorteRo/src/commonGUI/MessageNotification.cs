/*
 * Shows a borderless popup notice with a date, a message and a "more..." link, clipped to a
 * callout shape whose pointer is on the left or right. Init stores the message ID, text, date and
 * pointer side, and Load then reads them to size the height from an estimated line count, build
 * the Region and move controls, so Init must come before showing. A timer closes the popup unless
 * the mouse is over the form, text, date or link. Clicking the text with a non-blank ID opens a
 * URL built from a setting and the ID, and clicking "more..." sets openMore so the caller can act
 * after it closes.
 */
namespace DorteRo.commonGUI
{
	using System;
	using System.ComponentModel;
	using System.Drawing;
	using System.Windows.Forms;

	public class		MessageNotification : System.Windows.Forms.Form
	{
		/// <summary>
		/// A null or blank ID makes clicks on the message text do nothing.
		/// </summary>
		string      messageID;
		/// <summary>
		/// Becomes true only when "more..." is clicked, and is false otherwise.
		/// </summary>
		public bool	openMore;

		public enum	PinDirection
						{
							pdLeft=0,
							pdRight=1
						};

		PinDirection		direction = PinDirection.pdRight;

		private System.ComponentModel.IContainer components;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBox1;
		public System.Windows.Forms.Label labelDate;
		private System.Windows.Forms.Timer splashTimer;
		public System.Windows.Forms.Label moreLabel;

		public MessageNotification()
		{
			//
			// Required for Windows Form Designer support
			//
			InitializeComponent();
		}

		public void	Init(string ID, string message, string date, PinDirection direc)
		{
			messageID			= ID;
			textBox1.Text		= message;
			this.labelDate.Text	= date;
			this.direction		= direc;
		}

		private void MessageNotification_Load(object sender, System.EventArgs e)
		{
			const int	extra	= 57;

			int		len		= textBox1.Text.Length;
			// Estimates wrapped lines at about 8 px per character across 270 px. For example, 100
			// characters give 800 / 270 = 2, plus 1, so 3 lines; empty text gives 1 line, and the
			// count is capped at 5.
			int		lines	= ((len * 8) / 270) + 1;

			if (lines > 5)
				lines	= 5;

			// For example, 3 lines give 57 + 42 = 99 px.
			this.Height			= extra + lines * 14;

			System.Drawing.Drawing2D.GraphicsPath	gp	= new System.Drawing.Drawing2D.GraphicsPath();

			switch (direction)
			{
				case PinDirection.pdRight:
				{
					// The body is 300 px wide, and a triangle reaches out to x 310 between y 10
					// and y 20.
					Point[]		points =
								{
									new Point(0, 0),
									new Point(300, 0),
									new Point(300, 10),
									new Point(310, 10),
									new Point(300, 20),
									new Point(300, Height),
									new Point(0, Height)
								};

					gp.AddPolygon(points);
				}
				break;

				case PinDirection.pdLeft:
				{
					// The body runs from x 10 to x 310, and a triangle reaches back to x 0 between
					// y 10 and y 20.
					Point[]		points =
								{
									new Point(10, 0),
									new Point(310, 0),
									new Point(310, Height),
									new Point(10, Height),
									new Point(10, 20),
									new Point(0, 10),
									new Point(10, 10)
								};

					gp.AddPolygon(points);
				}
				break;
			}

			this.Region			= new System.Drawing.Region(gp);

			// A left pointer occupies x 0 to 10, so the controls move right by the same 10 px.
			if (this.direction == PinDirection.pdLeft)
			{
				textBox1.Left		+= 10;
				this.labelDate.Left	+= 10;
				moreLabel.Left		+= 10;
			}

			// The link moves down 14 px for each line beyond the first, so 3 lines move it from y
			// 49 to y 77.
			moreLabel.Top		= moreLabel.Top + (lines-1)*14;

			this.labelDate.Focus();
		}

		private void splashTimer_Tick(object sender, System.EventArgs e)
		{
			// InitializeComponent sets no Interval, so the timer ticks at the Windows Forms
			// default of 100 ms.
			this.Close();
		}

		private void MessageNotification_KeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode == Keys.Escape)
			{
				this.Close();
			}
		}

		private void MessageNotification_MouseEnter(object sender, System.EventArgs e)
		{
			this.splashTimer.Enabled	= false;
		}

		private void MessageNotification_MouseLeave(object sender, System.EventArgs e)
		{
			this.splashTimer.Enabled	= true;
		}

		private void textBox1_MouseEnter(object sender, System.EventArgs e)
		{
			this.splashTimer.Enabled	= false;
		}

		private void labelDate_MouseEnter(object sender, System.EventArgs e)
		{
			this.splashTimer.Enabled	= false;
		}

		private void linkLabel_LinkClicked(object sender, System.Windows.Forms.LinkLabelLinkClickedEventArgs e)
		{
		}

		private void linkLabel_MouseEnter(object sender, System.EventArgs e)
		{
			this.splashTimer.Enabled	= false;
		}

		private void textBox1_Click(object sender, System.EventArgs e)
		{
            if (messageID != null && messageID.Trim().Length > 0)
            {
                Rectangle	rect	= Screen.GetWorkingArea(this);

                // The settings are re-read so that UrlCompanyNews is current; its {0} placeholder
                // receives the message ID.
                AdditionalServices.Default.Reload();

                // The timer is stopped so it cannot close the form while the URL is being
                // launched.
                splashTimer.Enabled	= false;
                System.Diagnostics.Process.Start(
                    string.Format(AdditionalServices.Default.UrlCompanyNews,
                                  messageID));
                
                this.Close();
            }
		}

		private void moreLabel_Click(object sender, System.EventArgs e)
		{
			this.openMore	= true;
			this.Close();
		}

		private void label1_Click(object sender, System.EventArgs e)
		{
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
			this.textBox1 = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.labelDate = new System.Windows.Forms.Label();
			this.splashTimer = new System.Windows.Forms.Timer(this.components);
			this.moreLabel = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
			this.textBox1.BackColor = System.Drawing.Color.LightSteelBlue;
			this.textBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.textBox1.Cursor = System.Windows.Forms.Cursors.Hand;
			this.textBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.textBox1.ForeColor = System.Drawing.Color.Maroon;
			this.textBox1.Location = new System.Drawing.Point(12, 30);
			this.textBox1.Multiline = true;
			this.textBox1.Name = "textBox1";
			this.textBox1.ReadOnly = true;
			this.textBox1.Size = new System.Drawing.Size(273, 14);
			this.textBox1.TabIndex = 39;
			this.textBox1.TabStop = false;
			this.textBox1.Text = "Patients Treated with Merck\'s Investigational Extended-Release Niacin/Laropiprant" +
				" (CORDAPTIVE™)Patients Treated with Merck\'s Investigational Extended-Release Ni" +
				"acin/Laropiprant (CORDAPTIVE™)";
			this.textBox1.MouseEnter += new System.EventHandler(this.textBox1_MouseEnter);
			this.textBox1.Click += new System.EventHandler(this.textBox1_Click);
			// 
			// labelDate
			// 
			this.labelDate.AutoSize = true;
			this.labelDate.Location = new System.Drawing.Point(9, 11);
			this.labelDate.Name = "labelDate";
			this.labelDate.Size = new System.Drawing.Size(65, 13);
			this.labelDate.TabIndex = 40;
			this.labelDate.Text = "01/02/2008";
			this.labelDate.MouseEnter += new System.EventHandler(this.labelDate_MouseEnter);
			// 
			// splashTimer
			// 
			this.splashTimer.Enabled = true;
			this.splashTimer.Tick += new System.EventHandler(this.splashTimer_Tick);
			// 
			// moreLabel
			// 
			this.moreLabel.AutoSize = true;
			this.moreLabel.Cursor = System.Windows.Forms.Cursors.Hand;
			this.moreLabel.ForeColor = System.Drawing.Color.Blue;
			this.moreLabel.Location = new System.Drawing.Point(232, 49);
			this.moreLabel.Name = "moreLabel";
			this.moreLabel.Size = new System.Drawing.Size(39, 13);
			this.moreLabel.TabIndex = 41;
			this.moreLabel.Text = "more...";
			this.moreLabel.Click += new System.EventHandler(this.moreLabel_Click);
			this.moreLabel.MouseEnter += new System.EventHandler(this.linkLabel_MouseEnter);
			// 
			// MessageNotification
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.LightSteelBlue;
			this.ClientSize = new System.Drawing.Size(476, 71);
			this.Controls.Add(this.moreLabel);
			this.Controls.Add(this.labelDate);
			this.Controls.Add(this.textBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.None;
			this.Name = "MessageNotification";
			this.ShowIcon = false;
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.Manual;
			this.Text = "MessageNotification";
			this.Load += new System.EventHandler(this.MessageNotification_Load);
			this.KeyUp += new System.Windows.Forms.KeyEventHandler(this.MessageNotification_KeyUp);
			this.MouseEnter += new System.EventHandler(this.MessageNotification_MouseEnter);
			this.MouseLeave += new System.EventHandler(this.MessageNotification_MouseLeave);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
        #endregion
    }
}
