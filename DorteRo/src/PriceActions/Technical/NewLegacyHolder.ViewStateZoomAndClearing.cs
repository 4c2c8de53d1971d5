/*
 * Part of the technical chart holder that turns the display, overlay and indicator settings into
 * an XML string and back, adjusts which combo entries and groups are offered for the current
 * frequency and navigation mode, handles the zoom menu commands, and thins the volume series.
 * Saving fills internalStateXml and then calls the base save method. Loading calls the base load
 * method first and only then reads internalStateXml, so the base call is expected to have filled
 * it. Zoom and region changes all end by calling InitRequests and then DoDisplay, and
 * SetFrequencyByDisplayPeriod must run before them because it sets this.frequency from the zoomed
 * date range.
 */
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.KeyStats.KeyStatsCommon;
using static DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest;
using System;
using System.Drawing;
using System.Windows.Forms;
using System.Xml;
using Steema.TeeChart.Styles;
using Steema.TeeChart;
using System.Text;
using static DorteRo.commonGUI.MainForm;
using DorteRo.PriceActions.Technical;

namespace DorteRo.PriceActions.Technical
{
  public partial class NewLegacyHolder : BaseHolderControl
  {
    #region Methods //from base holder

    /// <summary>
    /// Writes every control as an attribute under one element per section: display, first and
    /// second overlay, first and second indicator. For each NumericUpDown it writes DecimalPlaces,
    /// Maximum, Minimum, Increment and Value. Numbers and booleans are formatted with the current
    /// culture, and LoadSavedViewStateFromFile reads them back with Convert under the current
    /// culture, so a round trip depends on both running under the same culture.
    /// </summary>
    private void SaveToFileCurrentViewState()
    {
      StringBuilder sb = new StringBuilder();
      // The format string has no placeholder, so the extra argument is ignored and only the
      // literal tag is written.
      sb.AppendFormat("<root>", 1);
      // The version is written first so that loading can reject state stored under a different
      // holderVersion before touching any control.
      sb.AppendFormat("<holderVersion>{0}</holderVersion>", holderVersion);
      sb.AppendFormat("<display ");
      sb.AppendFormat("priceAs=\"{0}\" ", this.priceTypeCB.SelectedIndex);
      // A bool is written as "True" or "False", which Convert.ToBoolean parses back on load.
      sb.AppendFormat("volume=\"{0}\" ", this.volumeCheckBox.Checked );
      sb.Append("/> ");
      sb.Append("<overlayFirst ");
      sb.AppendFormat("SelectedIndex=\"{0}\" ", this.firstOverlayCB.SelectedIndex);
      sb.AppendFormat("firstOvrPrm1DecimalPlaces=\"{0}\" ", this.firstOvrPrm1.DecimalPlaces);
      sb.AppendFormat("firstOvrPrm1Maximum=\"{0}\" ", this.firstOvrPrm1.Maximum);
      sb.AppendFormat("firstOvrPrm1Minimum=\"{0}\" ", this.firstOvrPrm1.Minimum);
      sb.AppendFormat("firstOvrPrm1Increment=\"{0}\" ", this.firstOvrPrm1.Increment);
      sb.AppendFormat("firstOvrPrm1Value=\"{0}\" ", this.firstOvrPrm1.Value);
      sb.AppendFormat("firstOvrPrm2DecimalPlaces=\"{0}\" ", this.firstOvrPrm2.DecimalPlaces);
      sb.AppendFormat("firstOvrPrm2Maximum=\"{0}\" ", this.firstOvrPrm2.Maximum);
      sb.AppendFormat("firstOvrPrm2Minimum=\"{0}\" ", this.firstOvrPrm2.Minimum);
      sb.AppendFormat("firstOvrPrm2Increment=\"{0}\" ", this.firstOvrPrm2.Increment);
      sb.AppendFormat("firstOvrPrm2Value=\"{0}\" ", this.firstOvrPrm2.Value);
      sb.AppendFormat("firstOvrPrm3DecimalPlaces=\"{0}\" ", this.firstOvrPrm3.DecimalPlaces);
      sb.AppendFormat("firstOvrPrm3Maximum=\"{0}\" ", this.firstOvrPrm3.Maximum);
      sb.AppendFormat("firstOvrPrm3Minimum=\"{0}\" ", this.firstOvrPrm3.Minimum);
      sb.AppendFormat("firstOvrPrm3Increment=\"{0}\" ", this.firstOvrPrm3.Increment);
      sb.AppendFormat("firstOvrPrm3Value=\"{0}\" ", this.firstOvrPrm3.Value);
      sb.Append("/> ");
      sb.Append("<overlaySecond ");
      sb.AppendFormat("SelectedIndex=\"{0}\" ", this.secondOverlayCB.SelectedIndex);
      sb.AppendFormat("secondOvrPrm1DecimalPlaces=\"{0}\" ", this.secondOvrPrm1.DecimalPlaces);
      sb.AppendFormat("secondOvrPrm1Maximum=\"{0}\" ", this.secondOvrPrm1.Maximum);
      sb.AppendFormat("secondOvrPrm1Minimum=\"{0}\" ", this.secondOvrPrm1.Minimum);
      sb.AppendFormat("secondOvrPrm1Increment=\"{0}\" ", this.secondOvrPrm1.Increment);
      sb.AppendFormat("secondOvrPrm1Value=\"{0}\" ", this.secondOvrPrm1.Value);
      sb.AppendFormat("secondOvrPrm2DecimalPlaces=\"{0}\" ", this.secondOvrPrm2.DecimalPlaces);
      sb.AppendFormat("secondOvrPrm2Maximum=\"{0}\" ", this.secondOvrPrm2.Maximum);
      sb.AppendFormat("secondOvrPrm2Minimum=\"{0}\" ", this.secondOvrPrm2.Minimum);
      sb.AppendFormat("secondOvrPrm2Increment=\"{0}\" ", this.secondOvrPrm2.Increment);
      sb.AppendFormat("secondOvrPrm2Value=\"{0}\" ", this.secondOvrPrm2.Value);
      sb.AppendFormat("secondOvrPrm3DecimalPlaces=\"{0}\" ", this.secondOvrPrm3.DecimalPlaces);
      sb.AppendFormat("secondOvrPrm3Maximum=\"{0}\" ", this.secondOvrPrm3.Maximum);
      sb.AppendFormat("secondOvrPrm3Minimum=\"{0}\" ", this.secondOvrPrm3.Minimum);
      sb.AppendFormat("secondOvrPrm3Increment=\"{0}\" ", this.secondOvrPrm3.Increment);
      sb.AppendFormat("secondOvrPrm3Value=\"{0}\" ", this.secondOvrPrm3.Value);
      sb.Append("/> ");
      sb.Append("<indicatorFirst ");
      sb.AppendFormat("SelectedIndex=\"{0}\" ", this.firstIndCB.SelectedIndex);
      sb.AppendFormat("firstIndPrm1DecimalPlaces=\"{0}\" ", this.firstIndPrm1.DecimalPlaces);
      sb.AppendFormat("firstIndPrm1Maximum=\"{0}\" ", this.firstIndPrm1.Maximum);
      sb.AppendFormat("firstIndPrm1Minimum=\"{0}\" ", this.firstIndPrm1.Minimum);
      sb.AppendFormat("firstIndPrm1Increment=\"{0}\" ", this.firstIndPrm1.Increment);
      sb.AppendFormat("firstIndPrm1Value=\"{0}\" ", this.firstIndPrm1.Value);
      sb.AppendFormat("firstIndPrm2DecimalPlaces=\"{0}\" ", this.firstIndPrm2.DecimalPlaces);
      sb.AppendFormat("firstIndPrm2Maximum=\"{0}\" ", this.firstIndPrm2.Maximum);
      sb.AppendFormat("firstIndPrm2Minimum=\"{0}\" ", this.firstIndPrm2.Minimum);
      sb.AppendFormat("firstIndPrm2Increment=\"{0}\" ", this.firstIndPrm2.Increment);
      sb.AppendFormat("firstIndPrm2Value=\"{0}\" ", this.firstIndPrm2.Value);
      sb.AppendFormat("firstIndPrm3DecimalPlaces=\"{0}\" ", this.firstIndPrm3.DecimalPlaces);
      sb.AppendFormat("firstIndPrm3Maximum=\"{0}\" ", this.firstIndPrm3.Maximum);
      sb.AppendFormat("firstIndPrm3Minimum=\"{0}\" ", this.firstIndPrm3.Minimum);
      sb.AppendFormat("firstIndPrm3Increment=\"{0}\" ", this.firstIndPrm3.Increment);
      sb.AppendFormat("firstIndPrm3Value=\"{0}\" ", this.firstIndPrm3.Value);
      sb.Append("/> ");
      sb.Append("<indicatorSecond ");
      sb.AppendFormat("SelectedIndex=\"{0}\" ", this.secondIndCB.SelectedIndex);
      sb.AppendFormat("secondIndPrm1DecimalPlaces=\"{0}\" ", this.secondIndPrm1.DecimalPlaces);
      sb.AppendFormat("secondIndPrm1Maximum=\"{0}\" ", this.secondIndPrm1.Maximum);
      sb.AppendFormat("secondIndPrm1Minimum=\"{0}\" ", this.secondIndPrm1.Minimum);
      sb.AppendFormat("secondIndPrm1Increment=\"{0}\" ", this.secondIndPrm1.Increment);
      sb.AppendFormat("secondIndPrm1Value=\"{0}\" ", this.secondIndPrm1.Value);
      sb.AppendFormat("secondIndPrm2DecimalPlaces=\"{0}\" ", this.secondIndPrm2.DecimalPlaces);
      sb.AppendFormat("secondIndPrm2Maximum=\"{0}\" ", this.secondIndPrm2.Maximum);
      sb.AppendFormat("secondIndPrm2Minimum=\"{0}\" ", this.secondIndPrm2.Minimum);
      sb.AppendFormat("secondIndPrm2Increment=\"{0}\" ", this.secondIndPrm2.Increment);
      sb.AppendFormat("secondIndPrm2Value=\"{0}\" ", this.secondIndPrm2.Value);
      sb.AppendFormat("secondIndPrm3DecimalPlaces=\"{0}\" ", this.secondIndPrm3.DecimalPlaces);
      sb.AppendFormat("secondIndPrm3Maximum=\"{0}\" ", this.secondIndPrm3.Maximum);
      sb.AppendFormat("secondIndPrm3Minimum=\"{0}\" ", this.secondIndPrm3.Minimum);
      sb.AppendFormat("secondIndPrm3Increment=\"{0}\" ", this.secondIndPrm3.Increment);
      sb.AppendFormat("secondIndPrm3Value=\"{0}\" ", this.secondIndPrm3.Value);
      sb.Append("/> ");
      sb.Append("</root> ");
      // The XML is kept in internalStateXml, the field the base class save and load methods and
      // LoadSavedViewStateFromFile share.
      this.internalStateXml = sb.ToString();

      // Runs only after internalStateXml has been replaced, so the base call sees the state just
      // built.
      base.SaveCurrentViewStateToFile();
   }

    /// <summary>
    /// Reapplies the saved settings to the combos and numeric boxes, section by section, and then
    /// calls the update button handler so the chart is rebuilt with them.
    /// </summary>
    public override void LoadSavedViewStateFromFile()
    {
      // Must come first, because everything below reads internalStateXml after this call.
      base.LoadSavedViewStateFromFile();

      // A null string means there is nothing to restore, and the controls keep their current
      // values.
      if (this.internalStateXml != null)
        {
          // Any failure ends the restore silently: malformed XML, a missing attribute (the indexer
          // returns null and .Value throws), an unparsable number, or a value that NumericUpDown
          // rejects. Sections applied before the failure stay applied, and the update handler at
          // the end is not called.
          try
          {
        XmlNode node = null;
        XmlAttributeCollection attributes = null;
        XmlDocument xmlDocument = new XmlDocument();
        xmlDocument.LoadXml(this.internalStateXml);

        //get holder version
        node = xmlDocument.SelectSingleNode("root/holderVersion");

        // A missing holderVersion node makes node null, which throws and is swallowed by the
        // catch. A different version returns before any control changes, so the update handler is
        // not called either.
        if (node.InnerText != holderVersion)
          return;

        //get display info - price, volume
        node = xmlDocument.SelectSingleNode("root/display");
        // Each section is optional: when its element is missing, those controls are left as they
        // are.
        if (node != null)
        {
          attributes = node.Attributes;
          // volume is applied before priceAs, the reverse of the order in which they were written.
          // Either attribute missing throws.
          volumeCheckBox.Checked = Convert.ToBoolean(attributes["volume"].Value);         
          priceTypeCB.SelectedIndex = Convert.ToInt32(attributes["priceAs"].Value);
        }

        //get overlay first info 
        node = xmlDocument.SelectSingleNode("root/overlayFirst");
        if (node != null)
        {
          attributes = node.Attributes;
          if (attributes != null)
          {  
            // The combo index is set before its parameter boxes, so the saved parameter values are
            // the last ones written to them.
            this.firstOverlayCB.SelectedIndex = Convert.ToInt32(attributes["SelectedIndex"].Value);           
            // Within each box, Maximum and Minimum are set before Value, so Value is checked
            // against the restored range. A saved Value outside that range makes NumericUpDown
            // throw, which ends the restore.
            this.firstOvrPrm1.DecimalPlaces = Convert.ToInt32(attributes["firstOvrPrm1DecimalPlaces"].Value);
            this.firstOvrPrm1.Maximum = Convert.ToDecimal(attributes["firstOvrPrm1Maximum"].Value);
            this.firstOvrPrm1.Minimum = Convert.ToDecimal(attributes["firstOvrPrm1Minimum"].Value);
            this.firstOvrPrm1.Increment = Convert.ToDecimal(attributes["firstOvrPrm1Increment"].Value);
            this.firstOvrPrm1.Value = Convert.ToDecimal(attributes["firstOvrPrm1Value"].Value);
            this.firstOvrPrm2.DecimalPlaces = Convert.ToInt32(attributes["firstOvrPrm2DecimalPlaces"].Value);
            this.firstOvrPrm2.Maximum = Convert.ToDecimal(attributes["firstOvrPrm2Maximum"].Value);
            this.firstOvrPrm2.Minimum = Convert.ToDecimal(attributes["firstOvrPrm2Minimum"].Value);
            this.firstOvrPrm2.Increment = Convert.ToDecimal(attributes["firstOvrPrm2Increment"].Value);
            this.firstOvrPrm2.Value = Convert.ToDecimal(attributes["firstOvrPrm2Value"].Value);
            this.firstOvrPrm3.DecimalPlaces = Convert.ToInt32(attributes["firstOvrPrm3DecimalPlaces"].Value);
            this.firstOvrPrm3.Maximum = Convert.ToDecimal(attributes["firstOvrPrm3Maximum"].Value);
            this.firstOvrPrm3.Minimum = Convert.ToDecimal(attributes["firstOvrPrm3Minimum"].Value);
            this.firstOvrPrm3.Increment = Convert.ToDecimal(attributes["firstOvrPrm3Increment"].Value);
            this.firstOvrPrm3.Value = Convert.ToDecimal(attributes["firstOvrPrm3Value"].Value);
            
          }
        }

        //get overlay second info 
        node = xmlDocument.SelectSingleNode("root/overlaySecond");
        if (node != null)
        {
          attributes = node.Attributes;
          if (attributes != null)
          {  
            // Same order as the first overlay: combo index first, then the three boxes, each
            // ending with Value.
            this.secondOverlayCB.SelectedIndex = Convert.ToInt32(attributes["SelectedIndex"].Value); 
            this.secondOvrPrm1.DecimalPlaces = Convert.ToInt32(attributes["secondOvrPrm1DecimalPlaces"].Value);
            this.secondOvrPrm1.Maximum = Convert.ToDecimal(attributes["secondOvrPrm1Maximum"].Value);
            this.secondOvrPrm1.Minimum = Convert.ToDecimal(attributes["secondOvrPrm1Minimum"].Value);
            this.secondOvrPrm1.Increment = Convert.ToDecimal(attributes["secondOvrPrm1Increment"].Value);
            this.secondOvrPrm1.Value = Convert.ToDecimal(attributes["secondOvrPrm1Value"].Value);
            this.secondOvrPrm2.DecimalPlaces = Convert.ToInt32(attributes["secondOvrPrm2DecimalPlaces"].Value);
            this.secondOvrPrm2.Maximum = Convert.ToDecimal(attributes["secondOvrPrm2Maximum"].Value);
            this.secondOvrPrm2.Minimum = Convert.ToDecimal(attributes["secondOvrPrm2Minimum"].Value);
            this.secondOvrPrm2.Increment = Convert.ToDecimal(attributes["secondOvrPrm2Increment"].Value);
            this.secondOvrPrm2.Value = Convert.ToDecimal(attributes["secondOvrPrm2Value"].Value);
            this.secondOvrPrm3.DecimalPlaces = Convert.ToInt32(attributes["secondOvrPrm3DecimalPlaces"].Value);
            this.secondOvrPrm3.Maximum = Convert.ToDecimal(attributes["secondOvrPrm3Maximum"].Value);
            this.secondOvrPrm3.Minimum = Convert.ToDecimal(attributes["secondOvrPrm3Minimum"].Value);
            this.secondOvrPrm3.Increment = Convert.ToDecimal(attributes["secondOvrPrm3Increment"].Value);
            this.secondOvrPrm3.Value = Convert.ToDecimal(attributes["secondOvrPrm3Value"].Value);
          }
        }

        //get indicator first info 
        node = xmlDocument.SelectSingleNode("root/indicatorFirst");
        if (node != null)
        {
          attributes = node.Attributes;
          if (attributes != null)
          {
            // Restored the same way as the overlays, using the firstInd attribute prefix.
            this.firstIndCB.SelectedIndex = Convert.ToInt32(attributes["SelectedIndex"].Value);
            this.firstIndPrm1.DecimalPlaces = Convert.ToInt32(attributes["firstIndPrm1DecimalPlaces"].Value);
            this.firstIndPrm1.Maximum = Convert.ToDecimal(attributes["firstIndPrm1Maximum"].Value);
            this.firstIndPrm1.Minimum = Convert.ToDecimal(attributes["firstIndPrm1Minimum"].Value);
            this.firstIndPrm1.Increment = Convert.ToDecimal(attributes["firstIndPrm1Increment"].Value);
            this.firstIndPrm1.Value = Convert.ToDecimal(attributes["firstIndPrm1Value"].Value);
            this.firstIndPrm2.DecimalPlaces = Convert.ToInt32(attributes["firstIndPrm2DecimalPlaces"].Value);
            this.firstIndPrm2.Maximum = Convert.ToDecimal(attributes["firstIndPrm2Maximum"].Value);
            this.firstIndPrm2.Minimum = Convert.ToDecimal(attributes["firstIndPrm2Minimum"].Value);
            this.firstIndPrm2.Increment = Convert.ToDecimal(attributes["firstIndPrm2Increment"].Value);
            this.firstIndPrm2.Value = Convert.ToDecimal(attributes["firstIndPrm2Value"].Value);
            this.firstIndPrm3.DecimalPlaces = Convert.ToInt32(attributes["firstIndPrm3DecimalPlaces"].Value);
            this.firstIndPrm3.Maximum = Convert.ToDecimal(attributes["firstIndPrm3Maximum"].Value);
            this.firstIndPrm3.Minimum = Convert.ToDecimal(attributes["firstIndPrm3Minimum"].Value);
            this.firstIndPrm3.Increment = Convert.ToDecimal(attributes["firstIndPrm3Increment"].Value);
            this.firstIndPrm3.Value = Convert.ToDecimal(attributes["firstIndPrm3Value"].Value);
          }
        }

        //get indicator second info 
        node = xmlDocument.SelectSingleNode("root/indicatorSecond");
        if (node != null)
        {
          attributes = node.Attributes;
          if (attributes != null)
          {
            // Last section restored, using the secondInd attribute prefix.
            this.secondIndCB.SelectedIndex = Convert.ToInt32(attributes["SelectedIndex"].Value);
            this.secondIndPrm1.DecimalPlaces = Convert.ToInt32(attributes["secondIndPrm1DecimalPlaces"].Value);
            this.secondIndPrm1.Maximum = Convert.ToDecimal(attributes["secondIndPrm1Maximum"].Value);
            this.secondIndPrm1.Minimum = Convert.ToDecimal(attributes["secondIndPrm1Minimum"].Value);
            this.secondIndPrm1.Increment = Convert.ToDecimal(attributes["secondIndPrm1Increment"].Value);
            this.secondIndPrm1.Value = Convert.ToDecimal(attributes["secondIndPrm1Value"].Value);
            this.secondIndPrm2.DecimalPlaces = Convert.ToInt32(attributes["secondIndPrm2DecimalPlaces"].Value);
            this.secondIndPrm2.Maximum = Convert.ToDecimal(attributes["secondIndPrm2Maximum"].Value);
            this.secondIndPrm2.Minimum = Convert.ToDecimal(attributes["secondIndPrm2Minimum"].Value);
            this.secondIndPrm2.Increment = Convert.ToDecimal(attributes["secondIndPrm2Increment"].Value);
            this.secondIndPrm2.Value = Convert.ToDecimal(attributes["secondIndPrm2Value"].Value);
            this.secondIndPrm3.DecimalPlaces = Convert.ToInt32(attributes["secondIndPrm3DecimalPlaces"].Value);
            this.secondIndPrm3.Maximum = Convert.ToDecimal(attributes["secondIndPrm3Maximum"].Value);
            this.secondIndPrm3.Minimum = Convert.ToDecimal(attributes["secondIndPrm3Minimum"].Value);
            this.secondIndPrm3.Increment = Convert.ToDecimal(attributes["secondIndPrm3Increment"].Value);
            this.secondIndPrm3.Value = Convert.ToDecimal(attributes["secondIndPrm3Value"].Value);
          }
        }

        // The handler is called with null sender and args, so it must not depend on either. It is
        // reached only when every present section loaded without an exception.
        this.updateButton_Click(null, null);
      }
      catch (Exception)
      {
      }
      }
    } 

    /// <summary>
    /// Makes the option lists match the current mode. The count checks make repeated calls
    /// harmless: an entry is removed only when the list still has it and re-added only when it is
    /// missing. Removal is by position, so index 6 of the overlay combos and index 12 of the
    /// indicator combos must be the entries that the other branch appends.
    /// </summary>
    private void CorrectDisplayAndOverlaysOptions()
    {
      int left = 0;

      if (this.frequency == Frequency.intraDay)
      {
        // Intraday hides the display and indicator groups and moves the update button into the
        // indicator group's left position, at y 57.
        this.groupBoxDisplay.Visible = false;
        this.groupBoxInd.Visible = false;
        left = this.groupBoxInd.Left;
        this.updateButton.Location = new Point(left, 57);

        if (this.firstOverlayCB.Items.Count == 7)
        {
          // The selection is moved to 0 before the entry is removed, so the combo never points at
          // an item that no longer exists.
          if (this.firstOverlayCB.SelectedIndex == 6)
            this.firstOverlayCB.SelectedIndex = 0;
          this.firstOverlayCB.Items.RemoveAt(6);
        }

        if (this.secondOverlayCB.Items.Count == 7)
        {
          if (this.secondOverlayCB.SelectedIndex == 6)
            this.secondOverlayCB.SelectedIndex = 0;
          this.secondOverlayCB.Items.RemoveAt(6);
        }
      }
      else
      {
        this.groupBoxDisplay.Visible = true;
        this.groupBoxInd.Visible = true;
        // Otherwise the button sits 4 pixels to the right of the display group.
        left = this.groupBoxDisplay.Left + this.groupBoxDisplay.Width + 4;
        this.updateButton.Location = new Point(left, 57);

        // With 6 items the seventh entry is missing, so it is appended back at index 6.
        if (this.firstOverlayCB.Items.Count == 6)
          this.firstOverlayCB.Items.Add("Parabolic SAR");

        if (this.secondOverlayCB.Items.Count == 6)
          this.secondOverlayCB.Items.Add("Parabolic SAR");
      }

      // ETF navigation removes the thirteenth indicator entry (index 12) from both indicator
      // combos. Any other mode appends it again when only 12 entries remain.
      if (mainForm.navigationMode == MainForm.NavigationMode.ETFTickers)
      {
        if (this.firstIndCB.Items.Count == 13)
        {
          if (this.firstIndCB.SelectedIndex == 12)
            this.firstIndCB.SelectedIndex = 0;
          this.firstIndCB.Items.RemoveAt(12);
        }

        if (this.secondIndCB.Items.Count == 13)
        {
          if (this.secondIndCB.SelectedIndex == 12)
            this.secondIndCB.SelectedIndex = 0;
          this.secondIndCB.Items.RemoveAt(12);
        }
      }
      else
      {
        if (this.firstIndCB.Items.Count == 12)
          this.firstIndCB.Items.Add("PMI - Price Momentum Index");

        if (this.secondIndCB.Items.Count == 12)
          this.secondIndCB.Items.Add("PMI - Price Momentum Index");
      }
    }

    private void zoomInToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SetZoomDirection(Magnify.In, this.topChart);
    }

    private void zoomOutToolStripMenuItem_Click(object sender, EventArgs e)
    {
      SetZoomDirection(Magnify.Out, this.topChart);
    }

    /// <summary>
    /// The zoom state is reset before the default direction is applied, and the data is then
    /// requested again and redrawn.
    /// </summary>
    private void zoomDefaultToolStripMenuItem_Click(object sender, EventArgs e)
    {
      InitAllHolderZoomState();
      SetZoomDirection(Magnify.Default, this.topChart);
      InitRequests(this.action.internalParameter);
      DoDisplay();
    }

    /// <summary>
    /// Called by the base class when the visible region changes. The order matters: the region is
    /// computed from topChart, frequency is chosen from it, and only then are requests built and
    /// the display drawn.
    /// </summary>
    protected override void UpdateCurrentRegion(EventArgs e)
    {
      CalculateCurrentRegion(e, this.topChart);

      SetFrequencyByDisplayPeriod();

      InitRequests(this.action.internalParameter);
      DoDisplay();
    }
#endregion

    /// <summary>
    /// Chooses the bar frequency from how long ago the zoomed region starts and how wide it is. A
    /// start within 3650 days of now with a width of at most 1095 days gives daily; a start within
    /// 3650 days with a wider span gives weekly; an older start gives monthly whatever the width.
    /// For example, a start 1826 days ago and an end 365 days ago give a 1461-day width, so the
    /// result is weekly.
    /// </summary>
    private void SetFrequencyByDisplayPeriod()
    {
      TimeSpan regionOffset = DateTime.Now.Subtract(Utils.DateTime(this.magnifyBeginDate));

      TimeSpan zoomInterval = Utils.DateTime(this.magnifyEndDate).Subtract(Utils.DateTime(this.magnifyBeginDate));

      // All three check marks are cleared first, so exactly one ends up checked below.
      this.historyToolStripMenuItem.Enabled = true;
      this.monthlyToolStripMenuItem.Checked = false;
      this.weellyToolStripMenuItem.Checked = false;
      this.dailyToolStripMenuItem.Checked = false;

      if (regionOffset.TotalDays <= 3650)
        if (zoomInterval.TotalDays <= 1095)
        {
          this.frequency = Frequency.daily;
          dailyToolStripMenuItem.Checked = true;
         }
        else
        {
          this.frequency = Frequency.weekly;
          weellyToolStripMenuItem.Checked = true;
        }
      else
      {
        this.frequency = Frequency.monthly;
        monthlyToolStripMenuItem.Checked = true;
      }

      // The chart's time axis increment is then set to match the frequency just chosen.
      CommonFunctions.SetTimeIncrement(this.topChart, this.frequency);
    }

    #region Clear ovrs and indicators per Main Pirce
    /// <summary>
    /// Maps context.HistoryPeriod to a skip count and a delete count, then thins volume1 with them.
    /// Any period string not listed leaves both at 0, so nothing is removed.
    /// </summary>
    private void ClearOverlaysAndIndicatorsByMainPrice()
    {
      int skeep = 0;
      int delete = 0;
      
      switch (context.HistoryPeriod)
      {
        case "year2":
          skeep = 2;
          delete = 1;
          break;
        case "year3":
          skeep = 1;
          delete = 1;
          break;
        case "year5":
          skeep = 1;
          delete = 5;
          break;
        case "year10":
          skeep = 1;
          delete = 6;
          break;
        case "year15":
          skeep = 1;
          delete = 12;
          break;
        case "year20":
          skeep = 1;
          delete = 12;
          break;
        case "year25":
          skeep = 1;
          delete = 12;
          break;
        case "year30":
          skeep = 1;
          delete = 12;
          break;
        case "custom":
          // For "custom", the age of baseDate picks the same pairs as the fixed periods, and
          // anything beyond five years gets 1 and 10. For example, a baseDate 800 days old is over
          // 730 but at most 1095 days, so skeep is 1 and delete is 1.
          TimeSpan dif = DateTime.Now- this.baseDate;
          if (dif.Days <= 365)
          {
            skeep = 0;
            delete = 0;
          }
          else if (dif.Days <= (365 * 2))
          {
            skeep = 2;
            delete = 1;
          }
          else if (dif.Days <= (365 * 3))
          {
            skeep = 1;
            delete = 1;
          }
          else if (dif.Days <= (365 * 5))
          {
            skeep = 1;
            delete = 5;
          }
          else 
          {
            skeep = 1;
            delete = 10;
          }
          break;
      }
      
      // Only volume1 is thinned here.
      this.ClearIndicatorOvrSeries(this.volume1, skeep, delete);
    }

    /// <summary>
    /// Walks the series from the last point to the first. A point is a candidate only when GetIndex
    /// finds no matching X in line1 (it returns -1). Matched points are never removed and do not
    /// advance the counters. Among candidates, the method removes delete of them in a row, keeps
    /// skeep more, and keeps one more while resetting both counters. With skeep 1 and delete 5 that
    /// means 5 removed, then 2 kept, and so on. An empty series or a delete of 0 leaves the series
    /// unchanged.
    /// </summary>
    private void ClearIndicatorOvrSeries(Steema.TeeChart.Styles.Series serie, int skeep, int delete)
    {
      int i = 0;
      int index = 0;

      if (serie.XValues.Count > 0 && delete > 0)
      {
        int skeepSteps = skeep;
        int deleteSteps = delete;

        // Iterating backwards means RemoveAt(i) only shifts points that have already been visited.
        for (i = serie.XValues.Count - 1; i >= 0; i--)
        {
          index = GetIndex(this.line1.XValues, serie.XValues[i]);
          if (index == -1)
          {
            if (deleteSteps > 0)
            {
              // Y and X are removed at the same index, so the two value lists stay aligned.
              serie.YValues.RemoveAt(i);
              serie.XValues.RemoveAt(i);
              deleteSteps -= 1;
            }
            else
            {
              if (skeepSteps == 0)
              {
                // This candidate is kept and both counters are refilled, so each cycle keeps skeep
                // plus 1 candidates.
                deleteSteps = delete;
                skeepSteps = skeep;
              }
              else
              {
                skeepSteps -= 1;
              }
            }
          }
        }
      }
    }
    #endregion
  }
}
