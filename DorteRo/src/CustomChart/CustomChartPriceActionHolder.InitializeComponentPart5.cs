/*
 * Finishes laying out the chart holder: category radio buttons, the hidden technical panel,
 * toolbar buttons, tooltips and chart-settings file dialogs.
 */
using DorteRo.BaseControls;
using System;
using Infragistics.Win.UltraWinToolbars;
using System.Windows.Forms;
using Infragistics.Win.UltraWinEditors;
using Infragistics.Win.UltraWinTabControl;
using FarPoint.Win.Spread;
using System.Drawing;
using System.ComponentModel;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder:DorteRo.BaseControls.BaseCustomChartHolderControl
	{
        /// <summary>
        /// Ends with EndInit and ResumeLayout calls, so it must run after the matching BeginInit
        /// and SuspendLayout calls.
        /// </summary>
        private void InitializeComponentPart5()

				{
            Infragistics.Win.Appearance appearance27 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.UltraToolbar toolbar6 = new Infragistics.Win.UltraWinToolbars.UltraToolbar("ToolbarActions");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolHistory = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolData = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolRelationships = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolDelta = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCompare = new Infragistics.Win.UltraWinToolbars.ButtonTool("Compare");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolSave = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance2 = new Infragistics.Win.Appearance();
            Infragistics.Win.Appearance appearance3 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1Down = new Infragistics.Win.UltraWinToolbars.ButtonTool("1");
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1Down_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("2");
            Infragistics.Win.Appearance appearance4 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonDisplayRelationships = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relationships");
            Infragistics.Win.Appearance appearance5 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolZoom = new Infragistics.Win.UltraWinToolbars.ButtonTool("Zoom");
            Infragistics.Win.Appearance appearance6 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolFrequency = new Infragistics.Win.UltraWinToolbars.ButtonTool("Frequency");
            Infragistics.Win.Appearance appearance8 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3 = new Infragistics.Win.UltraWinToolbars.ButtonTool("History");
            Infragistics.Win.Appearance appearance9 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool4 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Data");
            Infragistics.Win.Appearance appearance7 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool5 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Scale");
            Infragistics.Win.Appearance appearance28 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool3Normal = new Infragistics.Win.UltraWinToolbars.ButtonTool("Delta");
            Infragistics.Win.Appearance appearance11 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonTool1Normal_1 = new Infragistics.Win.UltraWinToolbars.ButtonTool("Relative");
            Infragistics.Win.Appearance appearance10 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolCompareAdd = new Infragistics.Win.UltraWinToolbars.ButtonTool("Save");
            Infragistics.Win.Appearance appearance29 = new Infragistics.Win.Appearance();
            Infragistics.Win.UltraWinToolbars.ButtonTool buttonToolAddTickers = new Infragistics.Win.UltraWinToolbars.ButtonTool("Compare");
						Infragistics.Win.Appearance appearance30 = new Infragistics.Win.Appearance();
			
            //
            // indicesRadioButton
            //
            this.indicesRadioButton.AutoSize = true;
            this.indicesRadioButton.Location = new System.Drawing.Point(139, 57);
            this.indicesRadioButton.Name = "indicesRadioButton";
            this.indicesRadioButton.Size = new System.Drawing.Size(59, 17);
            this.indicesRadioButton.TabIndex = 5;
            this.indicesRadioButton.Text = "Indices";
            this.indicesRadioButton.UseVisualStyleBackColor = true;
            this.indicesRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.indicesRadioButton.Click += new System.EventHandler(this.categoryRadioButton_Click);
            //
            // EtfTickerRadioButton
            //
            this.EtfTickerRadioButton.AutoSize = true;
            this.EtfTickerRadioButton.Location = new System.Drawing.Point(7, 57);
            this.EtfTickerRadioButton.Name = "EtfTickerRadioButton";
            this.EtfTickerRadioButton.Size = new System.Drawing.Size(45, 17);
            this.EtfTickerRadioButton.TabIndex = 3;
            this.EtfTickerRadioButton.Text = "ETF";
            this.EtfTickerRadioButton.UseVisualStyleBackColor = true;
            this.EtfTickerRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.EtfTickerRadioButton.Click += new System.EventHandler(this.EtfTickerRadioButton_Click);
            //
            // MFTickerRadioButton
            //
            this.MFTickerRadioButton.AutoSize = true;
            this.MFTickerRadioButton.Location = new System.Drawing.Point(139, 26);
            this.MFTickerRadioButton.Name = "MFTickerRadioButton";
            this.MFTickerRadioButton.Size = new System.Drawing.Size(40, 17);
            this.MFTickerRadioButton.TabIndex = 2;
            this.MFTickerRadioButton.Text = "MF";
            this.MFTickerRadioButton.UseVisualStyleBackColor = true;
            this.MFTickerRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.MFTickerRadioButton.Click += new System.EventHandler(this.MFTickerRadioButton_Click);
            //
            // nameOfDisplayTextBox
            //
            this.nameOfDisplayTextBox.BackColor = System.Drawing.Color.White;
            this.nameOfDisplayTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.nameOfDisplayTextBox.Location = new System.Drawing.Point(55, 126);
            this.nameOfDisplayTextBox.Name = "nameOfDisplayTextBox";
            this.nameOfDisplayTextBox.Size = new System.Drawing.Size(124, 20);
            this.nameOfDisplayTextBox.TabIndex = 7;
            this.nameOfDisplayTextBox.TextChanged += new System.EventHandler(this.nameOfDisplayTextBox_TextChanged_1);
            //
            // choiseCategoryButton
            //
            this.choiseCategoryButton.BackColor = System.Drawing.SystemColors.Control;
            this.choiseCategoryButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.choiseCategoryButton.ImageIndex = 5;
            this.choiseCategoryButton.ImageList = this.imageListTools;
            this.choiseCategoryButton.Location = new System.Drawing.Point(181, 127);
            this.choiseCategoryButton.Name = "choiseCategoryButton";
            this.choiseCategoryButton.Size = new System.Drawing.Size(25, 20);
            this.choiseCategoryButton.TabIndex = 8;
            this.choiseCategoryButton.Text = "...";
            this.choiseCategoryButton.UseVisualStyleBackColor = false;
            this.choiseCategoryButton.Click += new System.EventHandler(this.choiseCategoryButton_Click);
            //
            // forLabel
            //
            this.forLabel.AutoSize = true;
            this.forLabel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.forLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.forLabel.Location = new System.Drawing.Point(4, 128);
            this.forLabel.Name = "forLabel";
            this.forLabel.Size = new System.Drawing.Size(45, 14);
            this.forLabel.TabIndex = 47;
            this.forLabel.Text = "Ticker:";
            this.forLabel.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            //
            // aggregateRadioButton
            //
            this.aggregateRadioButton.AutoSize = true;
            this.aggregateRadioButton.Location = new System.Drawing.Point(68, 57);
            this.aggregateRadioButton.Name = "aggregateRadioButton";
            this.aggregateRadioButton.Size = new System.Drawing.Size(62, 17);
            this.aggregateRadioButton.TabIndex = 4;
            this.aggregateRadioButton.Text = "Industry";
            this.aggregateRadioButton.UseVisualStyleBackColor = true;
            this.aggregateRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.aggregateRadioButton.Click += new System.EventHandler(this.categoryRadioButton_Click);
            //
            // tickerRadioButton
            //
            this.tickerRadioButton.AutoSize = true;
            this.tickerRadioButton.Checked = true;
            this.tickerRadioButton.Location = new System.Drawing.Point(7, 25);
            this.tickerRadioButton.Name = "tickerRadioButton";
            this.tickerRadioButton.Size = new System.Drawing.Size(123, 17);
            this.tickerRadioButton.TabIndex = 1;
            this.tickerRadioButton.TabStop = true;
            this.tickerRadioButton.Text = "Company/Composite";
            this.tickerRadioButton.UseVisualStyleBackColor = true;
            this.tickerRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.tickerRadioButton.MouseEnter += new System.EventHandler(this.tickerRadioButton_MouseEnter);
            this.tickerRadioButton.MouseLeave += new System.EventHandler(this.tickerRadioButton_MouseLeave);
            //
            // panelTechical
            //
            this.panelTechical.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTechical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))), ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelTechical.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelTechical.Controls.Add(this.buttonOpenFromTechPanel);
            this.panelTechical.Controls.Add(this.buttonSaveFromTechPanel);
            this.panelTechical.Controls.Add(this.buttonHideFromTechPanel);
            this.panelTechical.Controls.Add(this.buttonDeleteSelectedFromTech);
            this.panelTechical.Controls.Add(this.ClearAllButtonFromTech);
            this.panelTechical.Controls.Add(this.groupBoxPriceSeries);
            this.panelTechical.Controls.Add(this.buttonBack);
            this.panelTechical.Controls.Add(this.groupBoxInd);
            this.panelTechical.Controls.Add(this.panel2);
            this.panelTechical.Controls.Add(this.updateButton);
            this.panelTechical.Controls.Add(this.groupBoxOverlays);
            this.panelTechical.Controls.Add(this.groupBoxDisplay);
            this.panelTechical.Location = new System.Drawing.Point(0, 649);
            this.panelTechical.Name = "panelTechical";
            this.panelTechical.Size = new System.Drawing.Size(1259, 0);
            this.panelTechical.TabIndex = 24;
            this.panelTechical.Visible = false;
            //
            // buttonOpenFromTechPanel
            //
            this.buttonOpenFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenFromTechPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOpenFromTechPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpenFromTechPanel.ImageList = this.imageListTools;
            this.buttonOpenFromTechPanel.Location = new System.Drawing.Point(637, 79);
            this.buttonOpenFromTechPanel.Name = "buttonOpenFromTechPanel";
            this.buttonOpenFromTechPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonOpenFromTechPanel.TabIndex = 59;
            this.buttonOpenFromTechPanel.Text = "Open";
            this.buttonOpenFromTechPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonOpenFromTechPanel, "Open Chart\'s Settings");
            this.buttonOpenFromTechPanel.UseVisualStyleBackColor = true;
            this.buttonOpenFromTechPanel.Click += new System.EventHandler(this.buttonOpenFromTechPanel_Click);
            //
            // buttonSaveFromTechPanel
            //
            this.buttonSaveFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveFromTechPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSaveFromTechPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveFromTechPanel.ImageList = this.imageListTools;
            this.buttonSaveFromTechPanel.Location = new System.Drawing.Point(637, 101);
            this.buttonSaveFromTechPanel.Name = "buttonSaveFromTechPanel";
            this.buttonSaveFromTechPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonSaveFromTechPanel.TabIndex = 58;
            this.buttonSaveFromTechPanel.Text = "Save";
            this.buttonSaveFromTechPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSaveFromTechPanel, "Save Chart\'s Settings");
            this.buttonSaveFromTechPanel.UseVisualStyleBackColor = true;
            this.buttonSaveFromTechPanel.Click += new System.EventHandler(this.buttonSaveFromTechPanel_Click);
            //
            // buttonHideFromTechPanel
            //
            this.buttonHideFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHideFromTechPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonHideFromTechPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHideFromTechPanel.ImageList = this.imageListTools;
            this.buttonHideFromTechPanel.Location = new System.Drawing.Point(637, 123);
            this.buttonHideFromTechPanel.Name = "buttonHideFromTechPanel";
            this.buttonHideFromTechPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonHideFromTechPanel.TabIndex = 57;
            this.buttonHideFromTechPanel.Text = "Hide Options";
            this.buttonHideFromTechPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonHideFromTechPanel.UseVisualStyleBackColor = true;
            this.buttonHideFromTechPanel.Click += new System.EventHandler(this.buttonHideFromTechPanel_Click);
            //
            // buttonDeleteSelectedFromTech
            //
            this.buttonDeleteSelectedFromTech.Enabled = false;
            this.buttonDeleteSelectedFromTech.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonDeleteSelectedFromTech.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonDeleteSelectedFromTech.Location = new System.Drawing.Point(637, 57);
            this.buttonDeleteSelectedFromTech.Name = "buttonDeleteSelectedFromTech";
            this.buttonDeleteSelectedFromTech.Size = new System.Drawing.Size(92, 22);
            this.buttonDeleteSelectedFromTech.TabIndex = 49;
            this.buttonDeleteSelectedFromTech.Text = "Delete Selected";
            this.buttonDeleteSelectedFromTech.UseVisualStyleBackColor = true;
            this.buttonDeleteSelectedFromTech.Click += new System.EventHandler(this.buttonDeleteSelectedFromTech_Click);
            //
            // ClearAllButtonFromTech
            //
            this.ClearAllButtonFromTech.Enabled = false;
            this.ClearAllButtonFromTech.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.ClearAllButtonFromTech.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.ClearAllButtonFromTech.ImageList = this.imageListTools;
            this.ClearAllButtonFromTech.Location = new System.Drawing.Point(637, 35);
            this.ClearAllButtonFromTech.Name = "ClearAllButtonFromTech";
            this.ClearAllButtonFromTech.Size = new System.Drawing.Size(92, 22);
            this.ClearAllButtonFromTech.TabIndex = 13;
            this.ClearAllButtonFromTech.Text = "Delete All";
            this.ClearAllButtonFromTech.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.ClearAllButtonFromTech.UseVisualStyleBackColor = true;
            this.ClearAllButtonFromTech.Click += new System.EventHandler(this.buttonClear_Click);
            //
            // groupBoxPriceSeries
            //
            this.groupBoxPriceSeries.Controls.Add(this.comboBoxPriceSeries);
            this.groupBoxPriceSeries.Location = new System.Drawing.Point(8, 3);
            this.groupBoxPriceSeries.Name = "groupBoxPriceSeries";
            this.groupBoxPriceSeries.Size = new System.Drawing.Size(106, 104);
            this.groupBoxPriceSeries.TabIndex = 1;
            this.groupBoxPriceSeries.TabStop = false;
            this.groupBoxPriceSeries.Text = "Price Series";
            //
            // comboBoxPriceSeries
            //
            this.comboBoxPriceSeries.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPriceSeries.FormattingEnabled = true;
            this.comboBoxPriceSeries.Location = new System.Drawing.Point(10, 28);
            this.comboBoxPriceSeries.Name = "comboBoxPriceSeries";
            this.comboBoxPriceSeries.Size = new System.Drawing.Size(83, 21);
            this.comboBoxPriceSeries.TabIndex = 2;
            this.comboBoxPriceSeries.SelectedIndexChanged += new System.EventHandler(this.comboBoxPriceSeries_SelectedIndexChanged);
            //
            // buttonBack
            //
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.ImageList = this.imageListTools;
            this.buttonBack.Location = new System.Drawing.Point(637, 145);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(92, 22);
            this.buttonBack.TabIndex = 11;
            this.buttonBack.Text = "<< Back";
            this.buttonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonBack, "To Category And Time Series");
            this.buttonBack.UseVisualStyleBackColor = true;
            this.buttonBack.Click += new System.EventHandler(this.buttonBack_Click);
            //
            // groupBoxInd
            //
            this.groupBoxInd.Controls.Add(this.secondIndPrm3);
            this.groupBoxInd.Controls.Add(this.secondIndPrm2);
            this.groupBoxInd.Controls.Add(this.secondIndPrm1);
            this.groupBoxInd.Controls.Add(this.firstIndPrm3);
            this.groupBoxInd.Controls.Add(this.firstIndPrm2);
            this.groupBoxInd.Controls.Add(this.firstIndPrm1);
            this.groupBoxInd.Controls.Add(this.secondIndCB);
            this.groupBoxInd.Controls.Add(this.firstIndCB);
            this.groupBoxInd.Location = new System.Drawing.Point(364, 3);
            this.groupBoxInd.Name = "groupBoxInd";
            this.groupBoxInd.Size = new System.Drawing.Size(254, 104);
            this.groupBoxInd.TabIndex = 10;
            this.groupBoxInd.TabStop = false;
            this.groupBoxInd.Text = "Technical Indicators";
            //
            // secondIndPrm3
            //
            this.secondIndPrm3.Location = new System.Drawing.Point(197, 64);
            this.secondIndPrm3.Name = "secondIndPrm3";
            this.secondIndPrm3.Size = new System.Drawing.Size(42, 20);
            this.secondIndPrm3.TabIndex = 9;
            this.secondIndPrm3.Visible = false;
            //
            // secondIndPrm2
            //
            this.secondIndPrm2.Location = new System.Drawing.Point(154, 64);
            this.secondIndPrm2.Name = "secondIndPrm2";
            this.secondIndPrm2.Size = new System.Drawing.Size(42, 20);
            this.secondIndPrm2.TabIndex = 8;
            this.secondIndPrm2.Visible = false;
            //
            // secondIndPrm1
            //
            this.secondIndPrm1.DecimalPlaces = 2;
            this.secondIndPrm1.Increment = new decimal(new int[] {
                        1,
                        0,
                        0,
                        131072});
            this.secondIndPrm1.Location = new System.Drawing.Point(110, 64);
            this.secondIndPrm1.Name = "secondIndPrm1";
            this.secondIndPrm1.Size = new System.Drawing.Size(42, 20);
            this.secondIndPrm1.TabIndex = 7;
            this.secondIndPrm1.Visible = false;
            //
            // firstIndPrm3
            //
            this.firstIndPrm3.Location = new System.Drawing.Point(197, 29);
            this.firstIndPrm3.Name = "firstIndPrm3";
            this.firstIndPrm3.Size = new System.Drawing.Size(42, 20);
            this.firstIndPrm3.TabIndex = 5;
            this.firstIndPrm3.Visible = false;
            //
            // firstIndPrm2
            //
            this.firstIndPrm2.Location = new System.Drawing.Point(154, 29);
            this.firstIndPrm2.Name = "firstIndPrm2";
            this.firstIndPrm2.Size = new System.Drawing.Size(42, 20);
            this.firstIndPrm2.TabIndex = 4;
            this.firstIndPrm2.Visible = false;
            //
            // firstIndPrm1
            //
            this.firstIndPrm1.Location = new System.Drawing.Point(110, 29);
            this.firstIndPrm1.Name = "firstIndPrm1";
            this.firstIndPrm1.Size = new System.Drawing.Size(42, 20);
            this.firstIndPrm1.TabIndex = 3;
            this.firstIndPrm1.Visible = false;
            //
            // secondIndCB
            //
            this.secondIndCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondIndCB.FormattingEnabled = true;
            this.secondIndCB.Items.AddRange(new object[] {
                        "  None",
                        "  RSI - Relative Strength Index",
                        "  MACD - Moving Average Convergence/Divergence",
                        "  PPO - Percentage Price Oscillator",
                        "  CCI - Commodity Channel Index",
                        "  ROC - Rate of change : ((price/prevPrice)-1)*100",
                        "  Ultimate Oscillator",
                        "  TRIX -  1- day ROC of a Triple Smooth EMA",
                        "  Stochastic Fast",
                        "  Aroon ",
                        "  Aroon Oscillator ",
                        "  Williams %R",
                        "  PMI - Price Momentum Index"});
            this.secondIndCB.Location = new System.Drawing.Point(15, 64);
            this.secondIndCB.MaxDropDownItems = 14;
            this.secondIndCB.Name = "secondIndCB";
            this.secondIndCB.Size = new System.Drawing.Size(93, 21);
            this.secondIndCB.TabIndex = 2;
            this.secondIndCB.SelectedIndexChanged += new System.EventHandler(this.secondIndCB_SelectedIndexChanged);
            //
            // firstIndCB
            //
            this.firstIndCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstIndCB.DropDownWidth = 160;
            this.firstIndCB.FormattingEnabled = true;
            this.firstIndCB.Items.AddRange(new object[] {
                        "  None",
                        "  RSI - Relative Strength Index",
                        "  MACD - Moving Average Convergence/Divergence",
                        "  PPO - Percentage Price Oscillator",
                        "  CCI - Commodity Channel Index ",
                        "  ROC - Rate of change : ((price/prevPrice)-1)*100 ",
                        "  Ultimate Oscillator",
                        "  TRIX -  1- day ROC of a Triple Smooth EMA",
                        "  Stochastic Fast",
                        "  Aroon ",
                        "  Aroon Oscillator ",
                        "  Williams %R",
                        "  PMI - Price Momentum Index"});
            this.firstIndCB.Location = new System.Drawing.Point(15, 29);
            this.firstIndCB.MaxDropDownItems = 14;
            this.firstIndCB.Name = "firstIndCB";
            this.firstIndCB.Size = new System.Drawing.Size(93, 21);
            this.firstIndCB.TabIndex = 0;
            this.firstIndCB.SelectedIndexChanged += new System.EventHandler(this.firstIndCB_SelectedIndexChanged);
            //
            // panel2
            //
            this.panel2.Location = new System.Drawing.Point(0, 0);
            this.panel2.Name = "panel2";
            this.panel2.Size = new System.Drawing.Size(2, 2);
            this.panel2.TabIndex = 6;
            //
            // updateButton
            //
            this.updateButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateButton.ImageList = this.imageListTools;
            this.updateButton.Location = new System.Drawing.Point(637, 13);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(92, 22);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Add";
            this.updateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.updateButton, "Technical Indicators and Overlays...");
            this.updateButton.UseVisualStyleBackColor = true;
            this.updateButton.Click += new System.EventHandler(this.updateButton_Click);
            //
            // groupBoxOverlays
            //
            this.groupBoxOverlays.Controls.Add(this.secondOvrPrm3);
            this.groupBoxOverlays.Controls.Add(this.secondOvrPrm2);
            this.groupBoxOverlays.Controls.Add(this.secondOvrPrm1);
            this.groupBoxOverlays.Controls.Add(this.firstOvrPrm3);
            this.groupBoxOverlays.Controls.Add(this.firstOvrPrm2);
            this.groupBoxOverlays.Controls.Add(this.firstOvrPrm1);
            this.groupBoxOverlays.Controls.Add(this.secondOverlayCB);
            this.groupBoxOverlays.Controls.Add(this.firstOverlayCB);
            this.groupBoxOverlays.Location = new System.Drawing.Point(115, 3);
            this.groupBoxOverlays.Name = "groupBoxOverlays";
            this.groupBoxOverlays.Size = new System.Drawing.Size(248, 104);
            this.groupBoxOverlays.TabIndex = 3;
            this.groupBoxOverlays.TabStop = false;
            this.groupBoxOverlays.Text = "Technical Overlays";
            //
            // secondOvrPrm3
            //
            this.secondOvrPrm3.Location = new System.Drawing.Point(193, 64);
            this.secondOvrPrm3.Name = "secondOvrPrm3";
            this.secondOvrPrm3.Size = new System.Drawing.Size(42, 20);
            this.secondOvrPrm3.TabIndex = 9;
            this.secondOvrPrm3.Visible = false;
            //
            // secondOvrPrm2
            //
            this.secondOvrPrm2.Location = new System.Drawing.Point(150, 64);
            this.secondOvrPrm2.Name = "secondOvrPrm2";
            this.secondOvrPrm2.Size = new System.Drawing.Size(42, 20);
            this.secondOvrPrm2.TabIndex = 8;
            this.secondOvrPrm2.Visible = false;
            //
            // secondOvrPrm1
            //
            this.secondOvrPrm1.DecimalPlaces = 2;
            this.secondOvrPrm1.Increment = new decimal(new int[] {
                        1,
                        0,
                        0,
                        131072});
            this.secondOvrPrm1.Location = new System.Drawing.Point(107, 64);
            this.secondOvrPrm1.Name = "secondOvrPrm1";
            this.secondOvrPrm1.Size = new System.Drawing.Size(42, 20);
            this.secondOvrPrm1.TabIndex = 7;
            this.secondOvrPrm1.Visible = false;
            //
            // firstOvrPrm3
            //
            this.firstOvrPrm3.Location = new System.Drawing.Point(193, 29);
            this.firstOvrPrm3.Name = "firstOvrPrm3";
            this.firstOvrPrm3.Size = new System.Drawing.Size(42, 20);
            this.firstOvrPrm3.TabIndex = 5;
            this.firstOvrPrm3.Visible = false;
            //
            // firstOvrPrm2
            //
            this.firstOvrPrm2.Location = new System.Drawing.Point(150, 29);
            this.firstOvrPrm2.Name = "firstOvrPrm2";
            this.firstOvrPrm2.Size = new System.Drawing.Size(42, 20);
            this.firstOvrPrm2.TabIndex = 4;
            this.firstOvrPrm2.Visible = false;
            //
            // firstOvrPrm1
            //
            this.firstOvrPrm1.Location = new System.Drawing.Point(107, 29);
            this.firstOvrPrm1.Name = "firstOvrPrm1";
            this.firstOvrPrm1.Size = new System.Drawing.Size(42, 20);
            this.firstOvrPrm1.TabIndex = 3;
            this.firstOvrPrm1.Visible = false;
            //
            // secondOverlayCB
            //
            this.secondOverlayCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.secondOverlayCB.FormattingEnabled = true;
            this.secondOverlayCB.Items.AddRange(new object[] {
                        "None",
                        "Simple Mov. Avg.",
                        "Exp. Mov. Avg.",
                        "Bollinger Band",
                        "Linear Regression",
                        "Hilbert -Trendline",
                        "Parabolic SAR"});
            this.secondOverlayCB.Location = new System.Drawing.Point(13, 64);
            this.secondOverlayCB.Name = "secondOverlayCB";
            this.secondOverlayCB.Size = new System.Drawing.Size(93, 21);
            this.secondOverlayCB.TabIndex = 2;
            this.secondOverlayCB.SelectedIndexChanged += new System.EventHandler(this.secondOverlayCB_SelectedIndexChanged);
            //
            // firstOverlayCB
            //
            this.firstOverlayCB.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.firstOverlayCB.FormattingEnabled = true;
            this.firstOverlayCB.Items.AddRange(new object[] {
                        "None",
                        "Simple Mov. Avg.",
                        "Exp. Mov. Avg.",
                        "Bollinger Band",
                        "Linear Regression",
                        "Hilbert -Trendline",
                        "Parabolic SAR"});
            this.firstOverlayCB.Location = new System.Drawing.Point(13, 29);
            this.firstOverlayCB.Name = "firstOverlayCB";
            this.firstOverlayCB.Size = new System.Drawing.Size(93, 21);
            this.firstOverlayCB.TabIndex = 4;
            this.firstOverlayCB.SelectedIndexChanged += new System.EventHandler(this.firstOverlayCB_SelectedIndexChanged);
            //
            // groupBoxDisplay
            //
            this.groupBoxDisplay.Controls.Add(this.volumeCheckBox);
            this.groupBoxDisplay.Location = new System.Drawing.Point(645, 6);
            this.groupBoxDisplay.Name = "groupBoxDisplay";
            this.groupBoxDisplay.Size = new System.Drawing.Size(75, 50);
            this.groupBoxDisplay.TabIndex = 5;
            this.groupBoxDisplay.TabStop = false;
            this.groupBoxDisplay.Text = "Display";
            this.groupBoxDisplay.Visible = false;
            //
            // volumeCheckBox
            //
            this.volumeCheckBox.AutoSize = true;
            this.volumeCheckBox.Location = new System.Drawing.Point(9, 21);
            this.volumeCheckBox.Name = "volumeCheckBox";
            this.volumeCheckBox.Size = new System.Drawing.Size(61, 17);
            this.volumeCheckBox.TabIndex = 0;
            this.volumeCheckBox.Text = "Volume";
            this.volumeCheckBox.UseVisualStyleBackColor = true;
            //
            // frequencyToolStripMenuItem
            //
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            //
            // monthlyToolStripMenuItem
            //
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            //
            // BaseHolderControl_Fill_Panel
            //
            this.BaseHolderControl_Fill_Panel.Controls.Add(this.topPanel);
            this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
            this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(1265, 753);
            this.BaseHolderControl_Fill_Panel.TabIndex = 0;
            //
            // ToolbarsManager
            //
            appearance27.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.ToolbarsManager.Appearance = appearance27;
            this.ToolbarsManager.DesignerFlags = 1;
            this.ToolbarsManager.DockWithinContainer = this;
            this.ToolbarsManager.ImageListSmall = this.imageListTools;
            this.ToolbarsManager.RuntimeCustomizationOptions = Infragistics.Win.UltraWinToolbars.RuntimeCustomizationOptions.None;
            this.ToolbarsManager.ShowFullMenusDelay = 5;
            toolbar6.DockedColumn = 0;
            toolbar6.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            toolbar6.DockedRow = 0;
            toolbar6.IsMainMenuBar = true;
            toolbar6.NonInheritedTools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonToolHistory,
            buttonToolData,
            buttonToolRelationships,
            buttonToolDelta,
            buttonToolCompare,
            buttonToolSave,
            buttonTool1});
            toolbar6.Settings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowDockRight = Infragistics.Win.DefaultableBoolean.True;
            toolbar6.Settings.AllowDockTop = Infragistics.Win.DefaultableBoolean.True;
            toolbar6.Settings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            toolbar6.Settings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            appearance2.BackColor = System.Drawing.SystemColors.Control;
            appearance2.BackColorDisabled = System.Drawing.SystemColors.ControlLight;
            appearance2.ForeColor = System.Drawing.Color.MidnightBlue;
            toolbar6.Settings.ToolAppearance = appearance2;
            toolbar6.Text = "ToolbarActions";
            this.ToolbarsManager.Toolbars.AddRange(new Infragistics.Win.UltraWinToolbars.UltraToolbar[] {
            toolbar6});
            this.ToolbarsManager.ToolbarSettings.AllowCustomize = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockBottom = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowDockLeft = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowFloating = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.AllowHiding = Infragistics.Win.DefaultableBoolean.False;
            this.ToolbarsManager.ToolbarSettings.FillEntireRow = Infragistics.Win.DefaultableBoolean.True;
            appearance3.ForeColor = System.Drawing.Color.MidnightBlue;
            this.ToolbarsManager.ToolbarSettings.ToolAppearance = appearance3;
            this.ToolbarsManager.ToolbarSettings.ToolSpacing = 1;
            buttonTool1Down.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance4.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance4.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance4.Image = 3;
            buttonTool1Down_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance4;
            buttonTool1Down_1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.TextOnlyInMenus;
            appearance5.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance5.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance5.Image = 0;
            buttonDisplayRelationships.SharedPropsInternal.AppearancesSmall.Appearance = appearance5;
            buttonDisplayRelationships.SharedPropsInternal.Caption = "Display Relationships...";
            buttonDisplayRelationships.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageOnlyOnToolbars;
            buttonDisplayRelationships.SharedPropsInternal.Enabled = false;
            buttonDisplayRelationships.SharedPropsInternal.ToolTipText = "Display Relationships...";
            appearance6.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance6.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance6.Image = 10;
            buttonToolZoom.SharedPropsInternal.AppearancesSmall.Appearance = appearance6;
            buttonToolZoom.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            appearance8.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance8.Image = 1;
            buttonToolFrequency.SharedPropsInternal.AppearancesSmall.Appearance = appearance8;
            buttonToolFrequency.SharedPropsInternal.Caption = "Frequency";
            appearance9.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance9.Image = 2;
            buttonTool3.SharedPropsInternal.AppearancesSmall.Appearance = appearance9;
            buttonTool3.SharedPropsInternal.Caption = "History";
            appearance7.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance7.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance7.Image = 3;
            buttonTool4.SharedPropsInternal.AppearancesSmall.Appearance = appearance7;
            buttonTool4.SharedPropsInternal.Caption = "Data";
            appearance28.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance28.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance28.Image = 4;
            buttonTool5.SharedPropsInternal.AppearancesSmall.Appearance = appearance28;
            buttonTool5.SharedPropsInternal.Caption = "Scale";
            appearance11.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance11.Image = 6;
            buttonTool3Normal.SharedPropsInternal.AppearancesSmall.Appearance = appearance11;
            buttonTool3Normal.SharedPropsInternal.ToolTipText = "Interval Change";
            appearance10.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance10.Image = 12;
            buttonTool1Normal_1.SharedPropsInternal.AppearancesSmall.Appearance = appearance10;
            buttonTool1Normal_1.SharedPropsInternal.DisplayStyle = Infragistics.Win.UltraWinToolbars.ToolDisplayStyle.ImageAndText;
            buttonTool1Normal_1.SharedPropsInternal.ToolTipText = "Relative";
            appearance29.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance29.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance29.Image = "SaveAs.ico";
            buttonToolCompareAdd.SharedPropsInternal.AppearancesSmall.Appearance = appearance29;
            buttonToolCompareAdd.SharedPropsInternal.Caption = "Save";
            appearance30.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance30.BackColorDisabled = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            appearance30.Image = "edit ticker list.bmp";
            buttonToolAddTickers.SharedPropsInternal.AppearancesSmall.Appearance = appearance30;
            buttonToolAddTickers.SharedPropsInternal.ToolTipText = "Add/Remove Tickers and Data Items";
            buttonToolAddTickers.SharedPropsInternal.Visible = false;
            this.ToolbarsManager.Tools.AddRange(new Infragistics.Win.UltraWinToolbars.ToolBase[] {
            buttonTool1Down,
            buttonTool1Down_1,
            buttonDisplayRelationships,
            buttonToolZoom,
            buttonToolFrequency,
            buttonTool3,
            buttonTool4,
            buttonTool5,
            buttonTool3Normal,
            buttonTool1Normal_1,
            buttonToolCompareAdd,
            buttonToolAddTickers});
            this.ToolbarsManager.ToolClick += new Infragistics.Win.UltraWinToolbars.ToolClickEventHandler(this.ToolbarsManager_ToolClick);
            this.ToolbarsManager.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.ToolbarsManager_MouseLeaveElement);
            //
            // _BaseHolderControl_Toolbars_Dock_Area_Left
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Left.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Left.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Left;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Name = "_BaseHolderControl_Toolbars_Dock_Area_Left";
            this._BaseHolderControl_Toolbars_Dock_Area_Left.Size = new System.Drawing.Size(0, 753);
            this._BaseHolderControl_Toolbars_Dock_Area_Left.ToolbarsManager = this.ToolbarsManager;
            //
            // _BaseHolderControl_Toolbars_Dock_Area_Right
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Right.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Right.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Right;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Location = new System.Drawing.Point(1265, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Name = "_BaseHolderControl_Toolbars_Dock_Area_Right";
            this._BaseHolderControl_Toolbars_Dock_Area_Right.Size = new System.Drawing.Size(27, 753);
            this._BaseHolderControl_Toolbars_Dock_Area_Right.ToolbarsManager = this.ToolbarsManager;
            //
            // _BaseHolderControl_Toolbars_Dock_Area_Top
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Top.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Top.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Top;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Location = new System.Drawing.Point(0, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Name = "_BaseHolderControl_Toolbars_Dock_Area_Top";
            this._BaseHolderControl_Toolbars_Dock_Area_Top.Size = new System.Drawing.Size(1292, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Top.ToolbarsManager = this.ToolbarsManager;
            //
            // _BaseHolderControl_Toolbars_Dock_Area_Bottom
            //
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.AccessibleRole = System.Windows.Forms.AccessibleRole.Grouping;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.DockedPosition = Infragistics.Win.UltraWinToolbars.DockedPosition.Bottom;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ForeColor = System.Drawing.SystemColors.ControlText;
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Location = new System.Drawing.Point(0, 753);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Name = "_BaseHolderControl_Toolbars_Dock_Area_Bottom";
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.Size = new System.Drawing.Size(1292, 0);
            this._BaseHolderControl_Toolbars_Dock_Area_Bottom.ToolbarsManager = this.ToolbarsManager;
            //
            // colorDialog
            //
            this.colorDialog.FullOpen = true;
            //
            // toolTipDisplay
            //
            this.toolTipDisplay.AutomaticDelay = 5;
            this.toolTipDisplay.AutoPopDelay = 1000;
            this.toolTipDisplay.InitialDelay = 5;
            this.toolTipDisplay.OwnerDraw = true;
            this.toolTipDisplay.ReshowDelay = 1;
            this.toolTipDisplay.UseAnimation = false;
            this.toolTipDisplay.UseFading = false;
            this.toolTipDisplay.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipDisplay_Draw);
            //
            // toolTipCategory
            //
            this.toolTipCategory.AutomaticDelay = 5;
            this.toolTipCategory.AutoPopDelay = 1000;
            this.toolTipCategory.InitialDelay = 5;
            this.toolTipCategory.OwnerDraw = true;
            this.toolTipCategory.ReshowDelay = 1;
            this.toolTipCategory.UseAnimation = false;
            this.toolTipCategory.UseFading = false;
            this.toolTipCategory.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipCategory_Draw);
            //
            // toolTipTimeSeries
            //
            this.toolTipTimeSeries.AutomaticDelay = 5;
            this.toolTipTimeSeries.AutoPopDelay = 1000;
            this.toolTipTimeSeries.InitialDelay = 5;
            this.toolTipTimeSeries.OwnerDraw = true;
            this.toolTipTimeSeries.ReshowDelay = 1;
            this.toolTipTimeSeries.UseAnimation = false;
            this.toolTipTimeSeries.UseFading = false;
            this.toolTipTimeSeries.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipTimeSeries_Draw);
            //
            // toolTip1
            //
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 2000;
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            this.toolTip1.Popup += new System.Windows.Forms.PopupEventHandler(this.toolTip1_Popup);
            //
            // saveFileDialog
            //
            this.saveFileDialog.DefaultExt = "*.chrtint";
            this.saveFileDialog.Filter = "Interactive Charts|*.chrtint";
            this.saveFileDialog.RestoreDirectory = true;
            this.saveFileDialog.Title = "Save Chart\'s Setings As..";
            //
            // openFileDialog
            //
            this.openFileDialog.CheckPathExists = false;
            this.openFileDialog.DefaultExt = "*.chrtint";
            this.openFileDialog.Filter = "Interactive Charts|*.chrtint";
            this.openFileDialog.RestoreDirectory = true;
            this.openFileDialog.Title = "Load Chart\'s Setings...";
            //
            // toolTipRelative
            //
            this.toolTipRelative.AutomaticDelay = 5;
            this.toolTipRelative.AutoPopDelay = 1000;
            this.toolTipRelative.BackColor = System.Drawing.Color.White;
            this.toolTipRelative.InitialDelay = 5;
            this.toolTipRelative.OwnerDraw = true;
            this.toolTipRelative.ReshowDelay = 1;
            this.toolTipRelative.UseAnimation = false;
            this.toolTipRelative.UseFading = false;
            this.toolTipRelative.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTipRelative_Draw);
            //
            // CustomChartPriceActionHolder
            //
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.BaseHolderControl_Fill_Panel);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Left);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Right);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Bottom);
            this.Controls.Add(this._BaseHolderControl_Toolbars_Dock_Area_Top);
            this.Name = "CustomChartPriceActionHolder";
            this.Size = new System.Drawing.Size(1292, 753);
            this.Resize += new System.EventHandler(this.CustomChartIAFundamentalHistoryHolder_Resize);
            ((System.ComponentModel.ISupportInitialize)(dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTablePresentation)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(dataTableDrawings)).EndInit();
            this.topPanel.ResumeLayout(false);
            this.panelChartPad.ResumeLayout(false);
            this.panelIntervalChange.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.fpSpread1_Sheet1)).EndInit();
            this.panelPriceAction.ResumeLayout(false);
            this.panelPriceAction.PerformLayout();
            this.panelAct.ResumeLayout(false);
            this.contextMenuStripChart.ResumeLayout(false);
            this.panelSlider.ResumeLayout(false);
            this.panelSlider.PerformLayout();
            ((System.ComponentModel.ISupportInitialize)(this.trackBarShift)).EndInit();
            this.panelManageSetIndicatorsAndOverlays.ResumeLayout(false);
            this.panelAddLine.ResumeLayout(false);
            this.groupBox2.ResumeLayout(false);
            this.groupBox2.PerformLayout();
            this.groupBox1.ResumeLayout(false);
            this.groupBox1.PerformLayout();
            this.groupBoxPriceAs.ResumeLayout(false);
            this.displayAsGroupBox.ResumeLayout(false);
            this.displayAsGroupBox.PerformLayout();
            this.colorGroupBox.ResumeLayout(false);
            this.colorGroupBox.PerformLayout();
            this.panelColor.ResumeLayout(false);
            this.panelColor.PerformLayout();
            this.timeSeriesGroupBox.ResumeLayout(false);
            this.timeSeriesGroupBox.PerformLayout();
            this.categoryGroupBox.ResumeLayout(false);
            this.categoryGroupBox.PerformLayout();
            this.panelTechical.ResumeLayout(false);
            this.groupBoxPriceSeries.ResumeLayout(false);
            this.groupBoxInd.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondIndPrm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstIndPrm1)).EndInit();
            this.groupBoxOverlays.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.secondOvrPrm1)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm3)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm2)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.firstOvrPrm1)).EndInit();
            this.groupBoxDisplay.ResumeLayout(false);
            this.groupBoxDisplay.PerformLayout();
            this.BaseHolderControl_Fill_Panel.ResumeLayout(false);
            ((System.ComponentModel.ISupportInitialize)(this.ToolbarsManager)).EndInit();
            this.ResumeLayout(false);

				}
		
	}
}
