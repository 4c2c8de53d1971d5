using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

using Steema.TeeChart;
using Steema.TeeChart.Styles;
using Steema.TeeChart.Tools;

namespace ZBaseWrapper.CommonParts.HistoryTime
{
    partial class AccountHistory
    {
        /// <summary> 
        /// Required designer variable.
        /// </summary>
        private System.ComponentModel.IContainer components = null;

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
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
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(AccountHistory));
            this.groupBox1 = new System.Windows.Forms.GroupBox();
            this.panelGroup = new System.Windows.Forms.Panel();
            this.buttonCalendarEnd = new System.Windows.Forms.Button();
            this.buttonCalendarStart = new System.Windows.Forms.Button();
            this.labelTimePeriod = new System.Windows.Forms.Label();
            this.label3 = new System.Windows.Forms.Label();
            this.label2 = new System.Windows.Forms.Label();
            this.label1 = new System.Windows.Forms.Label();
            this.dateTimePickerEndDate = new System.Windows.Forms.DateTimePicker();
            this.dateTimePickerStartDate = new System.Windows.Forms.DateTimePicker();
            this.comboBoxSubFrequency = new System.Windows.Forms.ComboBox();
            this.comboBoxFrequency = new System.Windows.Forms.ComboBox();
            this.imageList1 = new System.Windows.Forms.ImageList(this.components);
            this.topPanel = new System.Windows.Forms.Panel();
            this.topChart = new Steema.TeeChart.TChart();
            this.points1 = new Steema.TeeChart.Styles.Points();
            this.line1 = new Steema.TeeChart.Styles.Line();
            this.line2 = new Steema.TeeChart.Styles.Line();
            this.cursorToolStartDate = new Steema.TeeChart.Tools.CursorTool();
            this.cursorToolEndDate = new Steema.TeeChart.Tools.CursorTool();
            this.annotation1 = new Steema.TeeChart.Tools.Annotation();
            this.labelTitle = new System.Windows.Forms.Label();
            this.panel1 = new System.Windows.Forms.Panel();
            this.panelAllPad = new System.Windows.Forms.Panel();
            this.toolTip1 = new System.Windows.Forms.ToolTip(this.components);
            this.panelCalendarPad = new System.Windows.Forms.Panel();
            this.monthCalendarEnd = new System.Windows.Forms.MonthCalendar();
            this.monthCalendarStart = new System.Windows.Forms.MonthCalendar();
            this.groupBox1.SuspendLayout();
            this.panelGroup.SuspendLayout();
            this.topPanel.SuspendLayout();
            this.panel1.SuspendLayout();
            this.panelAllPad.SuspendLayout();
            this.panelCalendarPad.SuspendLayout();
            this.SuspendLayout();
            // 
            // groupBox1
            // 
            this.groupBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.groupBox1.Controls.Add(this.panelGroup);
            this.groupBox1.Location = new System.Drawing.Point(322, 318);
            this.groupBox1.Name = "groupBox1";
            this.groupBox1.Size = new System.Drawing.Size(277, 130);
            this.groupBox1.TabIndex = 20;
            this.groupBox1.TabStop = false;
            // 
            // panelGroup
            // 
            this.panelGroup.Controls.Add(this.buttonCalendarEnd);
            this.panelGroup.Controls.Add(this.buttonCalendarStart);
            this.panelGroup.Controls.Add(this.labelTimePeriod);
            this.panelGroup.Controls.Add(this.label3);
            this.panelGroup.Controls.Add(this.label2);
            this.panelGroup.Controls.Add(this.label1);
            this.panelGroup.Controls.Add(this.dateTimePickerEndDate);
            this.panelGroup.Controls.Add(this.dateTimePickerStartDate);
            this.panelGroup.Controls.Add(this.comboBoxSubFrequency);
            this.panelGroup.Controls.Add(this.comboBoxFrequency);
            this.panelGroup.Location = new System.Drawing.Point(2, 9);
            this.panelGroup.Name = "panelGroup";
            this.panelGroup.Size = new System.Drawing.Size(272, 114);
            this.panelGroup.TabIndex = 13;
            this.panelGroup.Click += new System.EventHandler(this.panelGroup_Click);
            // 
            // buttonCalendarEnd
            // 
            this.buttonCalendarEnd.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCalendarEnd.AutoSize = true;
            this.buttonCalendarEnd.BackColor = System.Drawing.Color.White;
            this.buttonCalendarEnd.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCalendarEnd.BackgroundImage")));
            this.buttonCalendarEnd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCalendarEnd.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonCalendarEnd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalendarEnd.Location = new System.Drawing.Point(197, 83);
            this.buttonCalendarEnd.Name = "buttonCalendarEnd";
            this.buttonCalendarEnd.Size = new System.Drawing.Size(33, 23);
            this.buttonCalendarEnd.TabIndex = 12;
            this.buttonCalendarEnd.UseVisualStyleBackColor = false;
            this.buttonCalendarEnd.Click += new System.EventHandler(this.buttonCalendarEnd_Click);
            // 
            // buttonCalendarStart
            // 
            this.buttonCalendarStart.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.buttonCalendarStart.AutoSize = true;
            this.buttonCalendarStart.BackColor = System.Drawing.Color.White;
            this.buttonCalendarStart.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("buttonCalendarStart.BackgroundImage")));
            this.buttonCalendarStart.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
            this.buttonCalendarStart.FlatAppearance.BorderColor = System.Drawing.Color.Silver;
            this.buttonCalendarStart.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonCalendarStart.Location = new System.Drawing.Point(197, 53);
            this.buttonCalendarStart.Name = "buttonCalendarStart";
            this.buttonCalendarStart.Size = new System.Drawing.Size(33, 23);
            this.buttonCalendarStart.TabIndex = 11;
            this.buttonCalendarStart.UseVisualStyleBackColor = false;
            this.buttonCalendarStart.Click += new System.EventHandler(this.buttonCalendarStart_Click);
            // 
            // labelTimePeriod
            // 
            this.labelTimePeriod.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.labelTimePeriod.AutoSize = true;
            this.labelTimePeriod.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTimePeriod.Location = new System.Drawing.Point(117, 3);
            this.labelTimePeriod.Name = "labelTimePeriod";
            this.labelTimePeriod.Size = new System.Drawing.Size(78, 13);
            this.labelTimePeriod.TabIndex = 10;
            this.labelTimePeriod.Text = "Time Period:";
            this.labelTimePeriod.Click += new System.EventHandler(this.label2_Click);
            // 
            // label3
            // 
            this.label3.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label3.AutoSize = true;
            this.label3.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label3.Location = new System.Drawing.Point(43, 88);
            this.label3.Name = "label3";
            this.label3.Size = new System.Drawing.Size(64, 13);
            this.label3.TabIndex = 6;
            this.label3.Text = "End Date:";
            this.label3.Click += new System.EventHandler(this.label2_Click);
            // 
            // label2
            // 
            this.label2.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label2.AutoSize = true;
            this.label2.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label2.Location = new System.Drawing.Point(42, 60);
            this.label2.Name = "label2";
            this.label2.Size = new System.Drawing.Size(69, 13);
            this.label2.TabIndex = 5;
            this.label2.Text = "Start Date:";
            this.label2.Click += new System.EventHandler(this.label2_Click);
            // 
            // label1
            // 
            this.label1.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.label1.AutoSize = true;
            this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label1.Location = new System.Drawing.Point(15, 3);
            this.label1.Name = "label1";
            this.label1.Size = new System.Drawing.Size(70, 13);
            this.label1.TabIndex = 4;
            this.label1.Text = "Frequency:";
            this.label1.Click += new System.EventHandler(this.label2_Click);
            // 
            // dateTimePickerEndDate
            // 
            this.dateTimePickerEndDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerEndDate.CustomFormat = "MM/dd/yy";
            this.dateTimePickerEndDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerEndDate.Location = new System.Drawing.Point(130, 84);
            this.dateTimePickerEndDate.Name = "dateTimePickerEndDate";
            this.dateTimePickerEndDate.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerEndDate.TabIndex = 3;
            this.dateTimePickerEndDate.ValueChanged += new System.EventHandler(this.dateTimePickerEndDate_ValueChanged);
            this.dateTimePickerEndDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerEndDate_MouseDown);
            // 
            // dateTimePickerStartDate
            // 
            this.dateTimePickerStartDate.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerStartDate.CustomFormat = "MM/dd/yy";
            this.dateTimePickerStartDate.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerStartDate.Location = new System.Drawing.Point(130, 54);
            this.dateTimePickerStartDate.Name = "dateTimePickerStartDate";
            this.dateTimePickerStartDate.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerStartDate.TabIndex = 2;
            this.dateTimePickerStartDate.CloseUp += new System.EventHandler(this.dateTimePickerStartDate_CloseUp);
            this.dateTimePickerStartDate.ValueChanged += new System.EventHandler(this.dateTimePickerStartDate_ValueChanged);
            this.dateTimePickerStartDate.DropDown += new System.EventHandler(this.dateTimePickerStartDate_DropDown);
            this.dateTimePickerStartDate.MouseDown += new System.Windows.Forms.MouseEventHandler(this.dateTimePickerStartDate_MouseDown);
            // 
            // comboBoxSubFrequency
            // 
            this.comboBoxSubFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxSubFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxSubFrequency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxSubFrequency.FormattingEnabled = true;
            this.comboBoxSubFrequency.Items.AddRange(new object[] {
            "USER DEFINED",
            "YTD",
            "QTD",
            "MTD",
            "WTD",
            "DTD",
            "1 Week",
            "1 Month",
            "3 Months",
            "6 Months",
            "9 Months",
            "1 Year",
            "2 Years",
            "3 Years",
            "Last Completed QTR",
            "Last Completed QTR–1",
            "Last Completed QTR–2",
            "Last Completed QTR–3",
            "Last Completed Month",
            "Last Completed Year"});
            this.comboBoxSubFrequency.Location = new System.Drawing.Point(121, 22);
            this.comboBoxSubFrequency.Name = "comboBoxSubFrequency";
            this.comboBoxSubFrequency.Size = new System.Drawing.Size(135, 21);
            this.comboBoxSubFrequency.TabIndex = 1;
            this.comboBoxSubFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBoxSubFrequency_SelectedIndexChanged);
            this.comboBoxSubFrequency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxSubFrequency_MouseDown);
            // 
            // comboBoxFrequency
            // 
            this.comboBoxFrequency.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)));
            this.comboBoxFrequency.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxFrequency.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxFrequency.FormattingEnabled = true;
            this.comboBoxFrequency.Items.AddRange(new object[] {
            "DAILY",
            "MONTHLY",
            "QUARTERLY",
            "YEARLY"});
            this.comboBoxFrequency.Location = new System.Drawing.Point(17, 22);
            this.comboBoxFrequency.Name = "comboBoxFrequency";
            this.comboBoxFrequency.Size = new System.Drawing.Size(95, 21);
            this.comboBoxFrequency.TabIndex = 0;
            this.comboBoxFrequency.SelectedIndexChanged += new System.EventHandler(this.comboBoxFrequency_SelectedIndexChanged);
            this.comboBoxFrequency.MouseDown += new System.Windows.Forms.MouseEventHandler(this.comboBoxFrequency_MouseDown);
            // 
            // imageList1
            // 
            this.imageList1.Images.AddRange(new System.Drawing.Image[] { ((System.Drawing.Image)(resources.GetObject("imageList1.Images0"))), ((System.Drawing.Image)(resources.GetObject("imageList1.Images1"))) });
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "Close.ico");
            this.imageList1.Images.SetKeyName(1, "Ok - Green.ico");
            // 
            // topPanel
            // 
            this.topPanel.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topPanel.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(223)))), ((int)(((byte)(232)))), ((int)(((byte)(242)))));
            this.topPanel.Controls.Add(this.topChart);
            this.topPanel.Location = new System.Drawing.Point(0, 32);
            this.topPanel.Name = "topPanel";
            this.topPanel.Size = new System.Drawing.Size(965, 286);
            this.topPanel.TabIndex = 19;
            // 
            // topChart
            // 
            this.topChart.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.topChart.Aspect.ColorPaletteIndex = 14;
            this.topChart.Aspect.View3D = false;
            this.topChart.Axes.Bottom.Grid.Visible = false;
            this.topChart.Axes.Bottom.Increment = 1;
            this.topChart.Axes.Bottom.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Bottom.Labels.DateTimeFormat = "M/d/yy";
            this.topChart.Axes.Bottom.Labels.Font.Name = "Arial";
            this.topChart.Axes.Bottom.MaximumOffset = 10;
            this.topChart.Axes.Bottom.MinimumOffset = 10;
            this.topChart.Axes.Bottom.MinorTicks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.topChart.Axes.Bottom.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.topChart.Axes.Bottom.Ticks.Length = 3;
            this.topChart.Axes.Bottom.TicksInner.Color = System.Drawing.Color.FromArgb(((int)(((byte)(64)))), ((int)(((byte)(64)))), ((int)(((byte)(64)))));
            this.topChart.Axes.Bottom.TicksInner.Visible = true;
            this.topChart.Axes.Bottom.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Bottom.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Bottom.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Bottom.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Depth.Labels.Font.Brush.Color = System.Drawing.Color.Aqua;
            this.topChart.Axes.Depth.LabelsAsSeriesTitles = true;
            this.topChart.Axes.Depth.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Depth.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Depth.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Depth.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.DepthTop.LabelsAsSeriesTitles = true;
            this.topChart.Axes.DepthTop.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.DepthTop.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.DepthTop.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Grid.Visible = false;
            this.topChart.Axes.Left.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Labels.Font.Brush.Color = System.Drawing.Color.White;
            this.topChart.Axes.Left.Labels.Font.Name = "Arial";
            this.topChart.Axes.Left.MaximumOffset = 3;
            this.topChart.Axes.Left.MinimumOffset = 3;
            this.topChart.Axes.Left.MinorTicks.Visible = false;
            this.topChart.Axes.Left.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Left.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Left.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Left.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Left.Visible = false;
            this.topChart.Axes.Right.AxisPen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Grid.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Labels.Font.Brush.Color = System.Drawing.Color.Green;
            this.topChart.Axes.Right.MaximumOffset = 3;
            this.topChart.Axes.Right.MinimumOffset = 3;
            this.topChart.Axes.Right.MinorGrid.Style = System.Drawing.Drawing2D.DashStyle.Solid;
            this.topChart.Axes.Right.MinorTicks.Visible = false;
            this.topChart.Axes.Right.Ticks.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Right.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Right.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Right.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Right.Title.Font.Brush.Color = System.Drawing.Color.Green;
            this.topChart.Axes.Right.Title.Font.Shadow.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.topChart.Axes.Right.Visible = false;
            this.topChart.Axes.Top.Increment = 1;
            this.topChart.Axes.Top.Labels.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Labels.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Labels.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Labels.Bevel.StringColorTwo = "FF808080";
            this.topChart.Axes.Top.Labels.DateTimeFormat = "M/d/yy";
            this.topChart.Axes.Top.Labels.Font.Name = "Arial";
            this.topChart.Axes.Top.MaximumOffset = 10;
            this.topChart.Axes.Top.MinimumOffset = 10;
            this.topChart.Axes.Top.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Axes.Top.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Axes.Top.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Axes.Top.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Footer.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Footer.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Footer.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Footer.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Header.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Header.Bevel.StringColorTwo = "FF808080";
            this.topChart.Header.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(254)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Header.Font.Bold = true;
            this.topChart.Header.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(0)))), ((int)(((byte)(0)))));
            this.topChart.Header.Font.Name = "Arial";
            this.topChart.Header.Font.Size = 9;
            this.topChart.Header.Font.SizeFloat = 9F;
            this.topChart.Header.Font.Underline = true;
            this.topChart.Header.Lines = new string[] {
        "",
        ""};
            this.topChart.Header.TextAlign = System.Drawing.StringAlignment.Center;
            this.topChart.Header.Visible = false;
            this.topChart.Legend.Alignment = Steema.TeeChart.LegendAlignments.Bottom;
            this.topChart.Legend.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.topChart.Legend.Font.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Font.Name = "Arial";
            this.topChart.Legend.FontSeriesColor = true;
            this.topChart.Legend.LegendStyle = Steema.TeeChart.LegendStyles.Series;
            this.topChart.Legend.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Pen.Visible = false;
            this.topChart.Legend.Shadow.Visible = false;
            this.topChart.Legend.Symbol.Width = 5;
            this.topChart.Legend.Symbol.WidthUnits = Steema.TeeChart.LegendSymbolSize.Pixels;
            this.topChart.Legend.TextStyle = Steema.TeeChart.LegendTextStyles.Value;
            this.topChart.Legend.Title.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Legend.Title.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Legend.Title.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Legend.Title.Bevel.StringColorTwo = "FF808080";
            this.topChart.Legend.TopLeftPos = -42;
            this.topChart.Legend.VertMargin = 1;
            this.topChart.Legend.VertSpacing = 3;
            this.topChart.Location = new System.Drawing.Point(0, 2);
            this.topChart.Name = "topChart";
            this.topChart.Panel.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Panel.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Panel.Bevel.Outer = Steema.TeeChart.Drawing.BevelStyles.None;
            this.topChart.Panel.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Panel.Bevel.StringColorTwo = "FF808080";
            this.topChart.Panel.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(223)))));
            this.topChart.Panel.Brush.Gradient.Visible = false;
            this.topChart.Panel.MarginBottom = 10D;
            this.topChart.Panel.MarginTop = 5D;
            this.topChart.Panel.Shadow.Brush.Visible = false;
            this.topChart.Panning.Allow = Steema.TeeChart.ScrollModes.None;
            this.topChart.Series.Add(this.points1);
            this.topChart.Series.Add(this.line1);
            this.topChart.Series.Add(this.line2);
            this.topChart.Size = new System.Drawing.Size(965, 281);
            this.topChart.SubFooter.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubFooter.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubFooter.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubFooter.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.SubHeader.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.SubHeader.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.SubHeader.Bevel.StringColorTwo = "FF808080";
            this.topChart.SubHeader.Font.Bold = true;
            this.topChart.SubHeader.Font.Brush.Color = System.Drawing.Color.Yellow;
            this.topChart.SubHeader.Font.Name = "Arial";
            this.topChart.TabIndex = 10;
            this.topChart.Tools.Add(this.cursorToolStartDate);
            this.topChart.Tools.Add(this.cursorToolEndDate);
            this.topChart.Tools.Add(this.annotation1);
            this.topChart.Walls.Back.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Back.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Back.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Back.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Bottom.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Bottom.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Bottom.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Bottom.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Left.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Left.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Left.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Left.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Right.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.topChart.Walls.Right.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.topChart.Walls.Right.Bevel.StringColorOne = "FFFFFFFF";
            this.topChart.Walls.Right.Bevel.StringColorTwo = "FF808080";
            this.topChart.Walls.Visible = false;
            this.topChart.Zoom.Allow = false;
            this.topChart.SizeChanged += new System.EventHandler(this.topChart_SizeChanged);
            this.topChart.Click += new System.EventHandler(this.topChart_Click);
            this.topChart.MouseMove += new System.Windows.Forms.MouseEventHandler(this.topChart_MouseMove);
            // 
            // points1
            // 
            this.points1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.ColorEach = false;
            this.points1.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Both;
            this.points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.points1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Bevel.StringColorTwo = "FF808080";
            this.points1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.points1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points1.Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(51)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.points1.Pointer.Brush.ForegroundColor = System.Drawing.Color.Empty;
            this.points1.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(243)))), ((int)(((byte)(234)))), ((int)(((byte)(141)))));
            this.points1.Pointer.HorizSize = 3;
            this.points1.Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(0)))), ((int)(((byte)(192)))));
            this.points1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.points1.Pointer.VertSize = 3;
            this.points1.ShowInLegend = false;
            this.points1.Title = "points1";
            this.points1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.points1.XValues.DataMember = "X";
            this.points1.XValues.DateTime = true;
            this.points1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points1.YValues.DataMember = "Y";
            // 
            // line1
            // 
            this.line1.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.line1.Gradient.Transparency = 100;
            this.line1.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.line1.ColorEach = false;
            this.line1.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Both;
            this.line1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(0)))));
            this.line1.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Bevel.StringColorTwo = "FF808080";
            this.line1.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line1.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line1.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line1.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line1.Pointer.Brush.Gradient.Transparency = 100;
            this.line1.Pointer.Pen.Visible = false;
            this.line1.Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            this.line1.ShowInLegend = false;
            this.line1.Title = "line1";
            this.line1.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line1.XValues.DataMember = "X";
            this.line1.XValues.DateTime = true;
            this.line1.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line1.YValues.DataMember = "Y";
            // 
            // line2
            // 
            this.line2.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.Gradient.Transparency = 100;
            this.line2.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.ColorEach = false;
            this.line2.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(146)))), ((int)(((byte)(140)))), ((int)(((byte)(85)))));
            this.line2.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line2.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Bevel.StringColorTwo = "FF808080";
            this.line2.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.line2.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.line2.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.line2.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.line2.ShowInLegend = false;
            this.line2.Title = "line2";
            this.line2.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            this.line2.XValues.DataMember = "X";
            this.line2.XValues.DateTime = true;
            this.line2.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.line2.YValues.DataMember = "Y";
            // 
            // cursorToolStartDate
            // 
            this.cursorToolStartDate.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            this.cursorToolStartDate.Pen.Width = 2;
            this.cursorToolStartDate.Series = this.line2;
            this.cursorToolStartDate.Snap = true;
            this.cursorToolStartDate.SnapStyle = Steema.TeeChart.Tools.SnapStyle.NearestPoint;
            this.cursorToolStartDate.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical;
            this.cursorToolStartDate.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorToolStartDate_Change);
            // 
            // cursorToolEndDate
            // 
            this.cursorToolEndDate.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            this.cursorToolEndDate.Pen.Width = 2;
            this.cursorToolEndDate.Series = this.line2;
            this.cursorToolEndDate.Snap = true;
            this.cursorToolEndDate.SnapStyle = Steema.TeeChart.Tools.SnapStyle.NearestPoint;
            this.cursorToolEndDate.Style = Steema.TeeChart.Tools.CursorToolStyles.Vertical;
            this.cursorToolEndDate.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorToolEndDate_Change);
            // 
            // annotation1
            // 
            this.annotation1.Active = false;
            this.annotation1.AutoSize = true;
            this.annotation1.Callout.ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            this.annotation1.Callout.ArrowHeadDirection = Steema.TeeChart.Styles.ArrowHeadDirection.FromPoint;
            this.annotation1.Callout.ArrowHeadSize = 8;
            this.annotation1.Callout.Brush.Color = System.Drawing.Color.Black;
            this.annotation1.Callout.Distance = 0;
            this.annotation1.Callout.Draw3D = false;
            this.annotation1.Callout.XPosition = 0;
            this.annotation1.Callout.YPosition = 0;
            this.annotation1.Callout.ZPosition = 0;
            this.annotation1.Cursor = System.Windows.Forms.Cursors.Default;
            this.annotation1.Left = 0;
            this.annotation1.Shape.Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            this.annotation1.Shape.Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            this.annotation1.Shape.Bevel.StringColorOne = "FFFFFFFF";
            this.annotation1.Shape.Bevel.StringColorTwo = "FF808080";
            this.annotation1.Shape.Bottom = 21;
            this.annotation1.Shape.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(242)))), ((int)(((byte)(242)))), ((int)(((byte)(0)))));
            this.annotation1.Shape.CustomPosition = true;
            this.annotation1.Shape.Font.Bold = true;
            this.annotation1.Shape.Font.Size = 9;
            this.annotation1.Shape.Font.SizeFloat = 9F;
            this.annotation1.Shape.Left = 0;
            this.annotation1.Shape.Lines = new string[] {
        " Account information on the selected  time period is not available."};
            this.annotation1.Shape.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(155)))), ((int)(((byte)(155)))), ((int)(((byte)(0)))));
            this.annotation1.Shape.Right = 375;
            this.annotation1.Shape.Top = 0;
            this.annotation1.Text = " Account information on the selected  time period is not available.";
            this.annotation1.Top = 0;
            // 
            // labelTitle
            // 
            this.labelTitle.AutoSize = true;
            this.labelTitle.Font = new System.Drawing.Font("Microsoft Sans Serif", 12F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelTitle.ForeColor = System.Drawing.Color.Maroon;
            this.labelTitle.Location = new System.Drawing.Point(391, 6);
            this.labelTitle.Name = "labelTitle";
            this.labelTitle.Size = new System.Drawing.Size(179, 20);
            this.labelTitle.TabIndex = 5;
            this.labelTitle.Text = "Account Time History";
            // 
            // panel1
            // 
            this.panel1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(223)))));
            this.panel1.Controls.Add(this.labelTitle);
            this.panel1.Dock = System.Windows.Forms.DockStyle.Top;
            this.panel1.Location = new System.Drawing.Point(0, 0);
            this.panel1.Name = "panel1";
            this.panel1.Size = new System.Drawing.Size(965, 32);
            this.panel1.TabIndex = 11;
            this.panel1.SizeChanged += new System.EventHandler(this.panel1_SizeChanged);
            // 
            // panelAllPad
            // 
            this.panelAllPad.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(181)))), ((int)(((byte)(203)))), ((int)(((byte)(223)))));
            this.panelAllPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelAllPad.Controls.Add(this.groupBox1);
            this.panelAllPad.Controls.Add(this.topPanel);
            this.panelAllPad.Controls.Add(this.panel1);
            this.panelAllPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelAllPad.Location = new System.Drawing.Point(0, 0);
            this.panelAllPad.Name = "panelAllPad";
            this.panelAllPad.Size = new System.Drawing.Size(967, 460);
            this.panelAllPad.TabIndex = 22;
            this.panelAllPad.SizeChanged += new System.EventHandler(this.panelAllPad_SizeChanged);
            this.panelAllPad.Click += new System.EventHandler(this.panelAllPad_Click);
            // 
            // toolTip1
            // 
            this.toolTip1.AutomaticDelay = 5;
            this.toolTip1.AutoPopDelay = 1000;
            this.toolTip1.BackColor = System.Drawing.Color.White;
            this.toolTip1.InitialDelay = 5;
            this.toolTip1.OwnerDraw = true;
            this.toolTip1.ReshowDelay = 1;
            this.toolTip1.UseAnimation = false;
            this.toolTip1.UseFading = false;
            this.toolTip1.Draw += new System.Windows.Forms.DrawToolTipEventHandler(this.toolTip1_Draw);
            // 
            // panelCalendarPad
            // 
            this.panelCalendarPad.Controls.Add(this.monthCalendarEnd);
            this.panelCalendarPad.Controls.Add(this.monthCalendarStart);
            this.panelCalendarPad.Location = new System.Drawing.Point(89, 222);
            this.panelCalendarPad.Name = "panelCalendarPad";
            this.panelCalendarPad.Size = new System.Drawing.Size(227, 162);
            this.panelCalendarPad.TabIndex = 21;
            // 
            // monthCalendarEnd
            // 
            this.monthCalendarEnd.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthCalendarEnd.Location = new System.Drawing.Point(0, 0);
            this.monthCalendarEnd.Name = "monthCalendarEnd";
            this.monthCalendarEnd.TabIndex = 1;
            this.monthCalendarEnd.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarEnd_DateSelected);
            this.monthCalendarEnd.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendarEnd_KeyDown);
            // 
            // monthCalendarStart
            // 
            this.monthCalendarStart.Dock = System.Windows.Forms.DockStyle.Fill;
            this.monthCalendarStart.Location = new System.Drawing.Point(0, 0);
            this.monthCalendarStart.MaxSelectionCount = 1;
            this.monthCalendarStart.Name = "monthCalendarStart";
            this.monthCalendarStart.TabIndex = 0;
            this.monthCalendarStart.DateSelected += new System.Windows.Forms.DateRangeEventHandler(this.monthCalendarStart_DateSelected);
            this.monthCalendarStart.KeyDown += new System.Windows.Forms.KeyEventHandler(this.monthCalendar1_KeyDown);
            this.monthCalendarStart.Leave += new System.EventHandler(this.monthCalendar1_Leave);
            // 
            // AccountHistory
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelAllPad);
            this.Controls.Add(this.panelCalendarPad);
            this.MinimumSize = new System.Drawing.Size(100, 305);
            this.Name = "AccountHistory";
            this.Size = new System.Drawing.Size(967, 460);
            this.SizeChanged += new System.EventHandler(this.AccountHistory_SizeChanged);
            this.groupBox1.ResumeLayout(false);
            this.panelGroup.ResumeLayout(false);
            this.panelGroup.PerformLayout();
            this.topPanel.ResumeLayout(false);
            this.panel1.ResumeLayout(false);
            this.panel1.PerformLayout();
            this.panelAllPad.ResumeLayout(false);
            this.panelCalendarPad.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        private GroupBox groupBox1;
        private DateTimePicker dateTimePickerEndDate;
        private DateTimePicker dateTimePickerStartDate;
        private ComboBox comboBoxSubFrequency;
        private ComboBox comboBoxFrequency;
        private System.Windows.Forms.Label label3;
        private System.Windows.Forms.Label label2;
        private System.Windows.Forms.Label label1;
        private ImageList imageList1;
        private System.Windows.Forms.Label labelTimePeriod;
        private System.Windows.Forms.Panel topPanel;
        public TChart topChart;
        private CursorTool cursorToolStartDate;
        private CursorTool cursorToolEndDate;
        private Points points1;
        private Line line1;
        private Line line2;
        private Annotation annotation1;
        private System.Windows.Forms.Label labelTitle;
        private System.Windows.Forms.Panel panel1;
        private System.Windows.Forms.Panel panelAllPad;
        private System.Windows.Forms.ToolTip toolTip1;
        private System.Windows.Forms.Button buttonCalendarEnd;
        private System.Windows.Forms.Button buttonCalendarStart;
        private System.Windows.Forms.Panel panelCalendarPad;
        private MonthCalendar monthCalendarStart;
        private System.Windows.Forms.Panel panelGroup;
        private MonthCalendar monthCalendarEnd;
    }
}
