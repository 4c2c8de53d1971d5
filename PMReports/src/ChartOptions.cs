/*
 * Lets the user pick a chart color palette from one explorer-bar group, switch bars to a single
 * solid color chosen in a color dialog, and group small pie sectors below a typed percentage. The
 * settings live in the controls and are copied into the ChartsBase held in m_Charts whenever it is
 * set. The ChartsProperties setter pushes a ChartsBase into the controls before storing it. The
 * event handlers write changes back and raise PaletteChanged or ColorChanged so the host can
 * redraw.
 */
using System.Drawing;
using Infragistics.Win.UltraWinExplorerBar;
using System;
using System.Windows.Forms;

namespace PMReports
{
	#region ChartOptions
	/// <summary>
	/// Chart Options control
	/// </summary>
	public partial class ChartOptions : UserControl
	{
		/// <summary>
		/// Last item recorded by ActiveItemChanged; GroupCollapsing reapplies it.
		/// </summary>
		UltraExplorerBarItem m_CurrentActiveItem;
		/// <summary>
		/// Settings object being edited. It is null while the ChartsProperties setter runs, and
		/// every write-back checks for null first.
		/// </summary>
		ChartsBase m_Charts;

        public delegate void PaletteChangedHandler(object sender, EventArgs e);
        public event PaletteChangedHandler PaletteChanged;
        public delegate void ColorChangedHandler(object sender, EventArgs e);
        public event ColorChangedHandler ColorChanged;

        public ChartOptions()
		{
			InitializeComponent();

			// Each name's index becomes the item's Tag, which is later cast to
			// SectorDescr.PALETTE, so this order must match that enum's numeric values; for
			// example "Cool" at index 2 maps to palette value 2.
			string[] Palettes = { "Contrast", "Warm", "Cool", "Grayscale", "Web", "Modern",
								"Opera", "Pastel" };
			UltraExplorerBarGroup uebg = new UltraExplorerBarGroup ();
			uebg.Text = "Color Palette";
			this.uePalette.Groups.Add(uebg); // "Color Palette"

			for (int i = 0; i < Palettes.Length; i++)
			{
				UltraExplorerBarItem uei=new UltraExplorerBarItem();
				uei.Tag = i;
				uei.Key = Palettes[i];
				uei.Text = Palettes[i];
                uei.Settings.Style = ItemStyle.StateButton;
                uebg.Items.Add(uei);
			}
            // Loads defaults: PALETTE.NONE, no solid bars, MenuHighlight color and no pie
            // grouping. An item is made active only if its Tag equals NONE cast to int.
            this.ChartsProperties = new ChartsBase(SectorDescr.PALETTE.NONE, false, SystemColors.MenuHighlight, "");

        }

        /// <summary>
        /// Current user selection to use as properties for Charts
        /// </summary>
        public ChartsBase ChartsProperties
        {
            get { return m_Charts; }
            set
            {
                // Clearing first means the control events raised by the assignments below find
                // m_Charts null and write nothing into the old or the new object.
                this.m_Charts = null;
                if (value != null)
                {
                    foreach (UltraExplorerBarItem uei in this.uePalette.Groups[0].Items)
                    {	// default palette
                        if ((int) uei.Tag == (int) value.ChartsPalette)
                        {
                            this.SetActive(uei);
                            break;
                        }
                    }
                    this.chkBarsOneColor.Checked = value.BarsOneColor;
                    cmdColor.Visible = value.BarsOneColor; // color button
                    cmdColor.BackColor = value.BarsColor;

                    // An empty string means grouping is off, and the box then shows the 3.5
                    // default.
                    if (value.PieGrSectorsGr != "")
                    {
                        chkCombineGroups.Checked = true;
                        txtPieGrSectors.Text = value.PieGrSectorsGr;
                    }
                    else
                    {
                        chkCombineGroups.Checked = false;
                        txtPieGrSectors.Text = "3.5";
                    }

                    this.m_Charts = value;
                }
            }
        }
        /// <summary>
        /// Set caption of Chart Options control
        /// </summary>
        public string Caption
        {
            set { this.lblChartOptions.Text = value; }
        }
        /// <summary>
        /// Get/Set percentage to group sectors into one
        /// </summary>
        public string PieGrSectorsGr
        {
            get
            {
                // Returns the text only when grouping is checked and the text parses as a float.
                // For example, checked with "3.5" gives "3.5"; checked with "abc", or unchecked,
                // gives "".
                float fPie = 0;
                if (chkCombineGroups.Checked && float.TryParse(txtPieGrSectors.Text, out fPie))
                    return txtPieGrSectors.Text;
                else
                    return "";
            }
            set
            {
                float f=0;
                // An empty or unparsable value unchecks grouping but leaves the text box as it
                // was.
                if (value != "" && float.TryParse(value, out f))
                {
                    chkCombineGroups.Checked = true;
                    txtPieGrSectors.Text = value;
                    if (this.m_Charts != null)  // new PieGrSectorsGr
                        this.m_Charts.PieGrSectorsGr = value;   
                }
                else
                {
                    chkCombineGroups.Checked = false;
                    if (this.m_Charts != null)  // turn off PieGrSectorsGr
                        this.m_Charts.PieGrSectorsGr= "";
                }
            }
        }
		/// <summary>
		/// Do not show options for one bar color
		/// </summary>
		public bool NoBarOneColor
		{
			set
			{
				this.lblBarsOneColor.Visible = !value;
				this.chkBarsOneColor.Visible = !value;
				this.lblSolidColor.Visible = !value;
				this.cmdColor.Visible = !value;
                // When the bar options are hidden, the pie row moves up to the bar row's Top so no
                // gap remains. Passing false shows the options again but does not move the pie row
                // back.
                if (value)
				{
					this.chkBarsOneColor.Checked = false;
                    lblGroupSectors.Top = txtPieGrSectors.Top = lblBarsOneColor.Top;
                    chkCombineGroups.Top = lblPieCharts.Top = lblBarsOneColor.Top;
				}
			}
		}
        /// <summary>
        /// Current chart palette
        /// </summary>
		public SectorDescr.PALETTE ColorPalette
		{
            get 
            {
                // Tag holds the palette index assigned in the constructor.
                if (uePalette.ActiveItem==null)
                    return SectorDescr.PALETTE.NONE;
                else
				    return (SectorDescr.PALETTE) uePalette.ActiveItem.Tag; 
            }
		}
		/// <summary>
		/// Sets the item as both active and checked so its state button shows as selected, and
		/// copies the palette into m_Charts when one is attached.
		/// </summary>
		void SetActive(UltraExplorerBarItem ui)
		{
			this.uePalette.ActiveItem = ui;
			this.uePalette.CheckedItem = ui;
            if(m_Charts != null)
                m_Charts.ChartsPalette = (SectorDescr.PALETTE) ui.Tag;
		}
		/// <summary>
		/// chart uses one color bar
		/// </summary>
		public bool OneColorBar
		{
			get { return this.chkBarsOneColor.Checked; }
			set 
			{ 
				this.chkBarsOneColor.Checked = value;
                if(this.m_Charts != null)
                    this.m_Charts.BarsOneColor = value;
			}
		}
        /// <summary>
        /// Color of single color bar
        /// </summary>
        public Color SolidColor
        {
            get { return cmdColor.BackColor; }
            private set
            {
                cmdColor.BackColor = value;
                if(this.m_Charts != null)
                    this.m_Charts.BarsColor = value;
            }
        }
        #endregion ChartOptions
        #region ChartOptions_Events
        private void cmdColor_Click(object sender, System.EventArgs e)
		{
			// The dialog opens on the current button color. Cancel changes nothing; OK also turns
			// the solid-color checkbox on.
			ColorDialog colorDlg = new ColorDialog();
			colorDlg.AllowFullOpen = false;
            colorDlg.ShowHelp = true;
			colorDlg.Color = cmdColor.BackColor;
			if(colorDlg.ShowDialog() == DialogResult.OK)
			{
				this.chkBarsOneColor.Checked = true;
                cmdColor.BackColor = colorDlg.Color;
                if (this.m_Charts != null)
                {
                    this.m_Charts.BarsOneColor = true;
                    this.m_Charts.BarsColor = colorDlg.Color;
                }
                
                if(ColorChanged != null) 
                    ColorChanged(this, new EventArgs());	// changed
			}
		}
		private void cmbColorPalette_SelectedIndexChanged(object sender, System.EventArgs e)
		{ 
            if(PaletteChanged != null)
                PaletteChanged(this, new EventArgs());	// changed
		}
		/// <summary>
		/// The color button is visible only while the checkbox is checked.
		/// </summary>
		private void chkSolidColor_CheckedChanged(object sender, System.EventArgs e)
		{
			this.cmdColor.Visible = this.chkBarsOneColor.Checked;
            if(this.m_Charts != null)
                this.m_Charts.BarsOneColor = this.chkBarsOneColor.Checked;
            if(ColorChanged != null) 
                ColorChanged(this, new EventArgs());	// changed
		}
		/// <summary>
		/// Collapsing the single palette group is always cancelled, and the last active item is
		/// applied again.
		/// </summary>
		private void uePalette_GroupCollapsing(object sender, CancelableGroupEventArgs e)
		{
			if (this.m_CurrentActiveItem != null)
				this.SetActive(this.m_CurrentActiveItem);
			e.Cancel = true;	// cancel the collapse
		}
		private void uePalette_ActiveItemChanged(object sender, ItemEventArgs e)
		{
            // Recorded so GroupCollapsing can restore it.
            m_CurrentActiveItem = uePalette.ActiveItem;
            this.SetActive(m_CurrentActiveItem);
            if(PaletteChanged != null) 
                PaletteChanged(this, new EventArgs());	// changed
		}

        /// <summary>
        /// Recomputes through the PieGrSectorsGr getter, so unparsable text stores "" in m_Charts.
        /// </summary>
        private void txtPieGrSectors_TextChanged(object sender, EventArgs e)
        {
            if(this.m_Charts != null)
                m_Charts.PieGrSectorsGr = this.PieGrSectorsGr;
        }
        /// <summary>
        /// Unchecking stores "" through the same getter; checking stores the text only if it
        /// parses.
        /// </summary>
        private void chkCombineGroups_CheckedChanged(object sender, EventArgs e)
        {
            if(this.m_Charts != null)
                m_Charts.PieGrSectorsGr = this.PieGrSectorsGr;
        }
        #endregion ChartOptions_Events
    }
}
