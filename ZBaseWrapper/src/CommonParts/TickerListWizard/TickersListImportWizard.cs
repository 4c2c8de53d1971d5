/*
 * A two-step Windows Forms wizard that turns a delimited text file into a tab-separated ticker
 * list and saves it. The caller sets filePath before showing the form. Load shows the raw file,
 * and Next reads the file again with the chosen delimiter and start row. That read fills
 * tableDataPreview with one text column per field and tableDataFormat with one "#n"/Unknown row
 * per field. The user maps columns to Ticker, Shares or Weight through a combo editor shared by
 * all rows, and Finish builds preparedList, picks the extension, asks for a path and writes the
 * lines.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using System.Data;
using System.IO;
using ZBaseWrapper.CommonParts.Constants;
using Infragistics.Win;
using Infragistics.Win.UltraWinGrid;
using System.Collections.Specialized;

namespace ZBaseWrapper.CommonParts.TickerListWizard
{
	/// <summary>
	/// A modal dialog; after it closes with OK the caller can read filePath and preparedList.
	/// </summary>
	public class TickersListImportWizard : System.Windows.Forms.Form
	{
		/// <summary>
		/// Public so the caller can read the written lines. It is null until Load creates it.
		/// </summary>
		public StringCollection preparedList;
		/// <summary>
		/// Built lazily by GetEditorsValueList and then reused for every row of the definition
		/// grid.
		/// </summary>
		private ValueList editorsValueList=null;
		/// <summary>
		/// The visible page, 1 or 2. Next and Back act on it, and it is formatted into the window
		/// title.
		/// </summary>
		private int step=1;
		/// <summary>
		/// Set to 0, 1 or 2 by PrepereListByDefinition, and Finish maps it to the .txt, .txs or
		/// .txw filter.
		/// </summary>
		private int typeOfList;
		private System.ComponentModel.IContainer components;
		/// <summary>
		/// The input file on entry. After a successful save it holds the output path instead.
		/// </summary>
		public string filePath;
		private System.Windows.Forms.Panel panelButtomPad;
		private System.Windows.Forms.Button buttonCancel;
		private System.Windows.Forms.Button buttonBack;
		private System.Windows.Forms.Button buttonNext;
		private System.Windows.Forms.Button buttonFinish;
		private System.Windows.Forms.Panel panelTopPad;
		private System.Windows.Forms.ImageList imageListAction;
		private System.Windows.Forms.Panel panelStep2;
		private System.Windows.Forms.Panel panelStep1;
		private System.Windows.Forms.GroupBox groupBox1;
		private System.Windows.Forms.RadioButton radioButtonComma;
		private System.Windows.Forms.RadioButton radioButtonTab;
		private System.Windows.Forms.NumericUpDown startFromRow;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.RichTextBox richTextBoxPreview;
		private System.Windows.Forms.RadioButton radioButtonSemicolon;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDataPreview;
		private System.Data.DataSet dataSetImportWizard;
		private System.Data.DataTable tableDataFormat;
		private System.Data.DataColumn columnName;
		private System.Data.DataTable tableDataPreview;
		private System.Data.DataColumn dataColumn;
		private Infragistics.Win.UltraWinGrid.UltraGrid ultraGridDataFormat;
		private System.Data.DataColumn columnDefinition;
		private System.Windows.Forms.Label labelNameOfFile;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.SaveFileDialog saveFileDialog;

		public TickersListImportWizard()
		{
			InitializeComponent();
		}

		protected override void Dispose(bool disposing)
		{
			if(disposing && components != null)
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		#region Windows Form Designer generated code

		/// <summary>
		/// panelStep1 and panelStep2 both fill panelTopPad, so the page shown is the one last
		/// brought to front.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(TickersListImportWizard));
			Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand1 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tableDataFormat", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn1 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn2 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Definition");
			Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
			Infragistics.Win.UltraWinGrid.UltraGridBand ultraGridBand2 = new Infragistics.Win.UltraWinGrid.UltraGridBand("tableDataPreview", -1);
			Infragistics.Win.UltraWinGrid.UltraGridColumn ultraGridColumn3 = new Infragistics.Win.UltraWinGrid.UltraGridColumn("Column");
			this.imageListAction = new System.Windows.Forms.ImageList(this.components);
			this.panelTopPad = new System.Windows.Forms.Panel();
			this.panelStep2 = new System.Windows.Forms.Panel();
			this.ultraGridDataFormat = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.dataSetImportWizard = new System.Data.DataSet();
			this.tableDataFormat = new System.Data.DataTable();
			this.columnName = new System.Data.DataColumn();
			this.columnDefinition = new System.Data.DataColumn();
			this.tableDataPreview = new System.Data.DataTable();
			this.dataColumn = new System.Data.DataColumn();
			this.ultraGridDataPreview = new Infragistics.Win.UltraWinGrid.UltraGrid();
			this.panelStep1 = new System.Windows.Forms.Panel();
			this.labelNameOfFile = new System.Windows.Forms.Label();
			this.label4 = new System.Windows.Forms.Label();
			this.startFromRow = new System.Windows.Forms.NumericUpDown();
			this.label2 = new System.Windows.Forms.Label();
			this.groupBox1 = new System.Windows.Forms.GroupBox();
			this.radioButtonSemicolon = new System.Windows.Forms.RadioButton();
			this.radioButtonComma = new System.Windows.Forms.RadioButton();
			this.radioButtonTab = new System.Windows.Forms.RadioButton();
			this.richTextBoxPreview = new System.Windows.Forms.RichTextBox();
			this.panelButtomPad = new System.Windows.Forms.Panel();
			this.buttonCancel = new System.Windows.Forms.Button();
			this.buttonBack = new System.Windows.Forms.Button();
			this.buttonNext = new System.Windows.Forms.Button();
			this.buttonFinish = new System.Windows.Forms.Button();
			this.saveFileDialog = new System.Windows.Forms.SaveFileDialog();
			this.panelTopPad.SuspendLayout();
			this.panelStep2.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetImportWizard)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataFormat)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataPreview)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataPreview)).BeginInit();
			this.panelStep1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.startFromRow)).BeginInit();
			this.groupBox1.SuspendLayout();
			this.panelButtomPad.SuspendLayout();
			this.SuspendLayout();
			// 
			// imageListAction
			// 
			this.imageListAction.Images.AddRange(new System.Drawing.Image[] { ((System.Drawing.Image)(resources.GetObject("imageListAction.Images0"))), ((System.Drawing.Image)(resources.GetObject("imageListAction.Images1"))), ((System.Drawing.Image)(resources.GetObject("imageListAction.Images2"))), ((System.Drawing.Image)(resources.GetObject("imageListAction.Images3"))) });
			this.imageListAction.TransparentColor = System.Drawing.Color.Transparent;
			this.imageListAction.Images.SetKeyName(0, "Close.ico");
			this.imageListAction.Images.SetKeyName(1, "Apply1.ico");
			this.imageListAction.Images.SetKeyName(2, "Global Navigation ZRS5-1a-active-back.bmp");
			this.imageListAction.Images.SetKeyName(3, "Global Navigation ZRS5-1a-active-forward.bmp");
			// 
			// panelTopPad
			// 
			this.panelTopPad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelTopPad.Controls.Add(this.panelStep2);
			this.panelTopPad.Controls.Add(this.panelStep1);
			this.panelTopPad.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelTopPad.Location = new System.Drawing.Point(0, 0);
			this.panelTopPad.Name = "panelTopPad";
			this.panelTopPad.Size = new System.Drawing.Size(530, 370);
			this.panelTopPad.TabIndex = 1;
			// 
			// panelStep2
			// 
			this.panelStep2.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.panelStep2.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelStep2.Controls.Add(this.ultraGridDataFormat);
			this.panelStep2.Controls.Add(this.ultraGridDataPreview);
			this.panelStep2.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStep2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.panelStep2.Location = new System.Drawing.Point(0, 0);
			this.panelStep2.Name = "panelStep2";
			this.panelStep2.Size = new System.Drawing.Size(526, 366);
			this.panelStep2.TabIndex = 1;
			// 
			// ultraGridDataFormat
			// 
			this.ultraGridDataFormat.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridDataFormat.DataMember = "tableDataFormat";
			this.ultraGridDataFormat.DataSource = this.dataSetImportWizard;
			appearance1.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			appearance1.BorderColor = System.Drawing.Color.LightGray;
			this.ultraGridDataFormat.DisplayLayout.Appearance = appearance1;
			this.ultraGridDataFormat.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn1.Header.VisiblePosition = 0;
			ultraGridColumn1.Width = 140;
			ultraGridColumn2.Header.VisiblePosition = 1;
			ultraGridColumn2.Width = 343;
			ultraGridBand1.Columns.AddRange(new object[] {
				ultraGridColumn1,
				ultraGridColumn2});
			this.ultraGridDataFormat.DisplayLayout.BandsSerializer.Add(ultraGridBand1);
			this.ultraGridDataFormat.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
			this.ultraGridDataFormat.Location = new System.Drawing.Point(10, 182);
			this.ultraGridDataFormat.Name = "ultraGridDataFormat";
			this.ultraGridDataFormat.Size = new System.Drawing.Size(506, 175);
			this.ultraGridDataFormat.TabIndex = 7;
			this.ultraGridDataFormat.Text = "Columns Definition";
			this.ultraGridDataFormat.BeforeEnterEditMode += new System.ComponentModel.CancelEventHandler(this.ultraGridDataFormat_BeforeEnterEditMode);
			this.ultraGridDataFormat.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridDataFormat_InitializeLayout);
			this.ultraGridDataFormat.InitializeRow += new Infragistics.Win.UltraWinGrid.InitializeRowEventHandler(this.ultraGridDataFormat_InitializeRow);
			this.ultraGridDataFormat.CellChange += new Infragistics.Win.UltraWinGrid.CellEventHandler(this.ultraGridDataFormat_CellChange);
			// 
			// dataSetImportWizard
			// 
			this.dataSetImportWizard.DataSetName = "NewDataSet";
			this.dataSetImportWizard.Tables.AddRange(new System.Data.DataTable[] {
				this.tableDataFormat,
				this.tableDataPreview});
			// 
			// tableDataFormat
			// 
			this.tableDataFormat.Columns.AddRange(new System.Data.DataColumn[] {
				this.columnName,
				this.columnDefinition});
			this.tableDataFormat.TableName = "tableDataFormat";
			// 
			// columnName
			// 
			this.columnName.Caption = "Column #";
			this.columnName.ColumnName = "Column";
			// 
			// columnDefinition
			// 
			this.columnDefinition.ColumnName = "Definition";
			// 
			// tableDataPreview
			// 
			this.tableDataPreview.Columns.AddRange(new System.Data.DataColumn[] {
				this.dataColumn});
			this.tableDataPreview.TableName = "tableDataPreview";
			// 
			// dataColumn
			// 
			this.dataColumn.ColumnName = "Column";
			// 
			// ultraGridDataPreview
			// 
			this.ultraGridDataPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.ultraGridDataPreview.DataMember = "tableDataPreview";
			this.ultraGridDataPreview.DataSource = this.dataSetImportWizard;
			appearance2.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			appearance2.BorderColor = System.Drawing.Color.LightGray;
			this.ultraGridDataPreview.DisplayLayout.Appearance = appearance2;
			this.ultraGridDataPreview.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			ultraGridColumn3.Header.VisiblePosition = 0;
			ultraGridColumn3.Width = 485;
			ultraGridBand2.Columns.AddRange(new object[] {
				ultraGridColumn3});
			this.ultraGridDataPreview.DisplayLayout.BandsSerializer.Add(ultraGridBand2);
			this.ultraGridDataPreview.DisplayLayout.BorderStyle = Infragistics.Win.UIElementBorderStyle.Raised;
			this.ultraGridDataPreview.DisplayLayout.Override.AllowUpdate = Infragistics.Win.DefaultableBoolean.False;
			this.ultraGridDataPreview.Location = new System.Drawing.Point(10, 17);
			this.ultraGridDataPreview.Name = "ultraGridDataPreview";
			this.ultraGridDataPreview.Size = new System.Drawing.Size(508, 156);
			this.ultraGridDataPreview.TabIndex = 5;
			this.ultraGridDataPreview.Text = "Data Preview";
			this.ultraGridDataPreview.InitializeLayout += new Infragistics.Win.UltraWinGrid.InitializeLayoutEventHandler(this.ultraGridDataPreview_InitializeLayout);
			// 
			// panelStep1
			// 
			this.panelStep1.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.panelStep1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelStep1.Controls.Add(this.labelNameOfFile);
			this.panelStep1.Controls.Add(this.label4);
			this.panelStep1.Controls.Add(this.startFromRow);
			this.panelStep1.Controls.Add(this.label2);
			this.panelStep1.Controls.Add(this.groupBox1);
			this.panelStep1.Controls.Add(this.richTextBoxPreview);
			this.panelStep1.Dock = System.Windows.Forms.DockStyle.Fill;
			this.panelStep1.Location = new System.Drawing.Point(0, 0);
			this.panelStep1.Name = "panelStep1";
			this.panelStep1.Size = new System.Drawing.Size(526, 366);
			this.panelStep1.TabIndex = 0;
			// 
			// labelNameOfFile
			// 
			this.labelNameOfFile.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.labelNameOfFile.AutoSize = true;
			this.labelNameOfFile.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.labelNameOfFile.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.labelNameOfFile.ForeColor = System.Drawing.SystemColors.WindowText;
			this.labelNameOfFile.Location = new System.Drawing.Point(67, 143);
			this.labelNameOfFile.Name = "labelNameOfFile";
			this.labelNameOfFile.Size = new System.Drawing.Size(55, 14);
			this.labelNameOfFile.TabIndex = 24;
			this.labelNameOfFile.Text = "Preview:";
			this.labelNameOfFile.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// label4
			// 
			this.label4.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
			this.label4.AutoSize = true;
			this.label4.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.label4.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label4.ForeColor = System.Drawing.SystemColors.WindowText;
			this.label4.Location = new System.Drawing.Point(6, 143);
			this.label4.Name = "label4";
			this.label4.Size = new System.Drawing.Size(55, 14);
			this.label4.TabIndex = 23;
			this.label4.Text = "Preview:";
			this.label4.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			// 
			// startFromRow
			// 
			this.startFromRow.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.startFromRow.Location = new System.Drawing.Point(107, 119);
			this.startFromRow.Minimum = new decimal(new int[] {
				1,
				0,
				0,
				0});
			this.startFromRow.Name = "startFromRow";
			this.startFromRow.Size = new System.Drawing.Size(34, 20);
			this.startFromRow.TabIndex = 2;
			this.startFromRow.Value = new decimal(new int[] {
				1,
				0,
				0,
				0});
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.label2.Location = new System.Drawing.Point(6, 121);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(100, 14);
			this.label2.TabIndex = 1;
			this.label2.Text = "Start import at row:";
			// 
			// groupBox1
			// 
			this.groupBox1.AutoSizeMode = System.Windows.Forms.AutoSizeMode.GrowAndShrink;
			this.groupBox1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.groupBox1.Controls.Add(this.radioButtonSemicolon);
			this.groupBox1.Controls.Add(this.radioButtonComma);
			this.groupBox1.Controls.Add(this.radioButtonTab);
			this.groupBox1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
			this.groupBox1.ForeColor = System.Drawing.SystemColors.WindowText;
			this.groupBox1.Location = new System.Drawing.Point(10, 9);
			this.groupBox1.Name = "groupBox1";
			this.groupBox1.Size = new System.Drawing.Size(508, 104);
			this.groupBox1.TabIndex = 0;
			this.groupBox1.TabStop = false;
			this.groupBox1.Text = "Delimiters:";
			// 
			// radioButtonSemicolon
			// 
			this.radioButtonSemicolon.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.radioButtonSemicolon.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.radioButtonSemicolon.ImageAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.radioButtonSemicolon.Location = new System.Drawing.Point(10, 65);
			this.radioButtonSemicolon.Name = "radioButtonSemicolon";
			this.radioButtonSemicolon.Size = new System.Drawing.Size(481, 17);
			this.radioButtonSemicolon.TabIndex = 3;
			this.radioButtonSemicolon.TabStop = true;
			this.radioButtonSemicolon.Text = "Semicolon";
			this.radioButtonSemicolon.UseVisualStyleBackColor = false;
			// 
			// radioButtonComma
			// 
			this.radioButtonComma.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.radioButtonComma.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.radioButtonComma.Location = new System.Drawing.Point(10, 42);
			this.radioButtonComma.Name = "radioButtonComma";
			this.radioButtonComma.Size = new System.Drawing.Size(480, 17);
			this.radioButtonComma.TabIndex = 2;
			this.radioButtonComma.TabStop = true;
			this.radioButtonComma.Text = "Comma";
			this.radioButtonComma.UseVisualStyleBackColor = false;
			// 
			// radioButtonTab
			// 
			this.radioButtonTab.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.radioButtonTab.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.radioButtonTab.Checked = true;
			this.radioButtonTab.FlatAppearance.BorderSize = 0;
			this.radioButtonTab.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
			this.radioButtonTab.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.radioButtonTab.Location = new System.Drawing.Point(10, 19);
			this.radioButtonTab.Name = "radioButtonTab";
			this.radioButtonTab.Size = new System.Drawing.Size(480, 17);
			this.radioButtonTab.TabIndex = 1;
			this.radioButtonTab.TabStop = true;
			this.radioButtonTab.Text = "Tab";
			this.radioButtonTab.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageAboveText;
			this.radioButtonTab.UseVisualStyleBackColor = false;
			this.radioButtonTab.CheckedChanged += new System.EventHandler(this.Delimiters_CheckedChenged);
			// 
			// richTextBoxPreview
			// 
			this.richTextBoxPreview.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
				| System.Windows.Forms.AnchorStyles.Left) 
				| System.Windows.Forms.AnchorStyles.Right)));
			this.richTextBoxPreview.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.richTextBoxPreview.Location = new System.Drawing.Point(9, 160);
			this.richTextBoxPreview.Name = "richTextBoxPreview";
			this.richTextBoxPreview.ReadOnly = true;
			this.richTextBoxPreview.Size = new System.Drawing.Size(506, 197);
			this.richTextBoxPreview.TabIndex = 5;
			this.richTextBoxPreview.Text = "";
			this.richTextBoxPreview.WordWrap = false;
			// 
			// panelButtomPad
			// 
			this.panelButtomPad.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
			this.panelButtomPad.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.panelButtomPad.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.panelButtomPad.Controls.Add(this.buttonCancel);
			this.panelButtomPad.Controls.Add(this.buttonBack);
			this.panelButtomPad.Controls.Add(this.buttonNext);
			this.panelButtomPad.Controls.Add(this.buttonFinish);
			this.panelButtomPad.Dock = System.Windows.Forms.DockStyle.Bottom;
			this.panelButtomPad.Location = new System.Drawing.Point(0, 370);
			this.panelButtomPad.Name = "panelButtomPad";
			this.panelButtomPad.Size = new System.Drawing.Size(530, 45);
			this.panelButtomPad.TabIndex = 0;
			// 
			// buttonCancel
			// 
			this.buttonCancel.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonCancel.ImageIndex = 0;
			this.buttonCancel.ImageList = this.imageListAction;
			this.buttonCancel.Location = new System.Drawing.Point(456, 9);
			this.buttonCancel.Name = "buttonCancel";
			this.buttonCancel.Size = new System.Drawing.Size(66, 25);
			this.buttonCancel.TabIndex = 3;
			this.buttonCancel.Text = "Cancel";
			this.buttonCancel.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonCancel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonCancel.UseVisualStyleBackColor = true;
			this.buttonCancel.Click += new System.EventHandler(this.buttonCancel_Click);
			// 
			// buttonBack
			// 
			this.buttonBack.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonBack.Enabled = false;
			this.buttonBack.ImageIndex = 2;
			this.buttonBack.ImageList = this.imageListAction;
			this.buttonBack.Location = new System.Drawing.Point(251, 9);
			this.buttonBack.Name = "buttonBack";
			this.buttonBack.Size = new System.Drawing.Size(66, 25);
			this.buttonBack.TabIndex = 2;
			this.buttonBack.Text = "Back";
			this.buttonBack.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonBack.UseVisualStyleBackColor = true;
			this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
			// 
			// buttonNext
			// 
			this.buttonNext.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonNext.ImageIndex = 3;
			this.buttonNext.ImageList = this.imageListAction;
			this.buttonNext.Location = new System.Drawing.Point(318, 9);
			this.buttonNext.Name = "buttonNext";
			this.buttonNext.Size = new System.Drawing.Size(66, 25);
			this.buttonNext.TabIndex = 1;
			this.buttonNext.Text = "Next";
			this.buttonNext.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonNext.TextImageRelation = System.Windows.Forms.TextImageRelation.TextBeforeImage;
			this.buttonNext.UseVisualStyleBackColor = true;
			this.buttonNext.Click += new System.EventHandler(this.buttonNext_Click);
			// 
			// buttonFinish
			// 
			this.buttonFinish.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
			this.buttonFinish.Enabled = false;
			this.buttonFinish.ImageIndex = 1;
			this.buttonFinish.ImageList = this.imageListAction;
			this.buttonFinish.Location = new System.Drawing.Point(385, 9);
			this.buttonFinish.Name = "buttonFinish";
			this.buttonFinish.Size = new System.Drawing.Size(66, 25);
			this.buttonFinish.TabIndex = 0;
			this.buttonFinish.Text = "Finish";
			this.buttonFinish.TextAlign = System.Drawing.ContentAlignment.MiddleRight;
			this.buttonFinish.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
			this.buttonFinish.UseVisualStyleBackColor = true;
			this.buttonFinish.Click += new System.EventHandler(this.buttonFinish_Click);
			// 
			// saveFileDialog
			// 
			this.saveFileDialog.Filter = "Tickers files|*.txt;*.txs;*.txw";
			this.saveFileDialog.InitialDirectory = "C:\\Dorvera\\Ports";
			this.saveFileDialog.SupportMultiDottedExtensions = true;
			this.saveFileDialog.Title = "Save Ticker List As...";
			this.saveFileDialog.FileOk += new System.ComponentModel.CancelEventHandler(this.saveFileDialog_FileOk);
			// 
			// TickersListImportWizard
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(530, 415);
			this.Controls.Add(this.panelTopPad);
			this.Controls.Add(this.panelButtomPad);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.MinimizeBox = false;
			this.Name = "TickersListImportWizard";
			this.ShowInTaskbar = false;
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Import Wizard";
			this.Load += new System.EventHandler(this.TickersListImportWizard_Load);
			this.panelTopPad.ResumeLayout(false);
			this.panelStep2.ResumeLayout(false);
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.dataSetImportWizard)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataFormat)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.tableDataPreview)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.ultraGridDataPreview)).EndInit();
			this.panelStep1.ResumeLayout(false);
			this.panelStep1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.startFromRow)).EndInit();
			this.groupBox1.ResumeLayout(false);
			this.panelButtomPad.ResumeLayout(false);
			this.ResumeLayout(false);
		}

		#endregion

		#region Initialization of the Value list control for the Grid

		/// <summary>
		/// Built once and shared by all rows. The "Definition" item carries a combo editor whose
		/// data values 0–3 map to Unknown, Ticker, Shares and Weight.
		/// </summary>
		private Infragistics.Win.ValueList GetEditorsValueList()
		{
			// The first call builds the list; later calls return the same instance, so all rows
			// share one editor object.
			if(editorsValueList == null)
			{
				editorsValueList = new ValueList();
					
				// create common owner settings and value list
				//
				Infragistics.Win.EmbeddableEditorBase checkBoxEditor = null;

				Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings ownerSettings2 = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();

				// Create editor for checkbox column
				ownerSettings2.DataType = typeof(System.Boolean);
				// A Boolean check editor stored under the display text "Active".
				checkBoxEditor = new Infragistics.Win.CheckEditor(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(ownerSettings2));

				editorsValueList.ValueListItems.Add(checkBoxEditor, "Active").Tag = checkBoxEditor;
				
				// Combo
				Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings ownerSettings = new Infragistics.Win.UltraWinEditors.DefaultEditorOwnerSettings();

				// Create a value list for the column definition editor
				Infragistics.Win.ValueList valueList = new Infragistics.Win.ValueList();
				// The grid shows these display texts, and PrepereListByDefinition and the
				// CellChange handler compare cell text against "Ticker", "Shares" and "Weight".
				// Renaming an item here changes what those checks match.
				valueList.ValueListItems.Add(0, "Unknown");
				valueList.ValueListItems.Add(1, "Ticker");
				valueList.ValueListItems.Add(2, "Shares");
				valueList.ValueListItems.Add(3, "Weight");

				ownerSettings.ValueList = valueList;

				// data type should be always integer
				//
				ownerSettings.DataType = typeof(System.Int32);

				// A combo editor restricted to the four items above.
				Infragistics.Win.EmbeddableEditorBase editorFilterValue = new Infragistics.Win.EditorWithCombo(new Infragistics.Win.UltraWinEditors.DefaultEditorOwner(ownerSettings));

				// The editor is kept in Tag so InitCellEditor can find it by the item's display
				// text.
				editorsValueList.ValueListItems.Add(editorFilterValue, "Definition").Tag = editorFilterValue;
			}
			return this.editorsValueList;
		}

		#endregion //Initialization of the Value list control for the Grid

		#region Setting editor for definition column for Ultra Grid

		/// <summary>
		/// Runs as each definition row is created, so every row added in
		/// InitPreviewAndDefinitionTables gets the combo editor.
		/// </summary>
		private void ultraGridDataFormat_InitializeRow(object sender, Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e)
		{
			this.InitCellEditor(e, "Definition");
		}

		private void InitCellEditor(Infragistics.Win.UltraWinGrid.InitializeRowEventArgs e, string fieldType)
		{
			int index;
			EmbeddableEditorBase editor=null;
			Infragistics.Win.ValueList filterList;

			filterList = filterList = this.GetEditorsValueList();

			// If no item has this text, the index is -1 and the cell keeps its default editor.
			index = filterList.FindStringExact(fieldType);

			if( index >=0)
				editor = (EmbeddableEditorBase)((Infragistics.Win.ValueListItem)filterList.ValueListItems[index]).Tag;

			// The editor is null when the lookup fails.
			e.Row.Cells[fieldType].Editor = editor;
		}
		#endregion //Setting editor for definition column for Ultra Grid

		#region Initialization of Ultra Grids layout

		/// <summary>
		/// DropDownList limits the Definition cell to the value list items, so no free text can be
		/// typed.
		/// </summary>
		private void ultraGridDataFormat_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.ultraGridDataFormat.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
			e.Layout.Bands[0].Columns["Definition"].Style = Infragistics.Win.UltraWinGrid.ColumnStyle.DropDownList;
		}
		
		#endregion //Initialization of Ultra Grids layout

		/// <summary>
		/// The delimiter radio buttons are read when Next builds the preview, not when they change.
		/// </summary>
		private void Delimiters_CheckedChenged(object sender, EventArgs e)
		{
		}

		private void buttonCancel_Click(object sender, System.EventArgs e)
		{
			this.DialogResult = DialogResult.Cancel;
			this.Close();
		}

		/// <summary>
		/// If the list cannot be built, a message has already been shown and the wizard stays open
		/// on step 2.
		/// </summary>
		private void buttonFinish_Click(object sender, System.EventArgs e)
		{
			if(this.PrepereListByDefinition())
			{
				// Replaces the designer's initial directory with one under the configured root
				// directory.
				saveFileDialog.InitialDirectory = string.Format("{0}\\Ports", ConstantsHolder.rootDir);
				// Only one extension is offered. For example, with Shares mapped typeOfList is 1,
				// so the filter is "*.txs".
				switch (this.typeOfList)
				{
					case 0:
						saveFileDialog.Filter = "Tickers files|*.txt";
						break;
					case 1:
						saveFileDialog.Filter = "Tickers files|*.txs";
						break;
					case 2:
						saveFileDialog.Filter = "Tickers files|*.txw";
						break;
				}
				// The input file's name without its extension, so the save uses the extension from
				// the filter.
				saveFileDialog.FileName = Path.GetFileNameWithoutExtension(this.filePath);
			
				if(saveFileDialog.ShowDialog() == DialogResult.OK)
				{
					// Updated before the write so the caller sees the saved path.
					filePath = saveFileDialog.FileName;
					this.WriteListToFile(saveFileDialog.FileName);
				}

				// Closes with OK even when the save dialog is cancelled; filePath only changes
				// when a file was chosen.
				this.DialogResult = DialogResult.OK;
				this.Close();
			}
		}

		/// <summary>
		/// The finally block flushes and closes the writer even when a write throws. The exception
		/// still reaches the Finish handler.
		/// </summary>
		private void WriteListToFile(string path)
		{
			StreamWriter sw=null;
			try
			{
				// Overwrites the file, one entry per line.
				sw = new StreamWriter(path);

				// preparedList is filled by PrepereListByDefinition just before this call.
				for(int i=0; i<preparedList.Count; i++)
				{
					sw.WriteLine(preparedList[i]);
				}
			}
			finally
			{
				if(sw != null)
				{
					sw.Flush();
					sw.Close();
				}
			}
		}

		/// <summary>
		/// Builds one tab-separated line per preview row into preparedList: the ticker, then Shares
		/// and Weight if those kinds are mapped. Returns false at the first row with a missing or
		/// unparsable value, and preparedList then keeps only the rows before it. With no preview
		/// rows it returns true and the list is empty.
		/// </summary>
		private bool PrepereListByDefinition()
		{
			bool isValid=true;
			this.preparedList.Clear();
			// Rows[0] exists here because Finish is only enabled once some row is set to Ticker.
			this.ultraGridDataFormat.ActiveCell = this.ultraGridDataFormat.Rows[0].Cells[0];
			// A value of -1 means no definition row picked that kind.
			int numColumnWithTickers=-1;
			int numColumnWithShares=-1;
			int numColumnWithWeight=-1;
			// Shares sets 1 and Weight sets 2, so the later row decides when both are mapped. For
			// example, with #2 Weight and #3 Shares, the loop sets 2 and then 1, and the file gets
			// .txs.
			typeOfList=0;

			//to determine Type of List
			for(int r=0; r<ultraGridDataFormat.DisplayLayout.Rows.Count; r++)
			{
				// Only the first row of each kind counts, so a second Ticker row is ignored.
				if(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[1].Text =="Ticker" && numColumnWithTickers==-1)
				{
					// The label "#3" becomes index 2, a zero-based column of tableDataPreview.
					numColumnWithTickers = Convert.ToInt32(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[0].Text.Replace("#",""))-1;
					if(numColumnWithShares==-1 && numColumnWithWeight==-1)
						typeOfList=0;
				}
				if(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[1].Text =="Shares" && numColumnWithShares==-1)
				{
					numColumnWithShares = Convert.ToInt32(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[0].Text.Replace("#",""))-1;
					typeOfList=1;
				}
				if(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[1].Text =="Weight" && numColumnWithWeight==-1)
				{
					numColumnWithWeight = Convert.ToInt32(this.ultraGridDataFormat.DisplayLayout.Rows[r].Cells[0].Text.Replace("#",""))-1;
					typeOfList=2;
				}
			}
		
			double iWeight=0;
			int iShare=0;

			//to check input data
			for(int i=0; i<this.tableDataPreview.Rows.Count; i++)
			{
				System.Text.StringBuilder sb = new System.Text.StringBuilder(50);
				// With no Ticker mapping, the message appears on the first preview row. If there
				// are no preview rows, no message is shown.
				if(numColumnWithTickers!=-1)
				{
					sb.AppendFormat("{0}", this.tableDataPreview.Rows[i][numColumnWithTickers]);
				}
				else 
				{
					MessageBox.Show("Missing definition for tickers column.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
					isValid=false;
					break;
				}

				// The cast holds because the preview columns are created with the default string
				// type and filled from split text.
				if(numColumnWithShares!=-1)
				{
					// TryParse uses the current culture. The original text is written, not the
					// parsed number.
					if(!int.TryParse((string)this.tableDataPreview.Rows[i][numColumnWithShares], out iShare))
					{
						MessageBox.Show("Value in column \"Shares\" presented in an incorrect format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						isValid=false;
						break;
					}
					// A file row "AAPL\t100" with Ticker=#1 and Shares=#2 gives the line
					// "AAPL\t100".
					sb.AppendFormat("\t{0}", this.tableDataPreview.Rows[i][numColumnWithShares]);
				}

				if(numColumnWithWeight!=-1)
				{
					// A value like " 12.5% " is checked and written as "12.5".
					string value=((string)this.tableDataPreview.Rows[i][numColumnWithWeight]).Replace("%", "").Trim();
					if(!double.TryParse(value, out iWeight))
					{
						MessageBox.Show("Value in column \"Weight\" presented in an incorrect format.", this.Text, MessageBoxButtons.OK, MessageBoxIcon.Hand);
						isValid=false;
						break;
					}
					sb.AppendFormat("\t{0}", value);
				}

				string line=sb.ToString();
				// A row is added only after every mapped value in it has passed its check.
				this.preparedList.Add(line);
			}
			return isValid;
		}
		#region Preview

		/// <summary>
		/// Called once when the form is first shown, so filePath must already point to a readable
		/// file.
		/// </summary>
		private void TickersListImportWizard_Load(object sender, System.EventArgs e)
		{
			this.panelStep1.BringToFront();
			// preparedList is created here, and it must exist before Finish fills it.
			this.preparedList = new StringCollection();
			this.step = 1;
			// ConstantsHolder.titleImportWizard is formatted with the step number as its single
			// argument.
			this.Text = string.Format(ConstantsHolder.titleImportWizard, this.step);
			this.labelNameOfFile.Text=this.filePath;
			// filePath has to be set before the form is shown; the preview file is loaded from it
			// on Load.
			this.richTextBoxPreview.LoadFile(this.filePath, RichTextBoxStreamType.PlainText);
			this.panelStep1.BringToFront();
		}

		#endregion //Preview
		#region Buttons

		private void buttonNext_Click(object sender, System.EventArgs e)
		{
			// Only step 1 advances. Finish stays disabled until a Ticker column is chosen.
			switch(this.step)
			{
				case 1:
					this.step=this.step+1;
					// Rebuilds both tables from the file with the current delimiter and start row
					// before page 2 is shown.
					this.FillDataPreview();
					this.panelStep2.BringToFront();
					this.buttonBack.Enabled=true;
					this.buttonNext.Enabled=false;
					this.buttonFinish.Enabled=false;
					break;
			}
			this.Text = string.Format(ConstantsHolder.titleImportWizard, this.step);
		}

		/// <summary>
		/// Going back and pressing Next again reloads the preview and resets every definition to
		/// Unknown.
		/// </summary>
		private void buttonBack_Click(object sender, System.EventArgs e)
		{
			switch(this.step)
			{
				case 2:
					this.step--;
					this.buttonBack.Enabled=false;
					this.buttonNext.Enabled=true;
					this.buttonFinish.Enabled=false;
					this.panelStep1.BringToFront();
					break;
			}
			this.Text = string.Format(ConstantsHolder.titleImportWizard, this.step);
		}
		#endregion

		/// <summary>
		/// Reads the file a second time, after InitPreviewAndDefinitionTables has fixed the column
		/// count. An exception ends the read, and the rows added so far are kept.
		/// </summary>
		private void FillDataPreview()
		{
			this.InitPreviewAndDefinitionTables();
			string line; 
			string [] resStrArr;
			DataRow newRow=null;

			try
			{
				using(StreamReader sr = new StreamReader(filePath))
				{
					// startFromRow is 1-based: a value of 3 skips two lines.
					int skipRows = (int)this.startFromRow.Value - 1;
					while((line = sr.ReadLine()) != null)
					{
						// Skipped lines are counted before any splitting, so blank or header lines
						// count the same way.
						if(skipRows>0)
						{
							skipRows--;
							continue;
						}
						else
						{
							// All imported text is upper-cased, tickers included.
							line = line.ToUpper();
							// Tab is used when neither Comma nor Semicolon is checked, which
							// matches the designer default.
							char delimiter = '\t';
							if(this.radioButtonComma.Checked)
							{
								delimiter = ',';
							}
							else if(this.radioButtonSemicolon.Checked)
							{
								delimiter = ';';
							}
							newRow=this.tableDataPreview.NewRow();

							// A plain split with no quote handling. For example, "A,\"B,C\"" gives
							// three fields and is dropped if the first line had two.
							resStrArr=line.Split(delimiter);
							// Lines whose field count differs from the column count are dropped
							// silently. That count comes from the first imported line.
							if(resStrArr.Length == newRow.ItemArray.Length)
							{
								for(int i=0; i< newRow.ItemArray.Length; i++)
								{
									newRow[i] = resStrArr[i];
								}
								this.tableDataPreview.Rows.Add(newRow);
							}
						}
					}
				}
			}
			catch(Exception)
			{
			}
		}

		/// <summary>
		/// Rebuilds the preview columns and one Unknown definition row per field, using only the
		/// first line after the skipped ones. If the file has no such line, both tables stay empty.
		/// </summary>
		private void InitPreviewAndDefinitionTables()
		{
			// Unlike FillDataPreview, this read has no try block, so an open failure reaches the
			// Next click handler.
			using(StreamReader sr = new StreamReader(filePath))
			{
				string line; 

				int skipRows = (int)this.startFromRow.Value - 1;
				// Clearing here resets every definition to Unknown each time Next is pressed.
				this.tableDataFormat.Clear();
				this.tableDataPreview.Clear();
				// Removing the columns lets a new delimiter or start row give a different column
				// count.
				this.tableDataPreview.Columns.Clear();

				while((line=sr.ReadLine()) != null)
				{
					if(skipRows>0)
					{
						skipRows--;
						continue;
					}
					else
					{
						line = line.ToUpper();
						string [] resStrArr=null;
						char delimiter = '\t';
						if(this.radioButtonComma.Checked)
						{
							delimiter = ',';
						}
						else if(this.radioButtonSemicolon.Checked)
						{
							delimiter = ';';
						}
							
						resStrArr=line.Split(delimiter);

						for(int j=0; j<resStrArr.Length; j++)
						{
							// Columns.Add() creates an auto-named column of string type, and the
							// header text comes from the caption.
							DataColumn col =  this.tableDataPreview.Columns.Add();
							col.Caption="Column #"+(j+1).ToString();
							DataRow row = this.tableDataFormat.NewRow();
							// The "#n" label is parsed by PrepereListByDefinition back into the
							// zero-based index n-1.
							row[0]="#"+(j+1).ToString();
							row[1]="Unknown";
							this.tableDataFormat.Rows.Add(row);
						}
						// Splits the grid width evenly, e.g. 508 / 4 columns = 127.
						int columnWidth = this.ultraGridDataPreview.Width/this.ultraGridDataPreview.DisplayLayout.Bands[0].Columns.Count;

						for(int j=0; j<this.ultraGridDataPreview.DisplayLayout.Bands[0].Columns.Count; j++)
						{
							this.ultraGridDataPreview.DisplayLayout.Bands[0].Columns[j].Width = columnWidth;
						}
						// Only the first line after the skipped ones sets the layout, so later
						// lines are not read here.
						return;
					}
				}
			}
		}

		#region Data Prev.

		private void ultraGridDataPreview_InitializeLayout(object sender, Infragistics.Win.UltraWinGrid.InitializeLayoutEventArgs e)
		{
			this.ultraGridDataFormat.DisplayLayout.AutoFitStyle = Infragistics.Win.UltraWinGrid.AutoFitStyle.ResizeAllColumns;
		}
		#endregion

		/// <summary>
		/// Finish stays enabled only while some row shows Ticker as its definition.
		/// </summary>
		private void ultraGridDataFormat_CellChange(object sender, Infragistics.Win.UltraWinGrid.CellEventArgs e)
		{
			// Runs on every edit in the grid, so Finish follows the current definition texts.
			bool IsTickerDefined=false;
			for(int i=0; i<ultraGridDataFormat.DisplayLayout.Rows.Count; i++)
			{
				if(this.ultraGridDataFormat.DisplayLayout.Rows[i].Cells[1].Text =="Ticker")
				{
					IsTickerDefined=true;
					break;
				}
			}
			this.buttonFinish.Enabled = IsTickerDefined;
		}

	private void saveFileDialog_FileOk(object sender, CancelEventArgs e)
	{
	}

	/// <summary>
	/// Cancelling edit mode keeps the label column read-only, while Definition cells stay editable.
	/// </summary>
	private void ultraGridDataFormat_BeforeEnterEditMode(object sender, CancelEventArgs e)
	{
		// The "#n" label column is never edited, since its text is parsed back into a column
		// index.
		if(this.ultraGridDataFormat.ActiveCell.Column.Index == 0)
		{
			e.Cancel=true;
		}
	}
	}
}
