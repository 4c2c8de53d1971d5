/*
 * Shows one centred line of footer text in a docked label, and that label's Text is the element's
 * whole state. Display and RefreshByContext both go through DoDisplay. DoDisplay only fills an
 * empty label from the settings, so text that was assigned or restored is kept. The text goes out
 * to a small XML description and back, is drawn centred into the print rectangle, and is written
 * as one line to the export stream.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;

using DorteRo;
using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.ReportsElements.Footer
{
	/// <summary>
	/// Report footer element: one line of text at the bottom of a report page (the counterpart of
	/// the Header element). The text is kept in the view description like the header's.
	/// </summary>
	public class Footer : DorteRo.BaseControls.BaseHolderControl
	{
		private System.Windows.Forms.Label labelFooter;

		public Footer()
		{
			InitializeComponent();
			SetThemesAndColorPalette();
		}

		private void InitializeComponent()
		{
			this.labelFooter = new System.Windows.Forms.Label();
			this.SuspendLayout();
			this.labelFooter.Dock = System.Windows.Forms.DockStyle.Fill;
			this.labelFooter.Font = new System.Drawing.Font("Arial", 8.25F);
			this.labelFooter.Name = "labelFooter";
			this.labelFooter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			this.Controls.Add(this.labelFooter);
			this.Name = "Footer";
			this.Size = new System.Drawing.Size(600, 25);
			this.ResumeLayout(false);
		}

		public string FooterText
		{
			get { return labelFooter.Text; }
			set { labelFooter.Text = value; }
		}

		public override void SetThemesAndColorPalette()
		{
			// With no report palette the control and label keep their default back colours.
			Palette palette = CommonFunctions.commonReportPalete;
			if (palette != null)
			{
				this.BackColor = palette.backColor;
				labelFooter.BackColor = palette.backColor;
			}
		}

		public override void InitState(ActionDescription ad)
		{
		}

		public override void Display(ActionDescription ad)
		{
			this.action = ad;
			DoDisplay();
		}

		public override void RefreshByContext(bool putToHistory)
		{
			DoDisplay();
		}

		/// <summary>
		/// An empty footer shows the standard footer title of the settings.
		/// </summary>
		public override void DoDisplay()
		{
			// Only an empty label is filled, so repeated refreshes never overwrite text the user
			// or a restore has set.
			if (string.IsNullOrEmpty(labelFooter.Text))
			{
				labelFooter.Text = DorteRo.Properties.Settings.Default.FooterTitle;
			}
		}

		public override string CreateDescriptionOfCurrentViewState()
		{
			// Escapes by substitution, not XML entities: "A & <B>" is stored as "A ampersand  B ".
			// Restoring that gives back "A &  B ", so the angle brackets become spaces for good.
			return string.Format("<OutRequest><value>{0}</value></OutRequest>", labelFooter.Text.Replace("&", "ampersand").Replace("<", " ").Replace(">", " "));
		}

		public override void RestoreCurrentViewStateFromDescription(XmlNode description)
		{
			// A null description or one without OutRequest/value leaves the current text
			// untouched.
			XmlNode value = description == null ? null : description.SelectSingleNode("OutRequest/value");
			if (value != null)
			{
				labelFooter.Text = value.InnerText.Replace("ampersand", "&");
			}
		}

		public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
		{
			// The brush and format are disposed after the single DrawString, and the text takes
			// the label's colour and font.
			using (Brush brush = new SolidBrush(labelFooter.ForeColor))
			using (StringFormat format = new StringFormat())
			{
				format.Alignment = StringAlignment.Center;
				format.LineAlignment = StringAlignment.Center;
				graphics.DrawString(labelFooter.Text, labelFooter.Font, brush, place, format);
			}
		}

		public override void ExportDataToExcel(System.IO.StreamWriter exportWriterCollector)
		{
			exportWriterCollector.WriteLine(labelFooter.Text);
		}
	}
}
