using System.ComponentModel;
using System.Windows.Forms;

namespace SolbeTix.Controls
{
  partial class ReportPitchBookPageControl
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
      this.ReportPitchBookPageCBL = new System.Windows.Forms.ComboBox();
      this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
      this.buttonNextReportPitchBookPage = new System.Windows.Forms.Button();
      this.buttonPrevReportPitchBookPage = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // ReportPitchBookPageCBL
      // 
      this.ReportPitchBookPageCBL.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
      this.ReportPitchBookPageCBL.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
      this.ReportPitchBookPageCBL.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.ReportPitchBookPageCBL.IntegralHeight = false;
      this.ReportPitchBookPageCBL.ItemHeight = 13;
      this.ReportPitchBookPageCBL.Items.AddRange(new object[] {
            "None"});
      this.ReportPitchBookPageCBL.Location = new System.Drawing.Point(2, 0);
      this.ReportPitchBookPageCBL.MaxDropDownItems = 15;
      this.ReportPitchBookPageCBL.Name = "ReportPitchBookPageCBL";
      this.ReportPitchBookPageCBL.RightToLeft = System.Windows.Forms.RightToLeft.No;
      this.ReportPitchBookPageCBL.Size = new System.Drawing.Size(198, 21);
      this.ReportPitchBookPageCBL.TabIndex = 0;
      this.ReportPitchBookPageCBL.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.ReportPitchBookPageCBL_DrawItem);
      this.ReportPitchBookPageCBL.SelectedIndexChanged += new System.EventHandler(this.ReportPitchBookPageCBL_SelectedIndexChanged);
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
      // buttonNextReportPitchBookPage
      // 
      this.buttonNextReportPitchBookPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonNextReportPitchBookPage.BackgroundImage = global::SolbeTix.Properties.Resources.next_notActive;
      this.buttonNextReportPitchBookPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonNextReportPitchBookPage.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
      this.buttonNextReportPitchBookPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
      this.buttonNextReportPitchBookPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonNextReportPitchBookPage.ImageIndex = 1;
      this.buttonNextReportPitchBookPage.Location = new System.Drawing.Point(201, 9);
      this.buttonNextReportPitchBookPage.Name = "buttonNextReportPitchBookPage";
      this.buttonNextReportPitchBookPage.Size = new System.Drawing.Size(15, 13);
      this.buttonNextReportPitchBookPage.TabIndex = 38;
      this.buttonNextReportPitchBookPage.UseVisualStyleBackColor = true;
      this.buttonNextReportPitchBookPage.Click += new System.EventHandler(this.buttonNextReportPitchBookPage_Click);
      // 
      // buttonPrevReportPitchBookPage
      // 
      this.buttonPrevReportPitchBookPage.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Right)));
      this.buttonPrevReportPitchBookPage.BackgroundImage = global::SolbeTix.Properties.Resources.prev_notactive;
      this.buttonPrevReportPitchBookPage.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonPrevReportPitchBookPage.FlatAppearance.BorderColor = System.Drawing.Color.LightSteelBlue;
      this.buttonPrevReportPitchBookPage.FlatAppearance.MouseDownBackColor = System.Drawing.Color.LightSteelBlue;
      this.buttonPrevReportPitchBookPage.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonPrevReportPitchBookPage.ImageIndex = 0;
      this.buttonPrevReportPitchBookPage.Location = new System.Drawing.Point(201, 0);
      this.buttonPrevReportPitchBookPage.Name = "buttonPrevReportPitchBookPage";
      this.buttonPrevReportPitchBookPage.Size = new System.Drawing.Size(15, 13);
      this.buttonPrevReportPitchBookPage.TabIndex = 37;
      this.buttonPrevReportPitchBookPage.UseVisualStyleBackColor = true;
      this.buttonPrevReportPitchBookPage.Click += new System.EventHandler(this.buttonPrevReportPitchBookPage_Click);
      // 
      // ReportPitchBookPageControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
      this.Controls.Add(this.buttonNextReportPitchBookPage);
      this.Controls.Add(this.buttonPrevReportPitchBookPage);
      this.Controls.Add(this.ReportPitchBookPageCBL);
      this.Name = "ReportPitchBookPageControl";
      this.Size = new System.Drawing.Size(218, 23);
      this.ResumeLayout(false);

    }
    #endregion

    public System.Windows.Forms.ComboBox ReportPitchBookPageCBL;
    private ToolTip toolTip1;
    private Button buttonPrevReportPitchBookPage;
    private Button buttonNextReportPitchBookPage;
  }
}
