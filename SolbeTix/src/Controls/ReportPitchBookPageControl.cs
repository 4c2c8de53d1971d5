/*
 * Pairs a drop-down list of upper-case page entries with previous and next buttons. SetList
 * replaces the entries and widens the drop-down to fit the longest, and GetList reads them back.
 * The ReportPitchBookPage property reads or sets the selection, adding unseen text at the top
 * through AddItem. Next wraps from the last entry to the first, while previous stops at the first.
 * Each selection change repaints both buttons to show which moves are open.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using SolbeTix.Constants;
using SolbeTix.Management;
using SolbeTix.Properties;

namespace SolbeTix.Controls
{
  public partial class ReportPitchBookPageControl : UserControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ReportPitchBookPageControl()
      : base()
    {
      InitializeComponent();

      // Selects the "None" entry added in InitializeComponent; this also raises the
      // selection-change handler, which sets the button images.
      ReportPitchBookPageCBL.SelectedIndex = 0;
    }

    public static bool itIsColapsed = true;

    public StringCollection GetList()
    {
      StringCollection resList = new StringCollection();

      for (int i = 0; i < ReportPitchBookPageCBL.Items.Count; i++)
        resList.Add((string)ReportPitchBookPageCBL.Items[i]);

      return (resList);
    }

    public void SetList(StringCollection list)
    {
      ReportPitchBookPageCBL.Items.Clear();

      // The width starts at the current drop-down width, so the 30 of padding is added on every
      // call with entries, even when no string is wider.
      float maxWidth = ReportPitchBookPageCBL.DropDownWidth;

      if (list.Count > 0)
      {
        Graphics graphics = null;
        try
        {
          graphics = CreateGraphics();

          for (int i = 0; i < list.Count; i++)
            maxWidth = Math.Max(maxWidth, graphics.MeasureString(list[i], ReportPitchBookPageCBL.Font).Width);
        }
        finally
        {
          if (graphics != null)
            graphics.Dispose();
        }

        maxWidth += 30;

        string[] arrayItems = new string[list.Count];
        list.CopyTo(arrayItems, 0);
        ReportPitchBookPageCBL.Items.AddRange(arrayItems);
      }

      ReportPitchBookPageCBL.DropDownWidth = (int)maxWidth;
      ReportPitchBookPageCBL.Refresh();
    }

    public static StringCollection compositesTickersList = new StringCollection();

    public string ReportPitchBookPage
    {
      get
      {
        // With no selection, the upper-cased box text is found or added and then selected. Empty
        // text selects nothing, so an empty string is returned.
        if (ReportPitchBookPageCBL.SelectedIndex == -1)
        {
          string item = ReportPitchBookPageCBL.Text.ToUpper();
          int index = AddItem(item);
          if (index != -1)
            ReportPitchBookPageCBL.SelectedIndex = index;
        }
        
        if (ReportPitchBookPageCBL.SelectedIndex == -1)
          return (string.Empty);
        else
          return ((string)ReportPitchBookPageCBL.Items[ReportPitchBookPageCBL.SelectedIndex]);
      }

      set
      {
        if (value != null)
        {
          // Trims and upper-cases the value, so "  p1 " matches an existing "P1" entry rather than
          // adding a duplicate.
          string item = value.Trim().ToUpper();
          int index = AddItem(item);
          if (index != -1)
            ReportPitchBookPageCBL.SelectedIndex = index;
        }
      }
    }

    /// <summary>
    /// Null or empty input is ignored. An existing item returns its index; a new one goes to the
    /// top, shifting the others, and returns 0.
    /// </summary>
    public int AddItem(string item)
    {
      int returnValue = -1;
      if ((item != null) && (item.Length != 0))
      {
        if (!ReportPitchBookPageCBL.Items.Contains(item))
        {
          ReportPitchBookPageCBL.Items.Insert(0, item);
          returnValue = 0;
        }
        else
          returnValue = ReportPitchBookPageCBL.Items.IndexOf(item);
      }

      return (returnValue);
    }

    private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
    {
      CommonFunctions.DrawToolTip(e);
    }

    /// <summary>
    /// Steps down one entry; at the last entry it wraps to 0. Nothing happens when nothing is
    /// selected.
    /// </summary>
    private void buttonNextReportPitchBookPage_Click(object sender, EventArgs e)
    {
      if (ReportPitchBookPageCBL.SelectedIndex >= 0 && ReportPitchBookPageCBL.SelectedIndex < ReportPitchBookPageCBL.Items.Count - 1)
      {
        ReportPitchBookPageCBL.SelectedIndex++;
      }
      else if (ReportPitchBookPageCBL.SelectedIndex >= 0 && ReportPitchBookPageCBL.SelectedIndex == (ReportPitchBookPageCBL.Items.Count - 1))
      {
        ReportPitchBookPageCBL.SelectedIndex = 0;
      }
    }

    /// <summary>
    /// Moves up one entry and stops at the first; unlike next, it does not wrap.
    /// </summary>
    private void buttonPrevReportPitchBookPage_Click(object sender, EventArgs e)
    {
      if (ReportPitchBookPageCBL.SelectedIndex > 0)
      {
        ReportPitchBookPageCBL.SelectedIndex--;
      }
    }

    /// <summary>
    /// Swaps the button images. A single entry shows both inactive, and the first entry shows only
    /// next as active. Any other entry shows both as active, since next wraps even from the last
    /// entry.
    /// </summary>
    private void ReportPitchBookPageCBL_SelectedIndexChanged(object sender, EventArgs e)
    {
      int count = ReportPitchBookPageCBL.Items.Count;
      if (count == 1)
      {
        buttonNextReportPitchBookPage.BackgroundImage = Resources.next_notActive;
        buttonPrevReportPitchBookPage.BackgroundImage = Resources.prev_notactive;
      }
      else if (ReportPitchBookPageCBL.SelectedIndex == 0)
      {
        buttonNextReportPitchBookPage.BackgroundImage = Resources.next;
        buttonPrevReportPitchBookPage.BackgroundImage = Resources.prev_notactive;
      }
      else
      {
        buttonNextReportPitchBookPage.BackgroundImage = Resources.next;
        buttonPrevReportPitchBookPage.BackgroundImage = Resources.prev;
      }
    }

    private void ReportPitchBookPageCBL_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, Color.LightBlue, false);
    }
  }
}
