/*
 * Lays out the bottom option panels and a hidden loading box, and binds their controls' events to
 * handlers.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using System.Collections.Generic;
using DorteRo;

namespace DorteRo.CustomChart
{
    public partial class CustomChartEmbededHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Both bottom panels start hidden with zero height at y=519.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources =
                new System.ComponentModel.ComponentResourceManager(typeof(CustomChartEmbededHolder));
            this.buttonSetIndicatorsAndOverlays.Click += new System.EventHandler(this.buttonSetIndicatorsAndOverlays_Click);
            // 
            // panelAddLine
            // 
            this.panelAddLine.Anchor =
                    ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAddLine.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))),
                ((int)(((byte)(235)))), ((int)(((byte)(241)))));
            this.panelAddLine.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelAddLine.Controls.Add(this.groupBox2);
            this.panelAddLine.Controls.Add(this.buttonHideOptionsFromAddPanel);
            this.panelAddLine.Controls.Add(this.groupBox1);
            this.panelAddLine.Controls.Add(this.buttonOpenFormAddPanel);
            this.panelAddLine.Controls.Add(this.buttonSaveFormAddPanel);
            this.panelAddLine.Controls.Add(this.buttonMore);
            this.panelAddLine.Controls.Add(this.groupBoxPriceAs);
            this.panelAddLine.Controls.Add(this.displayAsGroupBox);
            this.panelAddLine.Controls.Add(this.ClearSelectedButton);
            this.panelAddLine.Controls.Add(this.clearAllButton);
            this.panelAddLine.Controls.Add(this.colorGroupBox);
            this.panelAddLine.Controls.Add(this.addButton);
            this.panelAddLine.Controls.Add(this.timeSeriesGroupBox);
            this.panelAddLine.Controls.Add(this.categoryGroupBox);
            this.panelAddLine.Location = new System.Drawing.Point(0, 519);
            this.panelAddLine.Name = "panelAddLine";
            this.panelAddLine.Size = new System.Drawing.Size(1029, 0);
            this.panelAddLine.TabIndex = 1;
            this.panelAddLine.Visible = false;
            this.panelAddLine.VisibleChanged += new System.EventHandler(this.panelAddLine_VisibleChanged);
            // 
            // groupBox2
            // 
            this.groupBox2.Controls.Add(this.radioButtonBothAxis);
            this.groupBox2.Controls.Add(this.radioButtonRightAxis);
            this.groupBox2.Controls.Add(this.radioButtonLeftAxis);
            this.groupBox2.Controls.Add(this.checkBoxAutoScale);
            this.groupBox2.Location = new System.Drawing.Point(413, 114);
            this.groupBox2.Name = "groupBox2";
            this.groupBox2.Size = new System.Drawing.Size(222, 55);
            this.groupBox2.TabIndex = 8;
            this.groupBox2.TabStop = false;
            this.groupBox2.Text = "Scaling";
            // 
            // radioButtonBothAxis
            // 
            this.radioButtonBothAxis.AutoSize = true;
            this.radioButtonBothAxis.Enabled = false;
            this.radioButtonBothAxis.Location = new System.Drawing.Point(160, 25);
            this.radioButtonBothAxis.Name = "radioButtonBothAxis";
            this.radioButtonBothAxis.Size = new System.Drawing.Size(47, 17);
            this.radioButtonBothAxis.TabIndex = 53;
            this.radioButtonBothAxis.Text = "Dual";
            this.radioButtonBothAxis.UseVisualStyleBackColor = true;
            // 
            // radioButtonRightAxis
            // 
            this.radioButtonRightAxis.AutoSize = true;
            this.radioButtonRightAxis.Enabled = false;
            this.radioButtonRightAxis.Location = new System.Drawing.Point(84, 25);
            this.radioButtonRightAxis.Name = "radioButtonRightAxis";
            this.radioButtonRightAxis.Size = new System.Drawing.Size(72, 17);
            this.radioButtonRightAxis.TabIndex = 52;
            this.radioButtonRightAxis.Text = "Right Axis";
            this.radioButtonRightAxis.UseVisualStyleBackColor = true;
            // 
            // radioButtonLeftAxis
            // 
            this.radioButtonLeftAxis.AutoSize = true;
            this.radioButtonLeftAxis.Enabled = false;
            this.radioButtonLeftAxis.Location = new System.Drawing.Point(15, 25);
            this.radioButtonLeftAxis.Name = "radioButtonLeftAxis";
            this.radioButtonLeftAxis.Size = new System.Drawing.Size(65, 17);
            this.radioButtonLeftAxis.TabIndex = 51;
            this.radioButtonLeftAxis.Text = "Left Axis";
            this.radioButtonLeftAxis.UseVisualStyleBackColor = true;
            // 
            // checkBoxAutoScale
            // 
            this.checkBoxAutoScale.AutoSize = true;
            this.checkBoxAutoScale.Checked = true;
            this.checkBoxAutoScale.CheckState = System.Windows.Forms.CheckState.Checked;
            this.checkBoxAutoScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.checkBoxAutoScale.Location = new System.Drawing.Point(8, 1);
            this.checkBoxAutoScale.Name = "checkBoxAutoScale";
            this.checkBoxAutoScale.Size = new System.Drawing.Size(119, 17);
            this.checkBoxAutoScale.TabIndex = 50;
            this.checkBoxAutoScale.Text = "Auto Scaling Active";
            this.checkBoxAutoScale.UseVisualStyleBackColor = true;
            this.checkBoxAutoScale.CheckedChanged += new System.EventHandler(this.checkBoxAutoScale_CheckedChanged);
            // 
            // buttonHideOptionsFromAddPanel
            // 
            this.buttonHideOptionsFromAddPanel.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHideOptionsFromAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonHideOptionsFromAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHideOptionsFromAddPanel.ImageList = this.imageListTools;
            this.buttonHideOptionsFromAddPanel.Location = new System.Drawing.Point(637, 123);
            this.buttonHideOptionsFromAddPanel.Name = "buttonHideOptionsFromAddPanel";
            this.buttonHideOptionsFromAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonHideOptionsFromAddPanel.TabIndex = 4;
            this.buttonHideOptionsFromAddPanel.Text = "Hide Options";
            this.buttonHideOptionsFromAddPanel.TextImageRelation = TextImageRelation.ImageBeforeText;
            this.buttonHideOptionsFromAddPanel.UseVisualStyleBackColor = true;
            this.buttonHideOptionsFromAddPanel.Click += new System.EventHandler(this.buttonHideOptionsFromAddPanel_Click);
            // 
            // imageListTools
            // 
            this.imageListTools.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListTools.ImageStream")));
            this.imageListTools.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListTools.Images.SetKeyName(0, "beta-blue.bmp");
            this.imageListTools.Images.SetKeyName(1, "line-wt.bmp");
            this.imageListTools.Images.SetKeyName(2, "History1.bmp");
            this.imageListTools.Images.SetKeyName(3, "Data3.bmp");
            this.imageListTools.Images.SetKeyName(4, "Scale.bmp");
            this.imageListTools.Images.SetKeyName(5, "lookup-blue3b.bmp");
            this.imageListTools.Images.SetKeyName(6, "Change.bmp");
            this.imageListTools.Images.SetKeyName(7, "Technical2.bmp");
            this.imageListTools.Images.SetKeyName(8, "Open1.bmp");
            this.imageListTools.Images.SetKeyName(9, "Reset.ico");
            this.imageListTools.Images.SetKeyName(10, "Scale out-2.bmp");
            this.imageListTools.Images.SetKeyName(11, "Scale IN-2.bmp");
            this.imageListTools.Images.SetKeyName(12, "relative-blue.bmp");
            this.imageListTools.Images.SetKeyName(13, "SaveAs.ico");
            // 
            // groupBox1
            // 
            this.groupBox1.Controls.Add(this.choiseRelativeButton);
            this.groupBox1.Controls.Add(this.relativeToNameTextBox);
            this.groupBox1.Controls.Add(this.comboBoxRelativeTo);
            this.groupBox1.Location = new System.Drawing.Point(531, 52);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(104, 61);
            this.groupBox1.TabIndex = 0;
            this.groupBox1.TabStop = false;
            this.groupBox1.Text = "Relative To:";
            // 
            // choiseRelativeButton
            // 
            this.choiseRelativeButton.BackColor = System.Drawing.SystemColors.Control;
            this.choiseRelativeButton.Enabled = false;
            this.choiseRelativeButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.choiseRelativeButton.ImageIndex = 5;
            this.choiseRelativeButton.ImageList = this.imageListTools;
            this.choiseRelativeButton.Location = new System.Drawing.Point(82, 38);
            this.choiseRelativeButton.Name = "choiseRelativeButton";
            this.choiseRelativeButton.Size = new System.Drawing.Size(20, 20);
            this.choiseRelativeButton.TabIndex = 3;
            this.choiseRelativeButton.Text = "...";
            this.choiseRelativeButton.UseVisualStyleBackColor = false;
            this.choiseRelativeButton.Click += new System.EventHandler(this.choiseRelativeButton_Click);
            // 
            // relativeToNameTextBox
            // 
            this.relativeToNameTextBox.BackColor = System.Drawing.Color.White;
            this.relativeToNameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.relativeToNameTextBox.Location = new System.Drawing.Point(6, 38);
            this.relativeToNameTextBox.Name = "relativeToNameTextBox";
            this.relativeToNameTextBox.Size = new System.Drawing.Size(76, 20);
            this.relativeToNameTextBox.TabIndex = 2;
            this.relativeToNameTextBox.TextChanged += new System.EventHandler(this.relativeToNameTextBox_TextChanged);
            // 
            // comboBoxRelativeTo
            // 
            this.comboBoxRelativeTo.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxRelativeTo.DropDownWidth = 120;
            this.comboBoxRelativeTo.FormattingEnabled = true;
            this.comboBoxRelativeTo.Items.AddRange(new object[] {
            "None",
            "Company/Composite",
            "MF",
            "ETF",
            "Industry",
            "Indices",
            "Economics"});
            this.comboBoxRelativeTo.Location = new System.Drawing.Point(5, 15);
            this.comboBoxRelativeTo.Name = "comboBoxRelativeTo";
            this.comboBoxRelativeTo.Size = new System.Drawing.Size(93, 21);
            this.comboBoxRelativeTo.TabIndex = 1;
            this.comboBoxRelativeTo.SelectedIndexChanged += new System.EventHandler(this.comboBoxRelativeTo_SelectedIndexChanged);
            // 
            // buttonOpenFormAddPanel
            // 
            this.buttonOpenFormAddPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonOpenFormAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOpenFormAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpenFormAddPanel.ImageList = this.imageListTools;
            this.buttonOpenFormAddPanel.Location = new System.Drawing.Point(637, 79);
            this.buttonOpenFormAddPanel.Name = "buttonOpenFormAddPanel";
            this.buttonOpenFormAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonOpenFormAddPanel.TabIndex = 6;
            this.buttonOpenFormAddPanel.Text = "Open";
            this.toolTip1.SetToolTip(this.buttonOpenFormAddPanel, "Open Chart's Settings");
            this.buttonOpenFormAddPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOpenFormAddPanel.UseVisualStyleBackColor = true;
            this.buttonOpenFormAddPanel.Click += new System.EventHandler(this.buttonOpenFormAddPanel_Click);
            // 
            // buttonSaveFormAddPanel
            // 
            this.buttonSaveFormAddPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonSaveFormAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSaveFormAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveFormAddPanel.ImageList = this.imageListTools;
            this.buttonSaveFormAddPanel.Location = new System.Drawing.Point(637, 101);
            this.buttonSaveFormAddPanel.Name = "buttonSaveFormAddPanel";
            this.buttonSaveFormAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonSaveFormAddPanel.TabIndex = 5;
            this.buttonSaveFormAddPanel.Text = "Save";
            this.toolTip1.SetToolTip(this.buttonSaveFormAddPanel, "Save Chart's Settings");
            this.buttonSaveFormAddPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSaveFormAddPanel.UseVisualStyleBackColor = true;
            this.buttonSaveFormAddPanel.Click += new System.EventHandler(this.buttonSaveFormAddPanel_Click);
            // 
            // buttonMore
            // 
            this.buttonMore.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonMore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonMore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMore.ImageList = this.imageListTools;
            this.buttonMore.Location = new System.Drawing.Point(637, 145);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(92, 22);
            this.buttonMore.TabIndex = 7;
            this.buttonMore.Text = "Technicals >>";
            this.toolTip1.SetToolTip(this.buttonMore, "Technical Indicators and Overlays...");
            this.buttonMore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonMore.UseVisualStyleBackColor = true;
            this.buttonMore.Click += new System.EventHandler(this.buttonMore_Click);
            // 
            // groupBoxPriceAs
            // 
            this.groupBoxPriceAs.Controls.Add(this.comboBoxPriceAs);
            this.groupBoxPriceAs.Location = new System.Drawing.Point(531, 7);
            this.groupBoxPriceAs.Name = "groupBoxPriceAs";
            this.groupBoxPriceAs.Size = new System.Drawing.Size(104, 44);
            this.groupBoxPriceAs.TabIndex = 0;
            this.groupBoxPriceAs.TabStop = false;
            this.groupBoxPriceAs.Text = "Price as...";
            // 
            // comboBoxPriceAs
            // 
            this.comboBoxPriceAs.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxPriceAs.DropDownWidth = 100;
            this.comboBoxPriceAs.FormattingEnabled = true;
            this.comboBoxPriceAs.Items.AddRange(new object[] {
            "Candlesticks",
            "OHLC Bars",
            "Line"});
            this.comboBoxPriceAs.Location = new System.Drawing.Point(7, 16);
            this.comboBoxPriceAs.Name = "comboBoxPriceAs";
            this.comboBoxPriceAs.Size = new System.Drawing.Size(93, 21);
            this.comboBoxPriceAs.TabIndex = 1;
            // 
            // displayAsGroupBox
            // 
            this.displayAsGroupBox.Controls.Add(this.comboBoxDisplay);
            this.displayAsGroupBox.Controls.Add(this.displayAsValueRadioButton);
            this.displayAsGroupBox.Controls.Add(this.displayAsPerformanceRadioButton);
            this.displayAsGroupBox.Location = new System.Drawing.Point(412, 7);
            this.displayAsGroupBox.Name = "displayAsGroupBox";
            this.displayAsGroupBox.Size = new System.Drawing.Size(120, 44);
            this.displayAsGroupBox.TabIndex = 0;
            this.displayAsGroupBox.TabStop = false;
            this.displayAsGroupBox.Text = "Time Series As...";
            // 
            // comboBoxDisplay
            // 
            this.comboBoxDisplay.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxDisplay.DropDownWidth = 120;
            this.comboBoxDisplay.FormattingEnabled = true;
            this.comboBoxDisplay.Items.AddRange(new object[] {
            "Performance",
            "Raw Value",
            "3-Mo Diff",
            "3-Mo % Change",
            "Excess 3-Mo % Change",
            "1-Yr Diff",
            "1-Yr % Change",
            "Excess 1-Yr % Change"});
            this.comboBoxDisplay.Location = new System.Drawing.Point(7, 16);
            this.comboBoxDisplay.Name = "comboBoxDisplay";
            this.comboBoxDisplay.Size = new System.Drawing.Size(106, 21);
            this.comboBoxDisplay.TabIndex = 1;
            this.comboBoxDisplay.SelectedValueChanged += new System.EventHandler(this.comboBoxDisplay_SelectedValueChanged);
            // 
            // displayAsValueRadioButton
            // 
            this.displayAsValueRadioButton.AutoSize = true;
            this.displayAsValueRadioButton.Location = new System.Drawing.Point(66, 16);
            this.displayAsValueRadioButton.Name = "displayAsValueRadioButton";
            this.displayAsValueRadioButton.Size = new System.Drawing.Size(52, 17);
            this.displayAsValueRadioButton.TabIndex = 11;
            this.displayAsValueRadioButton.Text = "Value";
            this.displayAsValueRadioButton.UseVisualStyleBackColor = true;
            this.displayAsValueRadioButton.Click += new System.EventHandler(this.displayAsValueRadioButton_Click);
            // 
            // displayAsPerformanceRadioButton
            // 
            this.displayAsPerformanceRadioButton.AutoSize = true;
            this.displayAsPerformanceRadioButton.Checked = true;
            this.displayAsPerformanceRadioButton.Location = new System.Drawing.Point(14, 16);
            this.displayAsPerformanceRadioButton.Name = "displayAsPerformanceRadioButton";
            this.displayAsPerformanceRadioButton.Size = new System.Drawing.Size(85, 17);
            this.displayAsPerformanceRadioButton.TabIndex = 10;
            this.displayAsPerformanceRadioButton.TabStop = true;
            this.displayAsPerformanceRadioButton.Text = "Performance";
            this.displayAsPerformanceRadioButton.UseVisualStyleBackColor = true;
            this.displayAsPerformanceRadioButton.Click += new System.EventHandler(this.displayAsPerformanceRadioButton_Click);
            // 
            // ClearSelectedButton
            // 
            this.ClearSelectedButton.Enabled = false;
            this.ClearSelectedButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.ClearSelectedButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.ClearSelectedButton.Location = new System.Drawing.Point(637, 57);
            this.ClearSelectedButton.Name = "ClearSelectedButton";
            this.ClearSelectedButton.Size = new System.Drawing.Size(92, 22);
            this.ClearSelectedButton.TabIndex = 3;
            this.ClearSelectedButton.Text = "Delete Selected";
            this.ClearSelectedButton.UseVisualStyleBackColor = true;
            this.ClearSelectedButton.Click += new System.EventHandler(this.ClearSelectedButton_Click);
            // 
            // clearAllButton
            // 
            this.clearAllButton.Enabled = false;
            this.clearAllButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.clearAllButton.ForeColor = System.Drawing.SystemColors.ControlText;
            this.clearAllButton.Location = new System.Drawing.Point(637, 35);
            this.clearAllButton.Name = "clearAllButton";
            this.clearAllButton.Size = new System.Drawing.Size(92, 22);
            this.clearAllButton.TabIndex = 2;
            this.clearAllButton.Text = "Delete All";
            this.clearAllButton.UseVisualStyleBackColor = true;
            this.clearAllButton.Click += new System.EventHandler(this.clearAllButton_Click);
            // 
            // colorGroupBox
            // 
            this.colorGroupBox.Controls.Add(this.panelColor);
            this.colorGroupBox.Controls.Add(this.customColorRadioButton);
            this.colorGroupBox.Controls.Add(this.autoColorRadioButton);
            this.colorGroupBox.Location = new System.Drawing.Point(413, 52);
            this.colorGroupBox.Name = "colorGroupBox";
            this.colorGroupBox.Size = new System.Drawing.Size(119, 61);
            this.colorGroupBox.TabIndex = 0;
            this.colorGroupBox.TabStop = false;
            this.colorGroupBox.Text = "Color";
            // 
            // panelColor
            // 
            this.panelColor.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))),
                ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.panelColor.Controls.Add(this.colorLabel);
            this.panelColor.Cursor = System.Windows.Forms.Cursors.Hand;
            this.panelColor.Location = new System.Drawing.Point(66, 14);
            this.panelColor.Name = "panelColor";
            this.panelColor.Size = new System.Drawing.Size(45, 36);
            this.panelColor.TabIndex = 8;
            this.panelColor.Visible = false;
            this.panelColor.Click += new System.EventHandler(this.colorLabel_Click);
            // 
            // colorLabel
            // 
            this.colorLabel.AutoSize = true;
            this.colorLabel.Cursor = System.Windows.Forms.Cursors.Hand;
            this.colorLabel.ForeColor = System.Drawing.Color.Yellow;
            this.colorLabel.Location = new System.Drawing.Point(7, 12);
            this.colorLabel.Name = "colorLabel";
            this.colorLabel.Size = new System.Drawing.Size(31, 13);
            this.colorLabel.TabIndex = 6;
            this.colorLabel.Text = "Color";
            this.colorLabel.Click += new System.EventHandler(this.colorLabel_Click);
            // 
            // customColorRadioButton
            // 
            this.customColorRadioButton.AutoSize = true;
            this.customColorRadioButton.Location = new System.Drawing.Point(6, 33);
            this.customColorRadioButton.Name = "customColorRadioButton";
            this.customColorRadioButton.Size = new System.Drawing.Size(60, 17);
            this.customColorRadioButton.TabIndex = 2;
            this.customColorRadioButton.Text = "Custom";
            this.customColorRadioButton.UseVisualStyleBackColor = true;
            this.customColorRadioButton.CheckedChanged += new System.EventHandler(this.CollorChoice);
            // 
            // autoColorRadioButton
            // 
            this.autoColorRadioButton.AutoSize = true;
            this.autoColorRadioButton.Checked = true;
            this.autoColorRadioButton.Location = new System.Drawing.Point(6, 14);
            this.autoColorRadioButton.Name = "autoColorRadioButton";
            this.autoColorRadioButton.Size = new System.Drawing.Size(47, 17);
            this.autoColorRadioButton.TabIndex = 2;
            this.autoColorRadioButton.TabStop = true;
            this.autoColorRadioButton.Text = "Auto";
            this.autoColorRadioButton.UseVisualStyleBackColor = true;
            this.autoColorRadioButton.CheckedChanged += new System.EventHandler(this.AutoCollorChoice);
            // 
            // addButton
            // 
            this.addButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.addButton.Location = new System.Drawing.Point(637, 13);
            this.addButton.Name = "addButton";
            this.addButton.Size = new System.Drawing.Size(92, 22);
            this.addButton.TabIndex = 1;
            this.addButton.Text = "Add";
            this.addButton.UseVisualStyleBackColor = true;
            this.addButton.Click += new System.EventHandler(this.addButton_Click);
            // 
            // timeSeriesGroupBox
            // 
            this.timeSeriesGroupBox.Controls.Add(this.pricePlusDivRadioButton);
            this.timeSeriesGroupBox.Controls.Add(this.fundamentalRadioButton);
            this.timeSeriesGroupBox.Controls.Add(this.ovrPriceRadioButtonAndVolume);
            this.timeSeriesGroupBox.Controls.Add(this.label1);
            this.timeSeriesGroupBox.Controls.Add(this.valuationRadioButton);
            this.timeSeriesGroupBox.Controls.Add(this.ovrPriceRadioButton);
            this.timeSeriesGroupBox.Controls.Add(this.TimeSeriesNameTextBox);
            this.timeSeriesGroupBox.Controls.Add(this.choiseTimeSeriesButton);
            this.timeSeriesGroupBox.Location = new System.Drawing.Point(217, 6);
            this.timeSeriesGroupBox.Name = "timeSeriesGroupBox";
            this.timeSeriesGroupBox.Size = new System.Drawing.Size(195, 163);
            this.timeSeriesGroupBox.TabIndex = 0;
            this.timeSeriesGroupBox.TabStop = false;
            this.timeSeriesGroupBox.Text = "Time Series";
            // 
            // pricePlusDivRadioButton
            // 
            this.pricePlusDivRadioButton.AutoSize = true;
            this.pricePlusDivRadioButton.Location = new System.Drawing.Point(8, 24);
            this.pricePlusDivRadioButton.Name = "pricePlusDivRadioButton";
            this.pricePlusDivRadioButton.Size = new System.Drawing.Size(138, 17);
            this.pricePlusDivRadioButton.TabIndex = 49;
            this.pricePlusDivRadioButton.Text = "Dividend Adjusted Price";
            this.pricePlusDivRadioButton.UseVisualStyleBackColor = true;
            this.pricePlusDivRadioButton.CheckedChanged += new System.EventHandler(this.timeSeriesRadioButton_CheckedChanged);
            // 
            // fundamentalRadioButton
            // 
            this.fundamentalRadioButton.AutoSize = true;
            this.fundamentalRadioButton.Location = new System.Drawing.Point(83, 82);
            this.fundamentalRadioButton.Name = "fundamentalRadioButton";
            this.fundamentalRadioButton.Size = new System.Drawing.Size(91, 17);
            this.fundamentalRadioButton.TabIndex = 4;
            this.fundamentalRadioButton.Text = "Fundamentals";
            this.fundamentalRadioButton.UseVisualStyleBackColor = true;
            this.fundamentalRadioButton.CheckedChanged += new System.EventHandler(this.timeSeriesRadioButton_CheckedChanged);
            this.fundamentalRadioButton.Click += new System.EventHandler(this.timeSeriesRadioButton_Click);
            // 
            // ovrPriceRadioButtonAndVolume
            // 
            this.ovrPriceRadioButtonAndVolume.AutoSize = true;
            this.ovrPriceRadioButtonAndVolume.Location = new System.Drawing.Point(83, 54);
            this.ovrPriceRadioButtonAndVolume.Name = "ovrPriceRadioButtonAndVolume";
            this.ovrPriceRadioButtonAndVolume.Size = new System.Drawing.Size(96, 17);
            this.ovrPriceRadioButtonAndVolume.TabIndex = 2;
            this.ovrPriceRadioButtonAndVolume.Text = "Price && Volume";
            this.ovrPriceRadioButtonAndVolume.UseVisualStyleBackColor = true;
            this.ovrPriceRadioButtonAndVolume.CheckedChanged += new System.EventHandler(this.timeSeriesRadioButton_CheckedChanged);
            // 
            // label1
            // 
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.ForeColor = System.Drawing.Color.MidnightBlue;
            this.label1.Location = new System.Drawing.Point(4, 128);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(41, 14);
            this.label1.TabIndex = 48;
            this.label1.Text = "Name:";
            this.label1.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // valuationRadioButton
            // 
            this.valuationRadioButton.AutoSize = true;
            this.valuationRadioButton.Location = new System.Drawing.Point(8, 82);
            this.valuationRadioButton.Name = "valuationRadioButton";
            this.valuationRadioButton.Size = new System.Drawing.Size(69, 17);
            this.valuationRadioButton.TabIndex = 3;
            this.valuationRadioButton.Text = "Valuation";
            this.valuationRadioButton.UseVisualStyleBackColor = true;
            this.valuationRadioButton.CheckedChanged += new System.EventHandler(this.timeSeriesRadioButton_CheckedChanged);
            this.valuationRadioButton.Click += new System.EventHandler(this.timeSeriesRadioButton_Click);
            // 
            // ovrPriceRadioButton
            // 
            this.ovrPriceRadioButton.AutoSize = true;
            this.ovrPriceRadioButton.Location = new System.Drawing.Point(8, 54);
            this.ovrPriceRadioButton.Name = "ovrPriceRadioButton";
            this.ovrPriceRadioButton.Size = new System.Drawing.Size(49, 17);
            this.ovrPriceRadioButton.TabIndex = 1;
            this.ovrPriceRadioButton.Text = "Price";
            this.ovrPriceRadioButton.UseVisualStyleBackColor = true;
            this.ovrPriceRadioButton.CheckedChanged += new System.EventHandler(this.timeSeriesRadioButton_CheckedChanged);
            // 
            // TimeSeriesNameTextBox
            // 
            this.TimeSeriesNameTextBox.BackColor = System.Drawing.Color.LemonChiffon;
            this.TimeSeriesNameTextBox.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.TimeSeriesNameTextBox.Location = new System.Drawing.Point(51, 126);
            this.TimeSeriesNameTextBox.Name = "TimeSeriesNameTextBox";
            this.TimeSeriesNameTextBox.ReadOnly = true;
            this.TimeSeriesNameTextBox.Size = new System.Drawing.Size(104, 20);
            this.TimeSeriesNameTextBox.TabIndex = 5;
            this.TimeSeriesNameTextBox.TextChanged += new System.EventHandler(this.TimeSeriesNameTextBox_TextChanged);
            // 
            // choiseTimeSeriesButton
            // 
            this.choiseTimeSeriesButton.BackColor = System.Drawing.SystemColors.Control;
            this.choiseTimeSeriesButton.Enabled = false;
            this.choiseTimeSeriesButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.choiseTimeSeriesButton.ImageIndex = 5;
            this.choiseTimeSeriesButton.ImageList = this.imageListTools;
            this.choiseTimeSeriesButton.Location = new System.Drawing.Point(157, 127);
            this.choiseTimeSeriesButton.Name = "choiseTimeSeriesButton";
            this.choiseTimeSeriesButton.Size = new System.Drawing.Size(25, 20);
            this.choiseTimeSeriesButton.TabIndex = 6;
            this.choiseTimeSeriesButton.Text = "...";
            this.choiseTimeSeriesButton.UseVisualStyleBackColor = false;
            this.choiseTimeSeriesButton.Click += new System.EventHandler(this.choiseTimeSeriesButton_Click);
            // 
            // categoryGroupBox
            // 
            this.categoryGroupBox.Controls.Add(this.label2);
            this.categoryGroupBox.Controls.Add(this.economicsOvrRadioButton);
            this.categoryGroupBox.Controls.Add(this.indicesRadioButton);
            this.categoryGroupBox.Controls.Add(this.EtfTickerRadioButton);
            this.categoryGroupBox.Controls.Add(this.MFTickerRadioButton);
            this.categoryGroupBox.Controls.Add(this.nameOfDisplayTextBox);
            this.categoryGroupBox.Controls.Add(this.choiseCategoryButton);
            this.categoryGroupBox.Controls.Add(this.forLabel);
            this.categoryGroupBox.Controls.Add(this.aggregateRadioButton);
            this.categoryGroupBox.Controls.Add(this.tickerRadioButton);
            this.categoryGroupBox.Location = new System.Drawing.Point(8, 5);
            this.categoryGroupBox.Name = "categoryGroupBox";
            this.categoryGroupBox.Size = new System.Drawing.Size(209, 164);
            this.categoryGroupBox.TabIndex = 0;
            this.categoryGroupBox.TabStop = false;
            this.categoryGroupBox.Text = "Category";
            // 
            // label2
            // 
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.ForeColor = System.Drawing.Color.Black;
            this.label2.Location = new System.Drawing.Point(4, 141);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(161, 14);
            this.label2.TabIndex = 48;
            this.label2.Text = "Insert commas between Tickers";
            this.label2.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            // 
            // economicsOvrRadioButton
            // 
            this.economicsOvrRadioButton.AutoSize = true;
            this.economicsOvrRadioButton.Location = new System.Drawing.Point(7, 87);
            this.economicsOvrRadioButton.Name = "economicsOvrRadioButton";
            this.economicsOvrRadioButton.Size = new System.Drawing.Size(77, 17);
            this.economicsOvrRadioButton.TabIndex = 6;
            this.economicsOvrRadioButton.Text = "Economics";
            this.economicsOvrRadioButton.UseVisualStyleBackColor = true;
            this.economicsOvrRadioButton.CheckedChanged += new System.EventHandler(this.categoryRadioButton_CheckedChanged);
            this.economicsOvrRadioButton.Click += new System.EventHandler(this.categoryRadioButton_Click);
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
            this.nameOfDisplayTextBox.Location = new System.Drawing.Point(64, 117);
            this.nameOfDisplayTextBox.Name = "nameOfDisplayTextBox";
            this.nameOfDisplayTextBox.Size = new System.Drawing.Size(114, 20);
            this.nameOfDisplayTextBox.TabIndex = 7;
            this.nameOfDisplayTextBox.TextChanged += new System.EventHandler(this.nameOfDisplayTextBox_TextChanged_1);
            // 
            // choiseCategoryButton
            // 
            this.choiseCategoryButton.BackColor = System.Drawing.SystemColors.Control;
            this.choiseCategoryButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.choiseCategoryButton.ImageIndex = 5;
            this.choiseCategoryButton.ImageList = this.imageListTools;
            this.choiseCategoryButton.Location = new System.Drawing.Point(181, 118);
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
            this.forLabel.Font = new System.Drawing.Font("Arial", 8.25F,
                System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.forLabel.ForeColor = System.Drawing.Color.MidnightBlue;
            this.forLabel.Location = new System.Drawing.Point(3, 119);
            this.forLabel.Name = "forLabel";
            this.forLabel.Size = new System.Drawing.Size(60, 14);
            this.forLabel.TabIndex = 47;
            this.forLabel.Text = "Ticker(s):";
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
            this.panelTechical.Anchor =
                    ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom
                            | System.Windows.Forms.AnchorStyles.Left)
                            | System.Windows.Forms.AnchorStyles.Right)));
            this.panelTechical.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(235)))),
                ((int)(((byte)(235)))), ((int)(((byte)(241)))));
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
            this.panelTechical.Location = new System.Drawing.Point(0, 519);
            this.panelTechical.Name = "panelTechical";
            this.panelTechical.Size = new System.Drawing.Size(1029, 0);
            this.panelTechical.TabIndex = 24;
            this.panelTechical.Visible = false;
            // 
            // buttonOpenFromTechPanel
            // 
            this.buttonOpenFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonOpenFromTechPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOpenFromTechPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpenFromTechPanel.ImageList = this.imageListTools;
            this.buttonOpenFromTechPanel.Location = new System.Drawing.Point(637, 79);
            this.buttonOpenFromTechPanel.Name = "buttonOpenFromTechPanel";
            this.buttonOpenFromTechPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonOpenFromTechPanel.TabIndex = 59;
            this.buttonOpenFromTechPanel.Text = "Open";
            this.toolTip1.SetToolTip(this.buttonOpenFromTechPanel, "Open Chart's Settings");
            this.buttonOpenFromTechPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonOpenFromTechPanel.UseVisualStyleBackColor = true;
            this.buttonOpenFromTechPanel.Click += new System.EventHandler(this.buttonOpenFromTechPanel_Click);
            // 
            // buttonSaveFromTechPanel
            // 
            this.buttonSaveFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonSaveFromTechPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSaveFromTechPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveFromTechPanel.ImageList = this.imageListTools;
            this.buttonSaveFromTechPanel.Location = new System.Drawing.Point(637, 101);
            this.buttonSaveFromTechPanel.Name = "buttonSaveFromTechPanel";
            this.buttonSaveFromTechPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonSaveFromTechPanel.TabIndex = 58;
            this.buttonSaveFromTechPanel.Text = "Save";
            this.toolTip1.SetToolTip(this.buttonSaveFromTechPanel, "Save Chart's Settings");
            this.buttonSaveFromTechPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.buttonSaveFromTechPanel.UseVisualStyleBackColor = true;
            this.buttonSaveFromTechPanel.Click += new System.EventHandler(this.buttonSaveFromTechPanel_Click);
            // 
            // buttonHideFromTechPanel
            // 
            this.buttonHideFromTechPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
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
            this.buttonDeleteSelectedFromTech.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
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
            this.buttonBack.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point,
                ((byte)(0)));
            this.buttonBack.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonBack.ImageList = this.imageListTools;
            this.buttonBack.Location = new System.Drawing.Point(637, 145);
            this.buttonBack.Name = "buttonBack";
            this.buttonBack.Size = new System.Drawing.Size(92, 22);
            this.buttonBack.TabIndex = 11;
            this.buttonBack.Text = "<< Back";
            this.toolTip1.SetToolTip(this.buttonBack, "To Category And Time Series");
            this.buttonBack.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
            this.updateButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular,
                System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.updateButton.ImageList = this.imageListTools;
            this.updateButton.Location = new System.Drawing.Point(637, 13);
            this.updateButton.Name = "updateButton";
            this.updateButton.Size = new System.Drawing.Size(92, 22);
            this.updateButton.TabIndex = 2;
            this.updateButton.Text = "Add";
            this.toolTip1.SetToolTip(this.updateButton, "Technical Indicators and Overlays...");
            this.updateButton.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
            // groupBox3
            // 
            this.groupBox3.BackColor = System.Drawing.SystemColors.Control;
            this.groupBox3.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.groupBox3.Controls.Add(this.label3);
            this.groupBox3.Controls.Add(this.progressBar);
            this.groupBox3.Controls.Add(this.labelPage);
            this.groupBox3.Location = new System.Drawing.Point(342, 224);
            this.groupBox3.Name = "groupBox3";
            this.groupBox3.Size = new System.Drawing.Size(344, 95);
            this.groupBox3.TabIndex = 38;
            this.groupBox3.TabStop = false;
            this.groupBox3.Visible = false;
            // 
            // label3
            // 
            this.label3.AutoSize = true;
            this.label3.BackColor = System.Drawing.SystemColors.Control;
            this.label3.Location = new System.Drawing.Point(7, 19);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(54, 13);
            this.label3.TabIndex = 16;
            this.label3.Text = "Loading...";
            this.label3.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // progressBar
            // 
            this.progressBar.Location = new System.Drawing.Point(10, 35);
            this.progressBar.MarqueeAnimationSpeed = 10;
            this.progressBar.Name = "progressBar";
            this.progressBar.Size = new System.Drawing.Size(325, 10);
            this.progressBar.TabIndex = 15;
        }
    }
}
