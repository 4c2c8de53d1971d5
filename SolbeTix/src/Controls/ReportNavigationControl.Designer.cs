using System.ComponentModel;
using System.Windows.Forms;

namespace SolbeTix.Controls
{
  public class ReportNavigationControl : UserControl
  {
    /// <summary> 
    /// Required designer variable.
    /// </summary>
    private System.ComponentModel.IContainer components;

    public ReportNavigationControl()
			: base()
    {
      InitializeComponent();
    }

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
      this.buttonChoice = new System.Windows.Forms.Button();
      this.SuspendLayout();
      // 
      // buttonChoice
      // 
      this.buttonChoice.BackgroundImage = global::SolbeTix.Properties.Resources.Search;
      this.buttonChoice.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
      this.buttonChoice.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
      this.buttonChoice.FlatAppearance.BorderSize = 0;
      this.buttonChoice.FlatAppearance.MouseDownBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
      this.buttonChoice.FlatAppearance.MouseOverBackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
      this.buttonChoice.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
      this.buttonChoice.Location = new System.Drawing.Point(74, 19);
      this.buttonChoice.Name = "buttonChoice";
      this.buttonChoice.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
      this.buttonChoice.Size = new System.Drawing.Size(20, 20);
      this.buttonChoice.TabIndex = 56;
      this.buttonChoice.UseVisualStyleBackColor = true;
      // 
      // ReportNavigationControl
      // 
      this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
      this.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
      this.Controls.Add(this.buttonChoice);
      this.Name = "ReportNavigationControl";
      this.Size = new System.Drawing.Size(562, 42);
      this.ResumeLayout(false);

    }

    #endregion

    private Button buttonChoice;
  }
}
