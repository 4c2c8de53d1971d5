/*
 * Wraps a drop-down list of upper-case entries with previous and next buttons that move the
 * selection by one. SetList replaces the entries and widens the drop-down to fit the longest, and
 * GetList reads them back. The ReportPitchBook property reads or sets the selected entry, adding
 * unseen text at the top through AddItem. The buttons never wrap.
 */
using System;
using System.Collections.Specialized;
using System.Drawing;
using System.Windows.Forms;

using SolbeTix.Constants;
using SolbeTix.Management;

namespace SolbeTix.Controls
{
  public partial class ReportPitchBookListControl : UserControl
  {
    /// <summary>
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components = null;

    public ReportPitchBookListControl()
      : base()
    {
      InitializeComponent();

      // Selects the "None" entry that InitializeComponent adds, so it must follow that call.
      ReportPitchBookCBL.SelectedIndex = 0;
    }

    public static bool itIsColapsed = true;

    /// <summary>
    /// Copies entries in shown order; the cast assumes each entry is a string, as every entry added
    /// here is.
    /// </summary>
    public StringCollection GetList()
    {
      StringCollection resList = new StringCollection();

      for (int i = 0; i < ReportPitchBookCBL.Items.Count; i++)
        resList.Add((string)ReportPitchBookCBL.Items[i]);

      return (resList);
    }

    public void SetList(StringCollection list)
    {
      ReportPitchBookCBL.Items.Clear();

      // Starting from the current width, the 30 below is added on every call with entries: width
      // 216 with narrower items gives 246, while a widest item of 250 gives 280.
      float maxWidth = ReportPitchBookCBL.DropDownWidth;

      if (list.Count > 0)
      {
        Graphics graphics = null;
        try
        {
          graphics = CreateGraphics();

          for (int i = 0; i < list.Count; i++)
            maxWidth = Math.Max(maxWidth, graphics.MeasureString(list[i], ReportPitchBookCBL.Font).Width);
        }
        finally
        {
          if (graphics != null)
            graphics.Dispose();
        }

        maxWidth += 30;

        string[] arrayItems = new string[list.Count];
        list.CopyTo(arrayItems, 0);
        ReportPitchBookCBL.Items.AddRange(arrayItems);
      }

      ReportPitchBookCBL.DropDownWidth = (int)maxWidth;
      ReportPitchBookCBL.Refresh();
    }

    public static StringCollection compositesTickersList = new StringCollection();

    public string ReportPitchBook
    {
      get
      {
        // With no selection, the upper-cased box text is found or added and then selected. Empty
        // text finds nothing, so an empty string is returned.
        if (ReportPitchBookCBL.SelectedIndex == -1)
        {
          string item = ReportPitchBookCBL.Text.ToUpper();
          int index = AddItem(item);
          // AddItem returns -1 for an entry it just inserted, so the entry is looked up again at
          // its new index 0.
          if (index == -1)
            index = ReportPitchBookCBL.Items.IndexOf(item);
          if (index != -1)
            ReportPitchBookCBL.SelectedIndex = index;
        }

        if (ReportPitchBookCBL.SelectedIndex == -1)
          return (string.Empty);
        else
          return ((string)ReportPitchBookCBL.Items[ReportPitchBookCBL.SelectedIndex]);
      }

      set
      {
        if (value != null)
        {
          string item = value.Trim().ToUpper();
          int index = AddItem(item);
          if (index == -1)
            index = ReportPitchBookCBL.Items.IndexOf(item);
          if (index != -1)
            ReportPitchBookCBL.SelectedIndex = index;
        }
      }
    }

    /// <summary>
    /// Ignores null or empty input. An existing entry returns its index; a new one goes to the top,
    /// shifting others down, and returns -1.
    /// </summary>
    public int AddItem(string item)
    {
      int returnValue = -1;
      if ((item != null) && (item.Length != 0))
      {
        if (!ReportPitchBookCBL.Items.Contains(item))
          ReportPitchBookCBL.Items.Insert(0, item);
        else
          returnValue = ReportPitchBookCBL.Items.IndexOf(item);
      }

      return (returnValue);
    }


    private void toolTip1_Draw(object sender, DrawToolTipEventArgs e)
    {
      CommonFunctions.DrawToolTip(e);
    }

    private void buttonNextReportPitchBook_Click(object sender, EventArgs e)
    {
      if (ReportPitchBookCBL.SelectedIndex >= 0 && ReportPitchBookCBL.SelectedIndex < ReportPitchBookCBL.Items.Count - 1)
      {
        ReportPitchBookCBL.SelectedIndex++;
      }
    }

    private void buttonPrevReportPitchBook_Click(object sender, EventArgs e)
    {
      if (ReportPitchBookCBL.SelectedIndex > 0)
      {
        ReportPitchBookCBL.SelectedIndex--;
      }
    }

    private void ReportPitchBookCBL_DrawItem(object sender, System.Windows.Forms.DrawItemEventArgs e)
    {
      CommonFunctions.DrawItem((ComboBox)sender, e, ConstantsHolder.colorCol0, ConstantsHolder.colorCol2, Color.LightBlue, false);
    }
  }
}
