using System.ComponentModel;
using System.Windows.Forms;

namespace SolbeTix.Controls
{
  partial class ReportPitchBookListControl
  {
    /// <summary> 
    /// Clean up any resources being used.
    /// </summary>
    /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
    protected override void Dispose(bool disposing)
    {
      if (disposing && (components != null))
      {
        components.Dispose();
      }
      base.Dispose(disposing);
    }

    #region Component Designer generated code

    /// <summary> 
    /// Required method for Designer support - do not modify 
    /// the contents of this method with the code editor.
    /// </summary>
    private void InitializeComponent()
    {
      this.components = new System.ComponentModel.Container();
      System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(ReportPitchBookListControl));
      this.ReportPitchBookCBL = new System.Windows.Forms.ComboBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.imageList1 = new System.Windows.Forms.ImageList(this.components);
      this.buttonNextReportPitchBook = new System.Windows.Forms.Button();
      this.buttonPrevReportPitchBook = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // ReportPitchBookCBL
      // 
      this.ReportPitchBookCBL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.ReportPitchBookCBL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ReportPitchBookCBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ReportPitchBookCBL.ItemHeight = 13;
      this.ReportPitchBookCBL.Items.AddRange(new object[] {
            "None"});
      this.ReportPitchBookCBL.Location = new System.Drawing.Point(2, 0);
      this.ReportPitchBookCBL.MaxDropDownItems = 15;
      this.ReportPitchBookCBL.Name = "ReportPitchBookCBL";
      this.ReportPitchBookCBL.Size = new System.Drawing.Size(216, 21);
      this.ReportPitchBookCBL.TabIndex = 0;
      this.ReportPitchBookCBL.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ReportPitchBookCBL_DrawItem);
      // 
      // toolTip1
      // 
      this.toolTip1.AutomaticDelay = 5;
      this.toolTip1.AutoPopDelay = 5000;
      this.toolTip1.InitialDelay = 5;
      this.toolTip1.OwnerDraw = true;
      this.toolTip1.ReshowDelay = 1;
      this.toolTip1.UseAnimation = false;
      this.toolTip1.UseFading = false;
      this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
      // 
      // imageList1
      // 
      this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
      this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
      this.imageList1.Images.SetKeyName(0, "Expand1.bmp");
      this.imageList1.Images.SetKeyName(1, "Colaps1.bmp");
      // 
      // buttonNextReportPitchBook
      // 
      this.buttonNextReportPitchBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.buttonNextReportPitchBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonNextReportPitchBook.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
      this.buttonNextReportPitchBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
      this.buttonNextReportPitchBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonNextReportPitchBook.ImageIndex = 1;
      this.buttonNextReportPitchBook.Location = new System.Drawing.Point(202, 12);
      this.buttonNextReportPitchBook.Name = "buttonNextReportPitchBook";
      this.buttonNextReportPitchBook.Size = new System.Drawing.Size(15, 9);
      this.buttonNextReportPitchBook.TabIndex = 38;
      this.buttonNextReportPitchBook.UseVisualStyleBackColor = true;
      this.buttonNextReportPitchBook.Visible = false;
      this.buttonNextReportPitchBook.Click += new System.EventHandler(this.buttonNextReportPitchBook_Click);
      // 
      // buttonPrevReportPitchBook
      // 
      this.buttonPrevReportPitchBook.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom)));
      this.buttonPrevReportPitchBook.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonPrevReportPitchBook.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
      this.buttonPrevReportPitchBook.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
      this.buttonPrevReportPitchBook.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonPrevReportPitchBook.ImageIndex = 0;
      this.buttonPrevReportPitchBook.Location = new System.Drawing.Point(202, 2);
      this.buttonPrevReportPitchBook.Name = "buttonPrevReportPitchBook";
      this.buttonPrevReportPitchBook.Size = new System.Drawing.Size(15, 9);
      this.buttonPrevReportPitchBook.TabIndex = 37;
      this.buttonPrevReportPitchBook.UseVisualStyleBackColor = true;
      this.buttonPrevReportPitchBook.Visible = false;
      this.buttonPrevReportPitchBook.Click += new System.EventHandler(this.buttonPrevReportPitchBook_Click);
      // 
      // ReportPitchBookListControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      this.Controls.Add(this.ReportPitchBookCBL);
      this.Controls.Add(this.buttonNextReportPitchBook);
      this.Controls.Add(this.buttonPrevReportPitchBook);
      this.Name = "ReportPitchBookListControl";
      this.Size = new System.Drawing.Size(220, 23);
      this.ResumeLayout(false);

    }
    #endregion

    public System.Windows.Forms.ComboBox ReportPitchBookCBL;
    private ToolTip toolTip1;
    private Button buttonPrevReportPitchBook;
    private Button buttonNextReportPitchBook;
    private ImageList imageList1;
  }
}
