/*
 * Lets the user choose the main industry group and the S&P 500 weighting used as the FVR
 * comparison, and keeps those choices in the shared context. Init derives default main and compare
 * codes from context.ticker through mainForm.dataTableFull. It then selects the combo item that
 * matches context.compareForFVR. After that, the explorer dialog replaces the main group and the
 * combo replaces compareForFVR. Each of those ends in parent.goUltraButton_Click. The name box and
 * type label are for display only; context holds the codes.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// Toolbar strip for picking the main industry group and the S&amp;P 500 weighting it is
	/// compared with. Every change is written into context and then refreshes through parent.
	/// </summary>
	public class IndustryAnalysisFVRHistoryChoise : System.Windows.Forms.UserControl	{
		
		/// <summary>
		/// Source of dataTableFull for the ticker lookups in Init, and handed to the explorer
		/// dialog.
		/// </summary>
		public DorteRo.commonGUI.MainForm mainForm;
		/// <summary>
		/// Shared state written by every handler here: the main type and code, the compare type and
		/// code, and compareForFVR.
		/// </summary>
		public ContextBase context;
		/// <summary>
		/// Never assigned in this class, so the host must set it itself.
		/// </summary>
		public DorteRo.KeyStats.KeyStatsCommon.KeyStatsContextControl parent;

		#region COMPONENT DESIGNER CREATED VARIABLES			
		private System.ComponentModel.IContainer components;
		private System.Windows.Forms.Button buttonChoiseMain;
		private System.Windows.Forms.Label labelMainIndustryType;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxMainIndustryName;
		public System.Windows.Forms.Button goUltraButton;
		private System.Windows.Forms.ComboBox compareTypeComboBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.ImageList imageList1;

		#endregion
//-----------------------------------------------------------------------------
		public IndustryAnalysisFVRHistoryChoise()
		{
			
			InitializeComponent();			
		}
//-----------------------------------------------------------------------------

		public void Init(DorteRo.commonGUI.MainForm mf, ContextBase cnt)
		{
			mainForm = mf;
			context = cnt;

			DorteRo.commonGUI.IndustryExplorer mainIndExplorer = new DorteRo.commonGUI.IndustryExplorer();
			// An empty company name leaves the main and compare codes as context already held
			// them.
			string tikStr = commonManagement.CommonFunctions.GetCompanyName(context.ticker,false);

			if(tikStr.Length != 0)
			{
				// Looked up by context.ticker, so whenever a company name is found, the main and
				// compare fields are replaced by the ticker's own groups and any earlier picks are
				// lost.
				string tickerMIND = commonManagement.CommonFunctions.GetMIndByTicker(context.ticker, mainForm.dataTableFull);
				// Codes are built from the ticker's groups, e.g. industry "123" gives "ZI123M" and
				// sector "45" gives "ZS45M".
				context.mainIndustryAnalysisCode = "ZI" + tickerMIND + "M"; 
				context.typeOfMainIndustry = "MIND";
				string tickerSect = commonManagement.CommonFunctions.GetSectorByTicker(context.ticker, mainForm.dataTableFull); 
				context.compareIndustryAnalysisCode = "ZS" + tickerSect + "M"; 
				// The compare pair is written to context, but this control never displays it.
				context.typeOfCompareIndustry = "SECT";
				SetLabelType(labelMainIndustryType, context.typeOfMainIndustry);

				// The type was just set to "MIND", so only that case runs here.
				switch (context.typeOfMainIndustry)
				{					
					case "GSECT":
						textBoxMainIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.mainIndustryAnalysisCode);
						break;
					case "SECT":
						textBoxMainIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.mainIndustryAnalysisCode);
						break;
					case "MIND":
						textBoxMainIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.mainIndustryAnalysisCode);
						break;
					case "XIND":
						textBoxMainIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.mainIndustryAnalysisCode);
						break;
				}
			}
			// The first SelectedIndex set moves the box off -1 and raises SelectedIndexChanged,
			// which rewrites compareForFVR and calls parent, so parent must be assigned before
			// Init. Any value other than "SP500MW" or "SP5M" selects index 0.
			switch (context.compareForFVR)
			{
				case  ("SP500"):
				case  ("SP5E"):
					// On the first Init, a stored "SP500" selects index 0, and the change handler
					// then stores "SP5E" in its place.
					compareTypeComboBox.SelectedIndex = 0;
					break;
				case  ("SP500MW"):
				case  ("SP5M"):
					// On the first Init, a stored "SP500MW" selects index 1, and the change
					// handler rewrites it as "SP5M".
					compareTypeComboBox.SelectedIndex = 1;
					break;				
				default:
					compareTypeComboBox.SelectedIndex = 0;
					break;
			}
		}
//-----------------------------------------------------------------------------
		private void buttonChoiseMain_Click(object sender, System.EventArgs e)
		{
			DorteRo.commonGUI.IndustryExplorer mainIndExplorer = new DorteRo.commonGUI.IndustryExplorer();
			mainIndExplorer.mainForm = mainForm;
			// Cancelling leaves context and the display untouched and triggers no refresh.
			if (mainIndExplorer.ShowDialog() == DialogResult.OK)
			{
				// Only the main fields change; the compare pair and compareForFVR keep their
				// values.
				context.typeOfMainIndustry = mainIndExplorer.selectedType;
				context.mainIndustryAnalysisCode = mainIndExplorer.selectedAggTicker;
				SetLabelType(labelMainIndustryType, mainIndExplorer.selectedType);
				SetMainNameAndCode(textBoxMainIndustryName, mainIndExplorer.selectedName);
				// The refresh runs with the button as sender, after both context and the display
				// have been updated.
				parent.goUltraButton_Click(sender, e);				
			}
		}
//-----------------------------------------------------------------------------
		private void SetLabelType(Label labelType, string selectedType)
		{
			// Types other than these four leave the label text unchanged.
			switch (selectedType)
			{					
				case "GSECT":
					labelType.Text = "G Sector......:";
					break;
				case "SECT":
					labelType.Text = "Sector.........:";
					break;
				case "MIND":
					labelType.Text = "Industry.......:";
					break;
				case "XIND":
					labelType.Text = "SubIndustry:";
					break;
			}
		}
//-----------------------------------------------------------------------------
		private void SetMainNameAndCode(TextBox industryName, string selectedName)
		{
			// Only the display name is written; the code stays in context alone.
			industryName.Text = selectedName;
		}
//-----------------------------------------------------------------------------
		private void compareTypeComboBox_SelectedIndexChanged(object sender, System.EventArgs e)
		{
			// With no selection (-1) compareForFVR keeps its value, yet the refresh below still
			// runs.
			switch (compareTypeComboBox.SelectedIndex)
			{
				// Only these two codes are written here, so after any selection compareForFVR
				// holds "SP5E" or "SP5M", never the longer forms that Init also accepts.
				case  (0):
					context.compareForFVR = "SP5E";
					break;
				case  (1):
					context.compareForFVR = "SP5M";
					break;				
			}

			// Runs on every index change, including the one Init triggers, so a refresh also
			// happens during setup.
			parent.goUltraButton_Click(sender,e);

		}
//-----------------------------------------------------------------------------
				
		protected override void Dispose( bool disposing )
		{
			// Disposing components also releases imageList1, which was created on that container.
			if (disposing )
			{
				if (components != null) 
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
//-----------------------------------------------------------------------------
		#region Component Designer generated code
		/// <summary> 
		/// Required method for Designer support - do not modify 
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IndustryAnalysisFVRHistoryChoise));
			this.buttonChoiseMain = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.labelMainIndustryType = new System.Windows.Forms.Label();
			this.textBoxMainIndustryName = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.goUltraButton = new System.Windows.Forms.Button();
			this.compareTypeComboBox = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// buttonChoiseMain
			// 
			this.buttonChoiseMain.BackColor = System.Drawing.SystemColors.Control;
			this.buttonChoiseMain.ImageIndex = 0;
			this.buttonChoiseMain.ImageList = this.imageList1;
			this.buttonChoiseMain.Location = new System.Drawing.Point(244, 4);
			this.buttonChoiseMain.Name = "buttonChoiseMain";
			this.buttonChoiseMain.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
			this.buttonChoiseMain.Size = new System.Drawing.Size(25, 21);
			this.buttonChoiseMain.TabIndex = 37;
			this.buttonChoiseMain.Text = "...";
			this.buttonChoiseMain.UseVisualStyleBackColor = false;
			this.buttonChoiseMain.Click += new System.EventHandler(this.buttonChoiseMain_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Search.ico");
			this.imageList1.Images.SetKeyName(1, "lookup-blue3b.bmp");
			// 
			// labelMainIndustryType
			// 
			this.labelMainIndustryType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMainIndustryType.ForeColor = System.Drawing.Color.Black;
			this.labelMainIndustryType.Location = new System.Drawing.Point(3, 7);
			this.labelMainIndustryType.Name = "labelMainIndustryType";
			this.labelMainIndustryType.Size = new System.Drawing.Size(78, 15);
			this.labelMainIndustryType.TabIndex = 36;
			this.labelMainIndustryType.Text = "SubIndustry:";
			this.labelMainIndustryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// textBoxMainIndustryName
			// 
			this.textBoxMainIndustryName.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxMainIndustryName.Location = new System.Drawing.Point(82, 4);
			this.textBoxMainIndustryName.Name = "textBoxMainIndustryName";
			this.textBoxMainIndustryName.ReadOnly = true;
			this.textBoxMainIndustryName.Size = new System.Drawing.Size(160, 20);
			this.textBoxMainIndustryName.TabIndex = 35;
			this.textBoxMainIndustryName.Text = "MOVIES/TV PROD/DISTRIB";
			// 
			// goUltraButton
			// 
			this.goUltraButton.BackColor = System.Drawing.SystemColors.Control;
			this.goUltraButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.goUltraButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.goUltraButton.Location = new System.Drawing.Point(409, 4);
			this.goUltraButton.Name = "goUltraButton";
			this.goUltraButton.Size = new System.Drawing.Size(38, 20);
			this.goUltraButton.TabIndex = 39;
			this.goUltraButton.Text = "Go>>";
			this.goUltraButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.goUltraButton.UseVisualStyleBackColor = false;
			// 
			// compareTypeComboBox
			// 
			this.compareTypeComboBox.DisplayMember = "Code";
			this.compareTypeComboBox.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.compareTypeComboBox.Items.AddRange(new object[] {
            "S&P 500 Eq(SP5E)",
            "S&P 500 Mrk(SP5M)"});
			this.compareTypeComboBox.Location = new System.Drawing.Point(289, 4);
			this.compareTypeComboBox.MaxLength = 23;
			this.compareTypeComboBox.Name = "compareTypeComboBox";
			this.compareTypeComboBox.Size = new System.Drawing.Size(118, 21);
			this.compareTypeComboBox.TabIndex = 38;
			this.compareTypeComboBox.ValueMember = "Code";
			this.compareTypeComboBox.SelectedIndexChanged += new System.EventHandler(this.compareTypeComboBox_SelectedIndexChanged);
			// 
			// label2
			// 
			this.label2.ForeColor = System.Drawing.Color.Black;
			this.label2.Location = new System.Drawing.Point(269, 7);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(21, 15);
			this.label2.TabIndex = 40;
			this.label2.Text = "vs.";
			// 
			// IndustryAnalysisFVRHistoryChoise
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(232)), ((System.Byte)(242)));
			this.Controls.Add(this.goUltraButton);
			this.Controls.Add(this.compareTypeComboBox);
			this.Controls.Add(this.buttonChoiseMain);
			this.Controls.Add(this.labelMainIndustryType);
			this.Controls.Add(this.textBoxMainIndustryName);
			this.Controls.Add(this.label2);
			this.Name = "IndustryAnalysisFVRHistoryChoise";
			this.Size = new System.Drawing.Size(451, 30);
			this.ResumeLayout(false);
			this.PerformLayout();

		}
		#endregion
//-----------------------------------------------------------------------------
	}
}
