/*
 * Continues the designer-generated layout of the price-action chart holder. It styles series and
 * line tools that start hidden or inactive, then builds the bottom slider panel and the add-line
 * options panel, wiring each control to its handler.
 */
namespace DorteRo.CustomChart
{
    using System;
    using System.Collections.Generic;
    using System.ComponentModel;
    using System.Drawing;
    using System.Drawing.Design;
    using System.Drawing.Drawing2D;
    using System.Windows.Forms;

    using Infragistics.Win;
    using Infragistics.Win.AppStyling;
    using Infragistics.Win.Misc;
    using Infragistics.Win.UltraWinTabbedMdi;
    using Infragistics.Win.UltraWinTree;
    using Infragistics.Win.UltraWinTabControl;
    using Infragistics.Win.UltraWinEditors;
    using Infragistics.Win.UltraWinExplorerBar;

    using Steema.TeeChart.Styles;
    using Steema.TeeChart;
    using Steema.TeeChart.Tools;

    using System.Drawing.Drawing2D;
    using System.Reflection;
    using System.Runtime.Serialization.Formatters.Soap;

    using Newtonsoft.Json;
    using Newtonsoft.Json.Linq;
    using BaseControls;
    using System.Drawing.Imaging;


    using Microsoft.Web.WebView2.Core;

    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// bar7 and bar8 share StackGroup 3, so they stack together on axis5/axis3. The resource
        /// manager loads button1's image and the imageListTools stream. Both option panels start at
        /// height 0 and hidden.
        /// </summary>
        private void InitializeComponentPart4()
        {
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CustomChartPriceActionHolder));
            this.bar6.Visible = false;
            this.bar6.XValues.DataMember = "X";
            this.bar6.XValues.DateTime = true;
            this.bar6.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar6.YValues.DataMember = "Bar";
            // 
            // bar7
            // 
            this.bar7.BarWidthPercent = 50;
            this.bar7.Brush.Color = System.Drawing.Color.FromArgb(243, 234, 141);
            this.bar7.Color = System.Drawing.Color.FromArgb(243, 234, 141);
            this.bar7.ColorEach = false;
            this.bar7.CustomHorizAxis = this.axis5;
            this.bar7.CustomVertAxis = this.axis3;
            this.bar7.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.bar7.Marks.ArrowLength = 10;
            this.bar7.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar7.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar7.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar7.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar7.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar7.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar7.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar7.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar7.Marks.Visible = false;
            this.bar7.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            this.bar7.OffsetPercent = -100;
            this.bar7.Pen.Color = System.Drawing.Color.FromArgb(146, 140, 85);
            this.bar7.Pen.Visible = false;
            this.bar7.ShowInLegend = false;
            this.bar7.StackGroup = 3;
            this.bar7.Title = "bar7";
            this.bar7.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar7.Visible = false;
            this.bar7.XValues.DataMember = "X";
            this.bar7.XValues.DateTime = true;
            this.bar7.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar7.YValues.DataMember = "Bar";
            // 
            // bar8
            // 
            this.bar8.BarWidthPercent = 50;
            this.bar8.Brush.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.bar8.Color = System.Drawing.Color.FromArgb(68, 102, 163);
            this.bar8.ColorEach = false;
            this.bar8.CustomHorizAxis = this.axis5;
            this.bar8.CustomVertAxis = this.axis3;
            this.bar8.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.bar8.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar8.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar8.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.bar8.Marks.Bevel.StringColorTwo = "FF808080";
            this.bar8.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.bar8.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.bar8.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.bar8.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.bar8.Marks.Visible = false;
            this.bar8.MultiBar = Steema.TeeChart.Styles.MultiBars.Stacked;
            this.bar8.OffsetPercent = -100;
            this.bar8.Pen.Color = System.Drawing.Color.FromArgb(41, 61, 98);
            this.bar8.Pen.Visible = false;
            this.bar8.ShowInLegend = false;
            this.bar8.StackGroup = 3;
            this.bar8.Title = "bar8";
            this.bar8.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.bar8.Visible = false;
            this.bar8.XValues.DataMember = "X";
            this.bar8.XValues.DateTime = true;
            this.bar8.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.bar8.YValues.DataMember = "Bar";
            // 
            // points3
            // 
            this.points3.Color = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points3.ColorEach = false;
            this.points3.CustomHorizAxis = this.axis5;
            this.points3.CustomVertAxis = this.axis2;
            this.points3.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.points3.LinePen.Color = System.Drawing.Color.FromArgb(0, 41, 61, 98);
            this.points3.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points3.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points3.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points3.Marks.Bevel.StringColorTwo = "FF808080";
            this.points3.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points3.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points3.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points3.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points3.Pointer.Brush.Color = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points3.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points3.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.points3.Pointer.Pen.Color = System.Drawing.Color.FromArgb(0, 41, 61, 98);
            this.points3.ShowInLegend = false;
            this.points3.Title = "points3";
            this.points3.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.points3.Visible = false;
            this.points3.XValues.DataMember = "X";
            this.points3.XValues.DateTime = true;
            this.points3.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points3.YValues.DataMember = "Y";
            // 
            // points4
            // 
            this.points4.Color = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points4.ColorEach = false;
            this.points4.CustomHorizAxis = this.axis5;
            this.points4.CustomVertAxis = this.axis3;
            this.points4.HorizAxis = Steema.TeeChart.Styles.HorizontalAxis.Custom;
            this.points4.LinePen.Color = System.Drawing.Color.FromArgb(0, 41, 61, 98);
            this.points4.Marks.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points4.Marks.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points4.Marks.Bevel.StringColorOne = "FFFFFFFF";
            this.points4.Marks.Bevel.StringColorTwo = "FF808080";
            this.points4.Marks.Symbol.Bevel.ColorOne = System.Drawing.Color.FromArgb(255, 255, 255);
            this.points4.Marks.Symbol.Bevel.ColorTwo = System.Drawing.Color.FromArgb(128, 128, 128);
            this.points4.Marks.Symbol.Bevel.StringColorOne = "FFFFFFFF";
            this.points4.Marks.Symbol.Bevel.StringColorTwo = "FF808080";
            this.points4.Pointer.Brush.Color = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points4.Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(0, 68, 102, 163);
            this.points4.Pointer.Brush.Gradient.Transparency = ((byte)(100));
            this.points4.Pointer.Pen.Color = System.Drawing.Color.FromArgb(0, 41, 61, 98);
            this.points4.ShowInLegend = false;
            this.points4.Title = "points4";
            this.points4.VertAxis = Steema.TeeChart.Styles.VerticalAxis.Custom;
            this.points4.Visible = false;
            this.points4.XValues.DataMember = "X";
            this.points4.XValues.DateTime = true;
            this.points4.XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            this.points4.YValues.DataMember = "Y";
            // 
            // cursorTool1
            // 
            this.cursorTool1.Active = false;
            this.cursorTool1.FollowMouse = true;
            this.cursorTool1.Pen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            this.cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            // 
            // colorLineLeft
            // 
            this.colorLineLeft.Active = false;
            this.colorLineLeft.Axis = this.topChart.Axes.Bottom;
            this.colorLineLeft.DragRepaint = true;
            this.colorLineLeft.Draw3D = false;
            this.colorLineLeft.Pen.Color = System.Drawing.Color.FromArgb(192, 192, 0);
            this.colorLineLeft.Pen.Width = 2;
            this.colorLineLeft.Value = 39944.409982104735;
            this.colorLineLeft.DragLine += new System.EventHandler(this.colorLineLeft_DragLine);
            this.colorLineLeft.EndDragLine += new Steema.TeeChart.Tools.ColorLineToolOnDragEventHandler(this.colorLineLeft_EndDragLine);
            // 
            // colorLineRight
            // 
            this.colorLineRight.Active = false;
            this.colorLineRight.Axis = this.topChart.Axes.Bottom;
            this.colorLineRight.DragRepaint = true;
            this.colorLineRight.Draw3D = false;
            this.colorLineRight.Pen.Color = System.Drawing.Color.FromArgb(0, 192, 192);
            this.colorLineRight.Pen.Width = 2;
            this.colorLineRight.Value = 39944.409982104735;
            this.colorLineRight.DragLine += new System.EventHandler(this.colorLineRight_DragLine);
            this.colorLineRight.EndDragLine += new Steema.TeeChart.Tools.ColorLineToolOnDragEventHandler(this.colorLineRight_EndDragLine);
            // 
            // colorLineCursor
            // 
            this.colorLineCursor.Active = false;
            this.colorLineCursor.AllowDrag = false;
            this.colorLineCursor.Axis = this.topChart.Axes.Bottom;
            this.colorLineCursor.Draw3D = false;
            this.colorLineCursor.Pen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            // 
            // colorLineHoriz
            // 
            this.colorLineHoriz.Active = false;
            this.colorLineHoriz.AllowDrag = false;
            this.colorLineHoriz.Axis = this.topChart.Axes.Left;
            this.colorLineHoriz.Draw3D = false;
            this.colorLineHoriz.Pen.Color = System.Drawing.Color.FromArgb(0, 255, 255);
            // 
            // colorLineVziro
            // 
            this.colorLineVziro.AllowDrag = false;
            this.colorLineVziro.Axis = this.topChart.Axes.Bottom;
            this.colorLineVziro.Pen.Color = System.Drawing.Color.FromArgb(0, 0, 192);
            this.colorLineVziro.Pen.EndCap = System.Drawing.Drawing2D.LineCap.Round;
            this.colorLineVziro.Pen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.colorLineVziro.Pen.Width = 2;
            // 
            // colorLineHziro
            // 
            this.colorLineHziro.AllowDrag = false;
            this.colorLineHziro.Axis = this.topChart.Axes.Left;
            this.colorLineHziro.Pen.Color = System.Drawing.Color.FromArgb(0, 0, 192);
            this.colorLineHziro.Pen.Style = System.Drawing.Drawing2D.DashStyle.Dot;
            this.colorLineHziro.Pen.Width = 2;
            // 
            // panelSlider
            // 
            this.panelSlider.Controls.Add(this.label8);
            this.panelSlider.Controls.Add(this.buttonApplyAddTickers);
            this.panelSlider.Controls.Add(this.label11);
            this.panelSlider.Controls.Add(this.button1);
            this.panelSlider.Controls.Add(this.label10);
            this.panelSlider.Controls.Add(this.buttonClearAdd);
            this.panelSlider.Controls.Add(this.label7);
            this.panelSlider.Controls.Add(this.textBoxAddTickers);
            this.panelSlider.Controls.Add(this.trackBarShift);
            this.panelSlider.Controls.Add(this.dateTimePickerFree);
            this.panelSlider.Controls.Add(this.label6);
            this.panelSlider.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.panelSlider.Location = new System.Drawing.Point(0, 590);
            this.panelSlider.Name = "panelSlider";
            this.panelSlider.Size = new System.Drawing.Size(1265, 86);
            this.panelSlider.TabIndex = 38;
            // 
            // label8
            // 
            this.label8.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left | System.Windows.Forms.AnchorStyles.Right)));
            this.label8.BackColor = System.Drawing.Color.SlateGray;
            this.label8.Location = new System.Drawing.Point(0, 33);
            this.label8.Name = "label8";
            this.label8.Size = new System.Drawing.Size(1265, 2);
            this.label8.TabIndex = 99;
            // 
            // buttonApplyAddTickers
            // 
            this.buttonApplyAddTickers.Location = new System.Drawing.Point(441, 38);
            this.buttonApplyAddTickers.Name = "buttonApplyAddTickers";
            this.buttonApplyAddTickers.Size = new System.Drawing.Size(75, 23);
            this.buttonApplyAddTickers.TabIndex = 98;
            this.buttonApplyAddTickers.Text = "Apply";
            this.buttonApplyAddTickers.UseVisualStyleBackColor = true;
            this.buttonApplyAddTickers.Click += new System.EventHandler(this.buttonApplyAddTickers_Click);
            // 
            // label11
            // 
            this.label11.AutoSize = true;
            this.label11.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label11.ForeColor = System.Drawing.Color.Black;
            this.label11.Location = new System.Drawing.Point(527, 42);
            this.label11.Name = "label11";
            this.label11.Size = new System.Drawing.Size(149, 15);
            this.label11.TabIndex = 97;
            this.label11.Text = "Edit Time Series Options:";
            // 
            // button1
            // 
            this.button1.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("button1.BackgroundImage")));
            this.button1.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.button1.FlatAppearance.BorderSize = 0;
            this.button1.Location = new System.Drawing.Point(676, 38);
            this.button1.Name = "button1";
            this.button1.Size = new System.Drawing.Size(32, 23);
            this.button1.TabIndex = 96;
            this.button1.TextAlign = System.Drawing.ContentAlignment.BottomRight;
            this.button1.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.button1, "Edit Time Series Options");
            this.button1.UseVisualStyleBackColor = true;
            this.button1.Click += new System.EventHandler(this.button1_Click);
            // 
            // label10
            // 
            this.label10.AutoSize = true;
            this.label10.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label10.Location = new System.Drawing.Point(9, 43);
            this.label10.Name = "label10";
            this.label10.Size = new System.Drawing.Size(112, 15);
            this.label10.TabIndex = 95;
            this.label10.Text = "Additional Tickers:";
            // 
            // buttonClearAdd
            // 
            this.buttonClearAdd.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
            this.buttonClearAdd.FlatAppearance.BorderSize = 0;
            this.buttonClearAdd.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonClearAdd.Font = new System.Drawing.Font("Microsoft Sans Serif", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonClearAdd.ForeColor = System.Drawing.Color.DarkRed;
            this.buttonClearAdd.Location = new System.Drawing.Point(423, 38);
            this.buttonClearAdd.Name = "buttonClearAdd";
            this.buttonClearAdd.Size = new System.Drawing.Size(17, 21);
            this.buttonClearAdd.TabIndex = 92;
            this.buttonClearAdd.Text = "X";
            this.buttonClearAdd.TextAlign = System.Drawing.ContentAlignment.TopCenter;
            this.toolTip1.SetToolTip(this.buttonClearAdd, "Clear Additional Compare Tickers");
            this.buttonClearAdd.UseVisualStyleBackColor = true;
            this.buttonClearAdd.Click += new System.EventHandler(this.buttonClearAdd_Click);
            // 
            // label7
            // 
            this.label7.AutoSize = true;
            this.label7.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label7.ForeColor = System.Drawing.Color.Black;
            this.label7.Location = new System.Drawing.Point(349, 11);
            this.label7.Name = "label7";
            this.label7.Size = new System.Drawing.Size(279, 15);
            this.label7.TabIndex = 94;
            this.label7.Text = "Click on any series plot to toggle baseline on/off.";
            // 
            // textBoxAddTickers
            // 
            this.textBoxAddTickers.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxAddTickers.Location = new System.Drawing.Point(127, 40);
            this.textBoxAddTickers.Name = "textBoxAddTickers";
            this.textBoxAddTickers.Size = new System.Drawing.Size(295, 20);
            this.textBoxAddTickers.TabIndex = 91;
            this.toolTip1.SetToolTip(this.textBoxAddTickers, "Additional Compare Tickers (up to 8 separated by commas)");
            // 
            // trackBarShift
            // 
            this.trackBarShift.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.trackBarShift.ButtonSettings.ButtonSpacing = 15;
            this.trackBarShift.LargeChange = 10;
            this.trackBarShift.Location = new System.Drawing.Point(4, 65);
            this.trackBarShift.MaxValue = 100;
            this.trackBarShift.Name = "trackBarShift";
            this.trackBarShift.Size = new System.Drawing.Size(1258, 22);
            this.trackBarShift.SmallChange = 10;
            this.trackBarShift.TabIndex = 93;
            this.trackBarShift.TickmarkSettingsMinor.TrackOffset = 5;
            this.trackBarShift.TrackClickAction = Infragistics.Win.UltraWinEditors.TrackClickAction.SnapToNearestTick;
            this.trackBarShift.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.WindowsXP;
            this.trackBarShift.ValueChanged += new System.EventHandler(this.trackBarShift_ValueChanged);
            this.trackBarShift.MouseLeaveElement += new Infragistics.Win.UIElementEventHandler(this.trackBarShift_MouseLeaveElement);
            this.trackBarShift.MouseDown += new System.Windows.Forms.MouseEventHandler(this.trackBarShift_MouseDown);
            this.trackBarShift.MouseMove += new System.Windows.Forms.MouseEventHandler(this.trackBarShift_MouseMove);
            this.trackBarShift.MouseUp += new System.Windows.Forms.MouseEventHandler(this.trackBarShift_MouseUp);
            // 
            // dateTimePickerFree
            // 
            this.dateTimePickerFree.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.dateTimePickerFree.Format = System.Windows.Forms.DateTimePickerFormat.Short;
            this.dateTimePickerFree.Location = new System.Drawing.Point(243, 8);
            this.dateTimePickerFree.Name = "dateTimePickerFree";
            this.dateTimePickerFree.ShowUpDown = true;
            this.dateTimePickerFree.Size = new System.Drawing.Size(99, 20);
            this.dateTimePickerFree.TabIndex = 92;
            this.dateTimePickerFree.ValueChanged += new System.EventHandler(this.dateTimePickerFree_ValueChanged);
            // 
            // label6
            // 
            this.label6.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Left)));
            this.label6.AutoSize = true;
            this.label6.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.label6.ForeColor = System.Drawing.Color.Black;
            this.label6.Location = new System.Drawing.Point(9, 10);
            this.label6.Name = "label6";
            this.label6.Size = new System.Drawing.Size(225, 15);
            this.label6.TabIndex = 91;
            this.label6.Text = "Base date for performance calculation";
            // 
            // splitterStatistic
            // 
            this.splitterStatistic.BackColor = System.Drawing.SystemColors.ControlDark;
            this.splitterStatistic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterStatistic.Location = new System.Drawing.Point(0, 676);
            this.splitterStatistic.MinSize = 0;
            this.splitterStatistic.Name = "splitterStatistic";
            this.splitterStatistic.Size = new System.Drawing.Size(1265, 5);
            this.splitterStatistic.TabIndex = 37;
            this.splitterStatistic.TabStop = false;
            this.splitterStatistic.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitterStatistic_SplitterMoved);
            this.splitterStatistic.MouseDown += new System.Windows.Forms.MouseEventHandler(this.splitterStatistic_MouseDown);
            // 
            // seriesStatistics
            // 
            this.seriesStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.seriesStatistics.Location = new System.Drawing.Point(0, 681);
            this.seriesStatistics.Name = "seriesStatistics";
            this.seriesStatistics.Size = new System.Drawing.Size(1265, 72);
            this.seriesStatistics.TabIndex = 36;
            // 
            // panelManageSetIndicatorsAndOverlays
            // 
            this.panelManageSetIndicatorsAndOverlays.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelManageSetIndicatorsAndOverlays.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.panelManageSetIndicatorsAndOverlays.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
            this.panelManageSetIndicatorsAndOverlays.Controls.Add(this.panel4);
            this.panelManageSetIndicatorsAndOverlays.Controls.Add(this.buttonSetIndicatorsAndOverlays);
            this.panelManageSetIndicatorsAndOverlays.Location = new System.Drawing.Point(0, 720);
            this.panelManageSetIndicatorsAndOverlays.Name = "panelManageSetIndicatorsAndOverlays";
            this.panelManageSetIndicatorsAndOverlays.Size = new System.Drawing.Size(1259, 0);
            this.panelManageSetIndicatorsAndOverlays.TabIndex = 25;
            this.panelManageSetIndicatorsAndOverlays.Visible = false;
            this.panelManageSetIndicatorsAndOverlays.Resize += new System.EventHandler(this.panelManageSetIndicatorsAndOverlays_Resize);
            // 
            // panel4
            // 
            this.panel4.Location = new System.Drawing.Point(0, 0);
            this.panel4.Name = "panel4";
            this.panel4.Size = new System.Drawing.Size(2, 2);
            this.panel4.TabIndex = 6;
            // 
            // buttonSetIndicatorsAndOverlays
            // 
            this.buttonSetIndicatorsAndOverlays.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSetIndicatorsAndOverlays.Location = new System.Drawing.Point(423, 4);
            this.buttonSetIndicatorsAndOverlays.Name = "buttonSetIndicatorsAndOverlays";
            this.buttonSetIndicatorsAndOverlays.Size = new System.Drawing.Size(84, 23);
            this.buttonSetIndicatorsAndOverlays.TabIndex = 2;
            this.buttonSetIndicatorsAndOverlays.Text = "Options...";
            this.toolTip1.SetToolTip(this.buttonSetIndicatorsAndOverlays, "Show Chart\'s Options...");
            this.buttonSetIndicatorsAndOverlays.UseVisualStyleBackColor = true;
            this.buttonSetIndicatorsAndOverlays.Click += new System.EventHandler(this.buttonSetIndicatorsAndOverlays_Click);
            // 
            // panelAddLine
            // 
            this.panelAddLine.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Left)
                        | System.Windows.Forms.AnchorStyles.Right)));
            this.panelAddLine.BackColor = System.Drawing.Color.FromArgb(235, 235, 241);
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
            this.panelAddLine.Location = new System.Drawing.Point(0, 644);
            this.panelAddLine.Name = "panelAddLine";
            this.panelAddLine.Size = new System.Drawing.Size(1259, 0);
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
            this.checkBoxAutoScale.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.buttonHideOptionsFromAddPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonHideOptionsFromAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonHideOptionsFromAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonHideOptionsFromAddPanel.ImageList = this.imageListTools;
            this.buttonHideOptionsFromAddPanel.Location = new System.Drawing.Point(637, 123);
            this.buttonHideOptionsFromAddPanel.Name = "buttonHideOptionsFromAddPanel";
            this.buttonHideOptionsFromAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonHideOptionsFromAddPanel.TabIndex = 4;
            this.buttonHideOptionsFromAddPanel.Text = "Hide Options";
            this.buttonHideOptionsFromAddPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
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
            this.imageListTools.Images.SetKeyName(14, "edit ticker list.bmp");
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
            this.choiseRelativeButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.buttonOpenFormAddPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonOpenFormAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonOpenFormAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonOpenFormAddPanel.ImageList = this.imageListTools;
            this.buttonOpenFormAddPanel.Location = new System.Drawing.Point(637, 79);
            this.buttonOpenFormAddPanel.Name = "buttonOpenFormAddPanel";
            this.buttonOpenFormAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonOpenFormAddPanel.TabIndex = 6;
            this.buttonOpenFormAddPanel.Text = "Open";
            this.buttonOpenFormAddPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonOpenFormAddPanel, "Open Chart\'s Settings");
            this.buttonOpenFormAddPanel.UseVisualStyleBackColor = true;
            this.buttonOpenFormAddPanel.Click += new System.EventHandler(this.buttonOpenFormAddPanel_Click);
            // 
            // buttonSaveFormAddPanel
            // 
            this.buttonSaveFormAddPanel.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonSaveFormAddPanel.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonSaveFormAddPanel.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonSaveFormAddPanel.ImageList = this.imageListTools;
            this.buttonSaveFormAddPanel.Location = new System.Drawing.Point(637, 101);
            this.buttonSaveFormAddPanel.Name = "buttonSaveFormAddPanel";
            this.buttonSaveFormAddPanel.Size = new System.Drawing.Size(92, 22);
            this.buttonSaveFormAddPanel.TabIndex = 5;
            this.buttonSaveFormAddPanel.Text = "Save";
            this.buttonSaveFormAddPanel.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonSaveFormAddPanel, "Save Chart\'s Settings");
            this.buttonSaveFormAddPanel.UseVisualStyleBackColor = true;
            this.buttonSaveFormAddPanel.Click += new System.EventHandler(this.buttonSaveFormAddPanel_Click);
            // 
            // buttonMore
            // 
            this.buttonMore.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.buttonMore.ForeColor = System.Drawing.SystemColors.ControlText;
            this.buttonMore.ImageAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.buttonMore.ImageList = this.imageListTools;
            this.buttonMore.Location = new System.Drawing.Point(637, 145);
            this.buttonMore.Name = "buttonMore";
            this.buttonMore.Size = new System.Drawing.Size(92, 22);
            this.buttonMore.TabIndex = 7;
            this.buttonMore.Text = "Technicals >>";
            this.buttonMore.TextImageRelation = System.Windows.Forms.TextImageRelation.ImageBeforeText;
            this.toolTip1.SetToolTip(this.buttonMore, "Technical Indicators and Overlays...");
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
            this.ClearSelectedButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.clearAllButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.panelColor.BackColor = System.Drawing.Color.FromArgb(0, 51, 102);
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
            this.addButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.label1.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
            this.choiseTimeSeriesButton.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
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
        }
    }
}
