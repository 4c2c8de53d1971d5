/*
 * A fixed-size dialog puts a Y and an X chart series side by side and hands them, with a lead or
 * lag from a track bar, to the embedded regression control that fills its table. Callers pick one
 * of the public chart-holder fields and a StateForm, which decides whether the series names show
 * in read-only text boxes or in selectable combos at the same spot. Combo changes and track bar
 * moves both lead to RecalculateRelatioship, which resolves the combo texts to Line series in the
 * chosen holder. In price-performance mode the track bar instead asks the regression control to
 * recalculate by itself. The enableEvent flag lets the combos be filled without a lookup per item,
 * and Escape or Close ends the dialog.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
using ZBaseWrapper.CommonParts.ZRSTextBox;
using DorteRo.BaseControls;
using DorteRo.CustomChart;
using DorteRo.CustomViewParts.FourLineChartEx;
using DorteRo.commonManagement;
using Steema.TeeChart.Tools;

namespace DorteRo.PriceActions.Technical
{
    /// <summary>
    /// Dialog that shows the regression between a Y and an X chart series. The Y series can be led
    /// or lagged with the track bar.
    /// </summary>
    public class PriceEconomicsRelationships : Form
    {
        /// <summary>
        /// Each value sets the window title and decides whether the text box pair or the combo pair
        /// is visible; the switch in the StateForm setter applies it.
        /// </summary>
        public enum StateOfForm
        {
            pricePerformance, interactiveChartTwo, interactiveChartMany
        }

        /// <summary>
        /// Until StateForm is assigned this holds pricePerformance, the enum's zero value, but the
        /// setter has not run, so the layout is still the designer's (combos hidden).
        /// </summary>
        private StateOfForm stateOfForm;

        /// <summary>
        /// When false, combo selection changes update the tooltip only and do not recalculate. This
        /// lets the combos be filled without a recalculation per item.
        /// </summary>
        public bool enableEvent; 

        /// <summary>
        /// These chart holders are read only by RecalculateRelatioship, which uses the first
        /// non-null one in its fixed priority order.
        /// </summary>
        public CustomChartIAFundamentalHistoryHolder customChart;

        public MFMainChartHolder mfMainChart;

        public CustomChartPriceActionHolder customChartPriceAction;

        public TechnicalLevelHolder technicalLevel;

	    public FoundVsFound FvrsFChart;

        /// <summary>
        /// When set, this holder wins over all others and series are matched through its four fixed
        /// actLine descriptions rather than through dictionaries.
        /// </summary>
        public FourLineChartEx fourLineChart;

        /// <summary>
        /// Owns both tooltips, so Dispose releases them through this container.
        /// </summary>
        private IContainer components;
        private Panel panelBetaPad;
        private Panel panel1;
        private Panel panel2;
        private Button buttonClose;
        private Panel comboPadPanel;
        /// <summary>
        /// Callers fill the combos; their Text must equal a series title exactly, because matching
        /// is an ordinal, case-sensitive compare.
        /// </summary>
        public ComboBox comboBoxX;
        public ComboBox comboBoxY;
        /// <summary>
        /// Receives shiftBase and the two matched Line series, Y first and X second.
        /// </summary>
        public RelationshipsRegression relationshipsRegression;
        private Panel panel3;
        private Label label2;
        private Label labelY;
        private Panel panel4;
        private Panel panel5;
        /// <summary>
        /// These read-only boxes share the combos' positions, so only one pair is on top at a time.
        /// </summary>
        public UserBox textBoxX;
        public UserBox textBoxY;
        private ToolTip toolTipX;
        private ToolTip toolTipY;
        private Label label1;
        /// <summary>
        /// The lead or lag in periods, from -12 to +12; it is copied into
        /// relationshipsRegression.shiftBase before each recalculation.
        /// </summary>
        private Infragistics.Win.UltraWinEditors.UltraTrackBar trackBarShift;

	    public PriceEconomicsRelationships()
        {
            // Must run before the calls below, because the track bar and regression control are
            // created here.
            InitializeComponent();
            // Lead/lag range is -12 to +12 periods, with a large step of 4 and a starting value of
            // 1. The designer sets the same range and the same midpoint of 1.
            InitializeTrackBarShift(12, -12, 4, true);
            // Gives the regression control a reference back to this dialog.
            relationshipsRegression.owner = this;
        }

        #region initializers

        /// <summary>
        /// The arguments are in max, min order. Pass initValue false to keep the current value.
        /// </summary>
        public void InitializeTrackBarShift(int max, int min, int lStep, bool initValue)
        {
            // Example: InitializeTrackBarShift(6, -6, 2, false) gives a range of -6 to 6, arrow
            // steps of 1 and page steps of 2, and leaves Value where it was.
            trackBarShift.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Office2007;
            trackBarShift.MinValue = min;
            trackBarShift.MaxValue = max;
            // The small step is always 1, whatever the arguments.
            trackBarShift.SmallChange = 1;
            trackBarShift.LargeChange = lStep;
            if (initValue)
            {
                trackBarShift.Value = 1;
            }
        }

        #endregion

        #region events

        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        #endregion

        #region Property

        /// <summary>
        /// The setter runs its switch even when the value is unchanged; trackBarShift_ValueChanged
        /// reads the getter to pick its recalculation path.
        /// </summary>
        public StateOfForm StateForm
        {
            get
            {
                return stateOfForm;
            }
            set
            {
                stateOfForm = value;
                // The text boxes and combo boxes share the same positions, so each state shows one
                // pair by visibility and z-order.
                switch (value)
                {
                    case StateOfForm.pricePerformance:
                        Text = "Price Response to Changes in...";
                        comboBoxY.Visible = false;
                        comboBoxX.Visible = false;
                        // Bring the read-only text boxes to the front so they cover the hidden
                        // combos.
                        textBoxY.BringToFront();
                        textBoxX.BringToFront();
                        break;
                    case StateOfForm.interactiveChartMany:
                        Text = "Relationship Between Series";
	                    // The combos are brought to the front as well as shown, because otherwise
	                    // the text boxes at the same spot would cover them.
	                    comboBoxY.BringToFront();
	                    comboBoxX.BringToFront();
		                comboBoxY.Visible = true;
	                    comboBoxX.Visible = true;
						break;
	                // Apart from the title this matches pricePerformance: the combos stay hidden,
	                // yet RecalculateRelatioship still matches on their Text, so they must hold
	                // the selected titles.
	                case StateOfForm.interactiveChartTwo:
		                Text = "Relationship Between Series";
		                comboBoxY.Visible = false;
		                comboBoxX.Visible = false;
		                textBoxY.BringToFront();
		                textBoxX.BringToFront();
		                break;
                }
            }
        }

        /// <summary>
        /// Only forwards the frequency to the regression control, which sets its own period title
        /// from it.
        /// </summary>
        public void SetTitleOfPeriodByFriquency(KeyStats.KeyStatsCommon.KeyStatsCommonRequest.Frequency frequency)
        {
            relationshipsRegression.SetTitleOfPeriodByFriquency(frequency);
        }

        #endregion
        #region event

        private void PriceEconomicsRelationships_Load(object sender, EventArgs e)
        {
            // Start with focus on Close rather than on a combo box or the track bar.
            buttonClose.Focus();
        }

        /// <summary>
        /// The tooltip repeats the full text, so a name wider than the 142-pixel, non-wrapping box
        /// can still be read.
        /// </summary>
        private void textBoxY_TextChanged(object sender, EventArgs e)
        {
            toolTipY.SetToolTip(textBoxY, textBoxY.Text);
        }

        private void textBoxX_TextChanged(object sender, EventArgs e)
        {
            toolTipY.SetToolTip(textBoxX, textBoxX.Text);
        }

        private void comboBoxX_SelectedValueChanged(object sender, EventArgs e)
        {
            toolTipX.SetToolTip(comboBoxX, comboBoxX.Text);
            // The tooltip follows the selection even while recalculation is suppressed.
            if (!enableEvent)
            {
                return;
            }
            // Only reached when enableEvent is true, so a selection made while filling the combos
            // triggers no lookup.
            RecalculateRelatioship();
        }

        private void comboBoxY_SelectedValueChanged(object sender, EventArgs e)
        {
            toolTipY.SetToolTip(comboBoxY, comboBoxY.Text);
            if (!enableEvent)
            {
                return;
            }
            RecalculateRelatioship();
        }

        /// <summary>
        /// Finds the series whose titles match the Y and X combo texts in whichever chart owns this
        /// dialog, then refills the regression table.
        /// </summary>
        private void RecalculateRelatioship()
        {
            // Set the shift before the lookup so the table uses the current lead or lag.
            relationshipsRegression.shiftBase = trackBarShift.Value;
            string keyY = null;
            string keyX = null;
            string keyFullY = null;
            string keyFullX = null;
            string initY = null;
            string initX = null;
            Steema.TeeChart.Styles.Line lineY = null;
            Steema.TeeChart.Styles.Line lineX = null;
            Steema.TeeChart.Styles.Candle candle = null;
            // Shared loop index for both candle-to-line copies.
            int j = 0;

            // Source priority: fourLineChart, then customChart, FvrsFChart, mfMainChart, and
            // otherwise customChartPriceAction. That last one must be set when all the others are
            // null.
            if (fourLineChart == null)
            {
                // Description and series dictionaries come from the same holder, because their
                // keys must line up for the Replace mapping below.
                Dictionary<string, ActionDescription> dictOfMainActionDescription = null;
                if (customChart != null)
                {
                    dictOfMainActionDescription = customChart.dictOfMainActionDescription;
                }
                else if (FvrsFChart != null)
                {
                    dictOfMainActionDescription = FvrsFChart.dictOfMainActionDescription;
                }
                else if (mfMainChart != null)
                {
                    dictOfMainActionDescription = mfMainChart.dictOfMainActionDescription;
                }
                else
                {
                    dictOfMainActionDescription = customChartPriceAction.dictOfMainActionDescription;
                }

                Dictionary<string, Steema.TeeChart.Styles.Series> dictOfMainSeries = null;
                if (customChart != null)
                {
                    dictOfMainSeries = customChart.dictOfMainSeries;
                }
                else if (FvrsFChart != null)
                {
                    dictOfMainSeries = FvrsFChart.dictOfMainSeries;
                }
                else if (mfMainChart != null)
                {
                    dictOfMainSeries = mfMainChart.dictOfMainSeries;
                }
                else
                {
                    dictOfMainSeries = customChartPriceAction.dictOfMainSeries;
                }

                // Entries are visited in dictionary order; if several share a title, a later match
                // replaces an earlier one until the loop stops.
                foreach (KeyValuePair<string, ActionDescription> keyValuePair in dictOfMainActionDescription)
                {
                    ActionDescription actionDescription = keyValuePair.Value;
                    // Ordinal comparison, so a title differing only in case or trailing space does
                    // not match.
                    if (string.CompareOrdinal(actionDescription.title, comboBoxY.Text) == 0)
                    {
                        keyFullY = keyValuePair.Key;
                        initY = keyValuePair.Value.initStateKey;
                        // The series dictionary keys match the description keys, except that the
                        // init-state part is replaced by "Main". A key whose series is missing
                        // leaves that side unset.
                        keyY = keyFullY.Replace(initY, "Main");
                        // Illustrative strings: a key "Spx_Init_1" with initStateKey "Init"
                        // becomes "Spx_Main_1"; Replace changes every occurrence of the init key,
                        // not just the first.
                        if (dictOfMainSeries.ContainsKey(keyY))
                        {
                            if (dictOfMainSeries[keyY] is Steema.TeeChart.Styles.Line)
                            {
                                lineY = (Steema.TeeChart.Styles.Line)dictOfMainSeries[keyY];
                            }
                            else
                            {
                                // Any series that is not a Line is cast to Candle here. Its close
                                // values are copied into a new Line at the same X positions, so
                                // the regression always gets two Line series.
                                candle = (Steema.TeeChart.Styles.Candle)dictOfMainSeries[keyY];
                                lineY = new Steema.TeeChart.Styles.Line();
                                // Example: a candle with three points gives a new Line with three
                                // (x, close) pairs; open, high and low values are dropped.
                                for (j = 0; j < candle.CloseValues.Count; j++)
                                {
                                    lineY.Add(candle.XValues[j], candle.CloseValues[j]);
                                }
                            }
                        }
                    }
                    // Tested on the same entry regardless of the Y match, so one entry can supply
                    // both sides.
                    if (string.CompareOrdinal(actionDescription.title, comboBoxX.Text) == 0)
                    {
                        keyFullX = keyValuePair.Key;
                        initX = keyValuePair.Value.initStateKey;
                        keyX = keyFullX.Replace(initX, "Main");
                        if (dictOfMainSeries.ContainsKey(keyX))
                        {
                            if (dictOfMainSeries[keyX] is Steema.TeeChart.Styles.Line)
                            {
                                lineX = (Steema.TeeChart.Styles.Line)dictOfMainSeries[keyX];
                            }
                            else
                            {
                                // The candle variable is reused; Y's copy is already built, so
                                // overwriting it loses nothing.
                                candle = (Steema.TeeChart.Styles.Candle)dictOfMainSeries[keyX];
                                lineX = new Steema.TeeChart.Styles.Line();
                                for (j = 0; j < candle.CloseValues.Count; j++)
                                {
                                    lineX.Add(candle.XValues[j], candle.CloseValues[j]);
                                }
                            }
                        }
                    }
                    // Stop as soon as both sides are found. If Y and X have the same title, one
                    // entry fills both sides.
                    if (lineY != null && lineX != null)
                    {
                        // Stopping early also keeps a later entry with a duplicate title from
                        // replacing a side already found.
                        break;
                    }
                }
            }
            else
            {
                // Each actLineN description belongs to a fixed line: actLine1 to line1, actLine2
                // to line4, actLine3 to line7 and actLine4 to line10. Y and X are matched on their
                // own, so both can resolve to the same line.
                if (fourLineChart.actLine1 != null && string.CompareOrdinal(fourLineChart.actLine1.title, comboBoxY.Text) == 0)
                {
                    // Each actLine is null-checked before its title is read, and the else-if chain
                    // keeps the first matching description for Y.
                    lineY = fourLineChart.line1;
                }
                else if (fourLineChart.actLine2 != null && string.CompareOrdinal(fourLineChart.actLine2.title, comboBoxY.Text) == 0)
                {
                    lineY = fourLineChart.line4;
                }
                else if (fourLineChart.actLine3 != null && string.CompareOrdinal(fourLineChart.actLine3.title, comboBoxY.Text) == 0)
                {
                    lineY = fourLineChart.line7;
                }
                else if (fourLineChart.actLine4 != null && string.CompareOrdinal(fourLineChart.actLine4.title, comboBoxY.Text) == 0)
                {
                    lineY = fourLineChart.line10;
                }
                // X uses its own chain with the same fixed mapping, independent of the Y result.
                if (fourLineChart.actLine1 != null && string.CompareOrdinal(fourLineChart.actLine1.title, comboBoxX.Text) == 0)
                {
                    lineX = fourLineChart.line1;
                }
                else if (fourLineChart.actLine2 != null && string.CompareOrdinal(fourLineChart.actLine2.title, comboBoxX.Text) == 0)
                {
                    lineX = fourLineChart.line4;
                }
                else if (fourLineChart.actLine3 != null && string.CompareOrdinal(fourLineChart.actLine3.title, comboBoxX.Text) == 0)
                {
                    lineX = fourLineChart.line7;
                }
                else if (fourLineChart.actLine4 != null && string.CompareOrdinal(fourLineChart.actLine4.title, comboBoxX.Text) == 0)
                {
                    lineX = fourLineChart.line10;
                }
            }
            // If either title finds no series, the table keeps its previous contents.
            if (lineY != null && lineX != null)
            {
                // Argument order matters: the Y line comes first, then the X line.
                relationshipsRegression.FillRelatioshipTable(lineY, lineX);
            }
        }
        #endregion

        /// <summary>
        /// Both tooltips are owner-drawn, and the designer wires this handler to toolTipY as well
        /// as toolTipX.
        /// </summary>
        private void toolTipX_Draw(object sender, DrawToolTipEventArgs e)
        {
            CommonFunctions.DrawToolTip(e);
        }

        private void PriceEconomicsRelationships_KeyDown(object sender, KeyEventArgs e)
        {
            // KeyPreview is on, so Escape closes the dialog whichever child control has focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        private void trackBarShift_ValueChanged(object sender, EventArgs e)
        {
            // Set before either path; RecalculateRelatioship sets the same value again, so both
            // paths see the new shift.
            relationshipsRegression.shiftBase = trackBarShift.Value;
            // In price-performance mode the regression control recalculates itself. In the other
            // modes the series are looked up again by combo text.
            if (StateForm == StateOfForm.pricePerformance)
            {
                // This path does not read the combos; the regression control works from data it
                // already holds.
                relationshipsRegression.Recalulate();
            }
            else
            {
                // Every move repeats the full title lookup and refills the table, or leaves it
                // unchanged when either title is unmatched.
                RecalculateRelatioship();
            }
        }

        #region designer

        protected override void Dispose(bool disposing)
        {
            if (disposing && components != null)
            {
                // Releasing the container disposes both tooltips created with it.
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the control tree: panelBetaPad fills the form, with panel1 docked on top and
        /// holding the combo or text box pad, the regression table, the shift label and the track
        /// bar, and panel2 below holding Close. Both combos start hidden, KeyPreview is on so the
        /// form sees Escape first, and both tooltips use the same owner-draw handler.
        /// </summary>
        private void InitializeComponent()
        {
            components = new Container();
            Infragistics.Win.Appearance appearance1 = new Infragistics.Win.Appearance();
            ComponentResourceManager resources = new ComponentResourceManager(typeof(PriceEconomicsRelationships));
            panel1 = new Panel();
            label1 = new Label();
            trackBarShift = new Infragistics.Win.UltraWinEditors.UltraTrackBar();
            panel3 = new Panel();
            comboPadPanel = new Panel();
            textBoxX = new UserBox();
            textBoxY = new UserBox();
            panel4 = new Panel();
            label2 = new Label();
            labelY = new Label();
            comboBoxX = new ComboBox();
            comboBoxY = new ComboBox();
            panelBetaPad = new Panel();
            panel2 = new Panel();
            panel5 = new Panel();
            buttonClose = new Button();
            toolTipX = new ToolTip(components);
            toolTipY = new ToolTip(components);
            relationshipsRegression = new RelationshipsRegression();
            panel1.SuspendLayout();
            ((ISupportInitialize)trackBarShift).BeginInit();
            comboPadPanel.SuspendLayout();
            panelBetaPad.SuspendLayout();
            panel2.SuspendLayout();
            SuspendLayout();
            // panel1
            panel1.BackColor = Color.FromArgb(235, 235, 241);
            panel1.Controls.Add(label1);
            panel1.Controls.Add(trackBarShift);
            panel1.Controls.Add(relationshipsRegression);
            panel1.Controls.Add(panel3);
            panel1.Controls.Add(comboPadPanel);
            panel1.Dock = DockStyle.Top;
            panel1.Location = new Point(0, 0);
            panel1.Name = "panel1";
            panel1.Size = new Size(527, 350);
            panel1.TabIndex = 20;
            // label1
            label1.AutoSize = true;
            label1.Font = new Font("Arial", 9F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label1.ForeColor = Color.SaddleBrown;
            label1.Location = new Point(34, 299);
            label1.Name = "label1";
            label1.Size = new Size(157, 15);
            label1.TabIndex = 25;
            label1.Text = "Lead or Lag the Y Variable:";
            // trackBarShift
            appearance1.BackColor = Color.FromArgb(235, 235, 241);
            appearance1.BackGradientAlignment = Infragistics.Win.GradientAlignment.Client;
            appearance1.BackGradientStyle = Infragistics.Win.GradientStyle.Horizontal;
            appearance1.BackHatchStyle = Infragistics.Win.BackHatchStyle.None;
            appearance1.ImageBackground = (Image)resources.GetObject("appearance1.ImageBackground");
            trackBarShift.Appearance = appearance1;
            trackBarShift.BackColor = Color.Transparent;
            trackBarShift.BackColorInternal = Color.FromArgb(235, 235, 241);
            trackBarShift.ButtonStyle = Infragistics.Win.UIElementButtonStyle.Button;
            trackBarShift.Location = new Point(30, 317);
            trackBarShift.MaxValue = 12;
            trackBarShift.MidpointSettings.Value = 1;
            trackBarShift.MidpointSettings.Visible = Infragistics.Win.DefaultableBoolean.True;
            trackBarShift.MinValue = -12;
            trackBarShift.Name = "trackBarShift";
            trackBarShift.Size = new Size(464, 22);
            trackBarShift.TabIndex = 24;
            trackBarShift.TickmarkSettingsMajor.Location = Infragistics.Win.UltraWinEditors.TickmarkLocation.Both;
            trackBarShift.TrackClickAction = Infragistics.Win.UltraWinEditors.TrackClickAction.None;
            trackBarShift.Value = 1;
            trackBarShift.ValueObject = 1;
            trackBarShift.ViewStyle = Infragistics.Win.UltraWinEditors.TrackBarViewStyle.Office2007;
            trackBarShift.ValueChanged += new EventHandler(trackBarShift_ValueChanged);
            // panel3
            panel3.BackColor = Color.FromArgb(235, 235, 241);
            panel3.Dock = DockStyle.Left;
            panel3.Location = new Point(0, 65);
            panel3.Name = "panel3";
            panel3.Size = new Size(32, 285);
            panel3.TabIndex = 2;
            // comboPadPanel
            comboPadPanel.BackColor = Color.FromArgb(235, 235, 241);
            comboPadPanel.Controls.Add(textBoxX);
            comboPadPanel.Controls.Add(textBoxY);
            comboPadPanel.Controls.Add(panel4);
            comboPadPanel.Controls.Add(label2);
            comboPadPanel.Controls.Add(labelY);
            comboPadPanel.Controls.Add(comboBoxX);
            comboPadPanel.Controls.Add(comboBoxY);
            comboPadPanel.Dock = DockStyle.Top;
            comboPadPanel.Location = new Point(0, 0);
            comboPadPanel.Name = "comboPadPanel";
            comboPadPanel.Size = new Size(527, 65);
            comboPadPanel.TabIndex = 1;
            // textBoxX
            textBoxX.BackColor = SystemColors.Info;
            textBoxX.BorderStyle = BorderStyle.FixedSingle;
            textBoxX.Location = new Point(215, 22);
            textBoxX.Name = "textBoxX";
            textBoxX.ReadOnly = true;
            textBoxX.Size = new Size(142, 20);
            textBoxX.TabIndex = 6;
            textBoxX.WordWrap = false;
            textBoxX.TextChanged += new EventHandler(textBoxX_TextChanged);
            // textBoxY
            textBoxY.BackColor = SystemColors.Info;
            textBoxY.BorderStyle = BorderStyle.FixedSingle;
            textBoxY.Location = new Point(36, 22);
            textBoxY.Name = "textBoxY";
            textBoxY.ReadOnly = true;
            textBoxY.Size = new Size(142, 20);
            textBoxY.TabIndex = 5;
            textBoxY.WordWrap = false;
            textBoxY.TextChanged += new EventHandler(textBoxY_TextChanged);
            // panel4
            panel4.BackColor = Color.White;
            panel4.Dock = DockStyle.Bottom;
            panel4.Location = new Point(0, 62);
            panel4.Name = "panel4";
            panel4.Size = new Size(527, 3);
            panel4.TabIndex = 4;
            // label2
            label2.AutoSize = true;
            label2.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            label2.ForeColor = Color.SaddleBrown;
            label2.Location = new Point(196, 25);
            label2.Name = "label2";
            label2.Size = new Size(19, 13);
            label2.TabIndex = 3;
            label2.Text = "X:";
            // labelY
            labelY.AutoSize = true;
            labelY.Font = new Font("Microsoft Sans Serif", 8.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            labelY.ForeColor = Color.SaddleBrown;
            labelY.Location = new Point(16, 25);
            labelY.Name = "labelY";
            labelY.Size = new Size(19, 13);
            labelY.TabIndex = 2;
            labelY.Text = "Y:";
            // comboBoxX
            comboBoxX.BackColor = SystemColors.Info;
            comboBoxX.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxX.FormattingEnabled = true;
            comboBoxX.Location = new Point(215, 22);
            comboBoxX.Name = "comboBoxX";
            comboBoxX.Size = new Size(142, 21);
            comboBoxX.TabIndex = 1;
            comboBoxX.Visible = false;
            comboBoxX.SelectedValueChanged += new EventHandler(comboBoxX_SelectedValueChanged);
            // comboBoxY
            comboBoxY.BackColor = SystemColors.Info;
            comboBoxY.DropDownStyle = ComboBoxStyle.DropDownList;
            comboBoxY.FormattingEnabled = true;
            comboBoxY.Location = new Point(36, 22);
            comboBoxY.Name = "comboBoxY";
            comboBoxY.Size = new Size(142, 21);
            comboBoxY.TabIndex = 0;
            comboBoxY.Visible = false;
            comboBoxY.SelectedValueChanged += new EventHandler(comboBoxY_SelectedValueChanged);
            // panelBetaPad
            panelBetaPad.BackColor = Color.FromArgb(235, 235, 241);
            panelBetaPad.Controls.Add(panel2);
            panelBetaPad.Controls.Add(panel1);
            panelBetaPad.Dock = DockStyle.Fill;
            panelBetaPad.Location = new Point(0, 0);
            panelBetaPad.Name = "panelBetaPad";
            panelBetaPad.Size = new Size(527, 397);
            panelBetaPad.TabIndex = 0;
            // panel2
            panel2.BackColor = Color.FromArgb(235, 235, 241);
            panel2.Controls.Add(panel5);
            panel2.Controls.Add(buttonClose);
            panel2.Dock = DockStyle.Fill;
            panel2.Location = new Point(0, 350);
            panel2.Name = "panel2";
            panel2.Size = new Size(527, 47);
            panel2.TabIndex = 21;
            // panel5
            panel5.BackColor = Color.White;
            panel5.Dock = DockStyle.Top;
            panel5.Location = new Point(0, 0);
            panel5.Name = "panel5";
            panel5.Size = new Size(527, 3);
            panel5.TabIndex = 1;
            // buttonClose
            buttonClose.BackColor = SystemColors.ButtonFace;
            buttonClose.Location = new Point(430, 12);
            buttonClose.Name = "buttonClose";
            buttonClose.Size = new Size(66, 24);
            buttonClose.TabIndex = 0;
            buttonClose.Text = "Close";
            buttonClose.UseVisualStyleBackColor = false;
            buttonClose.Click += new EventHandler(buttonClose_Click);
            // toolTipX
            toolTipX.AutomaticDelay = 5;
            toolTipX.AutoPopDelay = 5000;
            toolTipX.InitialDelay = 5;
            toolTipX.OwnerDraw = true;
            toolTipX.ReshowDelay = 1;
            toolTipX.UseAnimation = false;
            toolTipX.UseFading = false;
            toolTipX.Draw += new DrawToolTipEventHandler(toolTipX_Draw);
            // toolTipY
            toolTipY.AutomaticDelay = 5;
            toolTipY.AutoPopDelay = 5000;
            toolTipY.InitialDelay = 5;
            toolTipY.OwnerDraw = true;
            toolTipY.ReshowDelay = 1;
            toolTipY.UseAnimation = false;
            toolTipY.UseFading = false;
            toolTipY.Draw += new DrawToolTipEventHandler(toolTipX_Draw);
            // relationshipsRegression
            relationshipsRegression.Active = false;
            relationshipsRegression.BackColor = Color.FromArgb(235, 235, 241);
            relationshipsRegression.Dock = DockStyle.Top;
            relationshipsRegression.Location = new Point(32, 65);
            relationshipsRegression.Name = "relationshipsRegression";
            relationshipsRegression.Orientation = Orientation.Horizontal;
            relationshipsRegression.Size = new Size(495, 234);
            relationshipsRegression.TabIndex = 3;
            // PriceEconomicsRelationships
            AutoScaleMode = AutoScaleMode.None;
            BackColor = Color.FromArgb(235, 235, 241);
            ClientSize = new Size(527, 397);
            Controls.Add(panelBetaPad);
            FormBorderStyle = FormBorderStyle.FixedDialog;
            Icon = (Icon)resources.GetObject("$this.Icon");
            KeyPreview = true;
            MaximizeBox = false;
            MinimizeBox = false;
            Name = "PriceEconomicsRelationships";
            ShowInTaskbar = false;
            StartPosition = FormStartPosition.CenterScreen;
            Text = "Price Response to Changes in Economic Series ";
            Load += new EventHandler(PriceEconomicsRelationships_Load);
            KeyDown += new KeyEventHandler(PriceEconomicsRelationships_KeyDown);
            panel1.ResumeLayout(false);
            panel1.PerformLayout();
            ((ISupportInitialize)trackBarShift).EndInit();
            comboPadPanel.ResumeLayout(false);
            comboPadPanel.PerformLayout();
            panelBetaPad.ResumeLayout(false);
            panel2.ResumeLayout(false);
            ResumeLayout(false);
        }

        #endregion
    }
}
