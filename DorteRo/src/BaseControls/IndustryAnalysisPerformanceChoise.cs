/*
 * Keeps the main industry group and the benchmark in the shared context and shows each with a type
 * label and a read-only name. Init rebuilds the display from what context already holds. Labels
 * come from the stored types and the main name from a lookup. The compare name comes from a fixed
 * text, a group lookup or the request manager's index names. Two explorer dialogs, opened with
 * asCompare false or true, replace the main or compare pair, and SetCompareIndices lets other code
 * set an index benchmark directly. A SizeChanged handler switches between a one-row and a two-row
 * layout.
 */
using System;
using System.Windows.Forms;
using System.Drawing;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// Strip for picking a main industry group and a benchmark, either another group or an index.
	/// Picks only update context and the display; nothing here refreshes the view, which is left to
	/// whoever handles goUltraButton.
	/// </summary>
	public class IndustryAnalysisPerformanceChoise : System.Windows.Forms.UserControl	{
		
		/// <summary>
		/// Passed on to the request manager in Init and to each explorer dialog.
		/// </summary>
		public DorteRo.commonGUI.MainForm mainForm;
		public ContextBase context;
		/// <summary>
		/// Consulted only in Init's default branch, to tell whether a compare code is an index and
		/// to fetch its name.
		/// </summary>
		public DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestManager;
		
		#region COMPONENT DESIGNER CREATED VARIABLES			
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// Docked to fill the control and holding every child, so the layout handler moves controls
		/// inside it while its size follows the control's.
		/// </summary>
		private System.Windows.Forms.Panel panelIndustryAnalysisPad;
		private System.Windows.Forms.Button buttonChoiseCompare;
		private System.Windows.Forms.Button buttonChoiseMain;
		private System.Windows.Forms.Label labelCompareIndustryType;
		private System.Windows.Forms.Label labelMainIndustryType;
		private System.Windows.Forms.Label label4;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxCompareIndustryName;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxMainIndustryName;
		/// <summary>
		/// Public, and given no Click handler in this class.
		/// </summary>
		public System.Windows.Forms.Button goUltraButton;
		private System.Windows.Forms.ImageList imageList1;
		#endregion
//-----------------------------------------------------------------------------
		public IndustryAnalysisPerformanceChoise()
		{
			InitializeComponent();			
		}
//-----------------------------------------------------------------------------

		public void Init(DorteRo.commonGUI.MainForm mf,ContextBase cnt,DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest requestMngr)
		{			
			mainForm = mf;					
			context = cnt;
			requestManager = requestMngr;
			// The request manager is shared and gets this form written into it, so requestMngr
			// must not be null.
			requestManager.mainForm = mf;

			// Labels are set from the stored types first; a type outside the four group codes
			// shows the "Indices" label.
			SetLabelType(labelMainIndustryType,context.typeOfMainIndustry);
			// Both labels use the same mapping, so an index code on either side shows
			// "Indices.......:".
			SetLabelType(labelCompareIndustryType,context.typeOfCompareIndustry);

			DorteRo.commonGUI.IndustryExplorer mainIndExplorer = new DorteRo.commonGUI.IndustryExplorer();			
			
			// Names are looked up only for the four group types; any other type keeps whatever
			// text the box already shows.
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
			
			// The compare side accepts more types than the main side: the four groups, the two S&P
			// 500 codes, and index codes.
			switch (context.typeOfCompareIndustry)
			{					
				case "GSECT":
					textBoxCompareIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.compareIndustryAnalysisCode);
					break;
				case "SECT":
					textBoxCompareIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.compareIndustryAnalysisCode);
					break;
				case "MIND":
					textBoxCompareIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.compareIndustryAnalysisCode);
					break;
				case "XIND":
					textBoxCompareIndustryName.Text = commonManagement.CommonFunctions.GetAggCompositeNameByTicker(context.compareIndustryAnalysisCode);
					break;
				// The two S&P 500 types have fixed names and need no lookup.
				case "SP500MW":
					textBoxCompareIndustryName.Text = "S&P 500 Mkt. Wt.";
					break;
				case "SP500":
					textBoxCompareIndustryName.Text = "S&P 500 Eq. Wt.";
					break;
				default :
					// Any other code gets a name only when the request manager knows it as an
					// index; otherwise the box is left as it was.
					if(requestManager.ItIsIndexesCode(context.compareIndustryAnalysisCode))
					{
						textBoxCompareIndustryName.Text = requestManager.GetIndexName(context.compareIndustryAnalysisCode);
					}
					break;
			}
		}
//-----------------------------------------------------------------------------
		private void buttonChoiseMain_Click(object sender, System.EventArgs e)
		{
			DorteRo.commonGUI.IndustryExplorer mainIndExplorer = new DorteRo.commonGUI.IndustryExplorer();
			// asCompare false marks this as the main pick; the compare handler opens the same
			// dialog with it set to true.
			mainIndExplorer.asCompare = false;
			mainIndExplorer.mainForm = mainForm;
			if(mainIndExplorer.ShowDialog() == DialogResult.OK)
			{
				context.typeOfMainIndustry = mainIndExplorer.selectedType;
				context.mainIndustryAnalysisCode = mainIndExplorer.selectedAggTicker;
				SetLabelType(labelMainIndustryType,mainIndExplorer.selectedType);
				// Only the main pair and its display change; the compare pair is left as it was.
				SetMainNameAndCode(textBoxMainIndustryName,mainIndExplorer.selectedName);				
			}
		}
//-----------------------------------------------------------------------------
		private void buttonChoiseCompare_Click(object sender, System.EventArgs e)
		{
			DorteRo.commonGUI.IndustryExplorer mainIndExplorer = new DorteRo.commonGUI.IndustryExplorer();
			mainIndExplorer.mainForm = mainForm;
			mainIndExplorer.asCompare = true;
			// Cancelling leaves the compare choice untouched.
			if(mainIndExplorer.ShowDialog() == DialogResult.OK)
			{
				// SetLabelType shows "Indices.......:" for any selected type outside the four
				// group codes.
				context.typeOfCompareIndustry = mainIndExplorer.selectedType;
				context.compareIndustryAnalysisCode = mainIndExplorer.selectedAggTicker;
				SetLabelType(labelCompareIndustryType,mainIndExplorer.selectedType);
				SetMainNameAndCode(textBoxCompareIndustryName,mainIndExplorer.selectedName);
			}
		}
//-----------------------------------------------------------------------------
		public void SetCompareIndices(string tickerCode, string name)
		{		
			// The index code doubles as its type, so the label falls to "Indices" and a later Init
			// resolves the name through the default branch, unless the code is "SP500" or
			// "SP500MW".
			context.typeOfCompareIndustry = tickerCode;
			context.compareIndustryAnalysisCode = tickerCode;
			SetLabelType(labelCompareIndustryType, tickerCode);
			// The name is shown exactly as passed, with no lookup, and no dialog or refresh runs.
			SetMainNameAndCode(textBoxCompareIndustryName, name);
		}
//-----------------------------------------------------------------------------
		private void SetLabelType(Label labelType,string selectedType)
		{
			// The default branch means every call changes the label; for example, "SP500" or an
			// index code shows "Indices.......:".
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
				default:				
					labelType.Text = "Indices.......:";					
					break;
			}
		}
//-----------------------------------------------------------------------------
		private void SetMainNameAndCode(TextBox industryName,string selectedName)
		{
			// Writes the name only; callers keep the code in context.
			industryName.Text = selectedName;
		}
//-----------------------------------------------------------------------------
		private void IndustryAnalysisPerformanceChoise_SizeChanged(object sender, System.EventArgs e)
		{
			// 617 is the designed width. Below it the compare row moves to a second line under the
			// main one, and label4.Left records which layout is in place so controls move only
			// when the width crosses 617. Height is not changed here, so the host must allow at
			// least 71 pixels for the second row.
			if (this.Width < 617 && label4.Left != 25)
			{
				// For example, shrinking from 617 to 500 runs this branch and sets label4.Left to
				// 25. A further shrink to 400 finds Left already at 25 and moves nothing.
				label4.Location = new System.Drawing.Point(25,36);
				labelCompareIndustryType.Location = new System.Drawing.Point(5,53);
				textBoxCompareIndustryName.Location = new System.Drawing.Point(84,50);
				buttonChoiseCompare.Location = new System.Drawing.Point(246,50);
				goUltraButton.Location = new System.Drawing.Point(286,33);
			}
			else if(this.Width >= 617 && label4.Left != 278)
			{
				// These positions equal the designer's, so widening back to 617 or more restores
				// the one-row layout exactly.
				label4.Location = new System.Drawing.Point(278,8);
				labelCompareIndustryType.Location = new System.Drawing.Point(299,7);
				textBoxCompareIndustryName.Location = new System.Drawing.Point(378,5);
				buttonChoiseCompare.Location = new System.Drawing.Point(541,5);
				goUltraButton.Location = new System.Drawing.Point(569,5);
			}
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

		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.Resources.ResourceManager resources = new System.Resources.ResourceManager(typeof(IndustryAnalysisPerformanceChoise));
			this.panelIndustryAnalysisPad = new System.Windows.Forms.Panel();
			this.goUltraButton = new System.Windows.Forms.Button();
			this.buttonChoiseCompare = new System.Windows.Forms.Button();
			this.imageList1 = new System.Windows.Forms.ImageList(this.components);
			this.buttonChoiseMain = new System.Windows.Forms.Button();
			this.labelCompareIndustryType = new System.Windows.Forms.Label();
			this.labelMainIndustryType = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.textBoxCompareIndustryName = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.textBoxMainIndustryName = new ZBaseWrapper.CommonParts.ZRSTextBox.UserBox();
			this.panelIndustryAnalysisPad.SuspendLayout();
			this.SuspendLayout();
			// 
			// panelIndustryAnalysisPad
			// 
			this.panelIndustryAnalysisPad.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(223)), ((System.Byte)(232)), ((System.Byte)(242)));
			this.panelIndustryAnalysisPad.Controls.Add(this.goUltraButton);
			this.panelIndustryAnalysisPad.Controls.Add(this.buttonChoiseCompare);
			this.panelIndustryAnalysisPad.Controls.Add(this.buttonChoiseMain);
			this.panelIndustryAnalysisPad.Controls.Add(this.labelCompareIndustryType);
			this.panelIndustryAnalysisPad.Controls.Add(this.labelMainIndustryType);
			this.panelIndustryAnalysisPad.Controls.Add(this.label4);
			this.panelIndustryAnalysisPad.Controls.Add(this.textBoxCompareIndustryName);
			this.panelIndustryAnalysisPad.Controls.Add(this.textBoxMainIndustryName);
			this.panelIndustryAnalysisPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelIndustryAnalysisPad.Location = new System.Drawing.Point(0, 0);
			this.panelIndustryAnalysisPad.Name = "panelIndustryAnalysisPad";
			this.panelIndustryAnalysisPad.Size = new System.Drawing.Size(617, 30);
			this.panelIndustryAnalysisPad.TabIndex = 37;
			// 
			// goUltraButton
			// 
			this.goUltraButton.BackColor = System.Drawing.SystemColors.Control;
			this.goUltraButton.FlatStyle = System.Windows.Forms.FlatStyle.System;
			this.goUltraButton.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.goUltraButton.Location = new System.Drawing.Point(569, 5);
			this.goUltraButton.Name = "goUltraButton";
			this.goUltraButton.Size = new System.Drawing.Size(38, 20);
			this.goUltraButton.TabIndex = 36;
			this.goUltraButton.Text = "Go>>";
			this.goUltraButton.TextAlign = System.Drawing.ContentAlignment.TopCenter;
			this.goUltraButton.UseVisualStyleBackColor = false;
			// 
			// buttonChoiseCompare
			// 
			this.buttonChoiseCompare.BackColor = System.Drawing.SystemColors.Control;
			this.buttonChoiseCompare.ImageIndex = 0;
			this.buttonChoiseCompare.ImageList = this.imageList1;
			this.buttonChoiseCompare.Location = new System.Drawing.Point(541, 5);
			this.buttonChoiseCompare.Name = "buttonChoiseCompare";
			this.buttonChoiseCompare.Size = new System.Drawing.Size(25, 21);
			this.buttonChoiseCompare.TabIndex = 35;
			this.buttonChoiseCompare.Text = "...";
			this.buttonChoiseCompare.UseVisualStyleBackColor = false;
			this.buttonChoiseCompare.Click += new System.EventHandler(this.buttonChoiseCompare_Click);
			// 
			// imageList1
			// 
			this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
			this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
			this.imageList1.Images.SetKeyName(0, "Search.ico");
			this.imageList1.Images.SetKeyName(1, "lookup-blue3b.bmp");
			// 
			// buttonChoiseMain
			// 
			this.buttonChoiseMain.BackColor = System.Drawing.SystemColors.Control;
			this.buttonChoiseMain.ImageIndex = 0;
			this.buttonChoiseMain.ImageList = this.imageList1;
			this.buttonChoiseMain.Location = new System.Drawing.Point(246, 5);
			this.buttonChoiseMain.Name = "buttonChoiseMain";
			this.buttonChoiseMain.Size = new System.Drawing.Size(25, 21);
			this.buttonChoiseMain.TabIndex = 34;
			this.buttonChoiseMain.Text = "...";
			this.buttonChoiseMain.UseVisualStyleBackColor = false;
			this.buttonChoiseMain.Click += new System.EventHandler(this.buttonChoiseMain_Click);
			// 
			// labelCompareIndustryType
			// 
			this.labelCompareIndustryType.AutoSize = true;
			this.labelCompareIndustryType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelCompareIndustryType.ForeColor = System.Drawing.Color.Black;
			this.labelCompareIndustryType.Location = new System.Drawing.Point(299, 7);
			this.labelCompareIndustryType.Name = "labelCompareIndustryType";
			this.labelCompareIndustryType.Size = new System.Drawing.Size(75, 15);
			this.labelCompareIndustryType.TabIndex = 33;
			this.labelCompareIndustryType.Text = "SubIndustry";
			this.labelCompareIndustryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// labelMainIndustryType
			// 
			this.labelMainIndustryType.AutoSize = true;
			this.labelMainIndustryType.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.labelMainIndustryType.ForeColor = System.Drawing.Color.Black;
			this.labelMainIndustryType.Location = new System.Drawing.Point(5, 7);
			this.labelMainIndustryType.Name = "labelMainIndustryType";
			this.labelMainIndustryType.Size = new System.Drawing.Size(53, 15);
			this.labelMainIndustryType.TabIndex = 32;
			this.labelMainIndustryType.Text = "Industry";
			this.labelMainIndustryType.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.AutoSize = true;
			this.label4.ForeColor = System.Drawing.Color.Black;
			this.label4.Location = new System.Drawing.Point(278, 8);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(21, 13);
			this.label4.TabIndex = 3;
			this.label4.Text = "vs.";
			// 
			// textBoxCompareIndustryName
			// 
			this.textBoxCompareIndustryName.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxCompareIndustryName.Location = new System.Drawing.Point(378, 5);
			this.textBoxCompareIndustryName.Name = "textBoxCompareIndustryName";
			this.textBoxCompareIndustryName.ReadOnly = true;
			this.textBoxCompareIndustryName.Size = new System.Drawing.Size(160, 20);
			this.textBoxCompareIndustryName.TabIndex = 1;
			this.textBoxCompareIndustryName.Text = "TELECOMMCTNS-WIRELESS";
			// 
			// textBoxMainIndustryName
			// 
			this.textBoxMainIndustryName.BackColor = System.Drawing.SystemColors.Info;
			this.textBoxMainIndustryName.Location = new System.Drawing.Point(84, 5);
			this.textBoxMainIndustryName.Name = "textBoxMainIndustryName";
			this.textBoxMainIndustryName.ReadOnly = true;
			this.textBoxMainIndustryName.Size = new System.Drawing.Size(160, 20);
			this.textBoxMainIndustryName.TabIndex = 0;
			this.textBoxMainIndustryName.Text = "Telecommunications Equipment";
			// 
			// IndustryAnalysisPerformanceChoise
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.BackColor = System.Drawing.Color.FromArgb(((System.Byte)(0)), ((System.Byte)(51)), ((System.Byte)(102)));
			this.Controls.Add(this.panelIndustryAnalysisPad);
			this.Name = "IndustryAnalysisPerformanceChoise";
			this.Size = new System.Drawing.Size(617, 30);
			this.SizeChanged += new System.EventHandler(this.IndustryAnalysisPerformanceChoise_SizeChanged);
			this.panelIndustryAnalysisPad.ResumeLayout(false);
			this.panelIndustryAnalysisPad.PerformLayout();
			this.ResumeLayout(false);

		}
		#endregion
//-----------------------------------------------------------------------------
	}
}
