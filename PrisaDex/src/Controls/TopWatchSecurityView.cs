/*
 * Watches one ticker and shows its last price and percent change, taken from the main form's
 * delayed quote snapshot. Go, Enter and a Look Up choice all pass through buttonGo_Click. It
 * checks the ticker, saves it in the user settings, refreshes the labels through UpdateView, then
 * moves the news panel. UpdateView reads both the text box and mainform.dataManager, so it only
 * shows values once the host has set mainform.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using PrisaDex.Constants;
using PrisaDex.Management;

namespace PrisaDex.Controls
{
    /// <summary>
    /// The top watch box: one ticker typed by the user with its last price and change from the
    /// delayed quotes. Go (or Enter) keeps the ticker in the settings and shows it; the news panel
    /// follows it. "..." opens the Ticker Look Up, whose ticker is set and shown.
    /// </summary>
    public class TopWatchSecurityView : UserControl
    {
        /// <summary>
        /// While this is null, the labels stay at N/A and the news panel is not updated.
        /// </summary>
        public FormNew mainform;
        public TextBox textBoxTicker;
        public Button buttonGo;
        public Button buttonLookUp;
        public Label labelLast;
        public Label labelChange;

        public TopWatchSecurityView()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Shows the last price and the change of the ticker; N/A when there is no quote.
        /// </summary>
        public void UpdateView()
        {
            string ticker = textBoxTicker.Text.Trim().ToUpper();
            // Resetting to N/A and yellow first means a ticker with no quote never keeps the
            // previous ticker's values.
            labelLast.Text = "N/A";
            labelChange.Text = "N/A";
            labelChange.ForeColor = Color.Yellow;
            if (mainform == null || ticker.Length == 0)
            {
                return;
            }

            string quote;
            if (mainform.dataManager.SnapshotDelayedQuotesDictionary.TryGetValue(ticker, out quote))
            {
                // The quote is a tab-separated record, and its third field is taken as the last
                // price. A third field of "432.1" shows as "432.10"; a record with fewer than
                // three fields leaves N/A.
                string[] items = quote.Split('\t');
                if (items.Length > 2 && CommonFunctions.ValidateValue(items[2].Trim()))
                {
                    labelLast.Text = Convert.ToDouble(items[2].Trim()).ToString("#0.00");
                }
            }

            double change;
            // The change comes from its own lookup, so the price can show while the change stays
            // N/A. A change of exactly 0 gets the price-up colour.
            if (CommonFunctions.GetPercentChange(mainform.dataManager.SnapshotDelayedQuotesDictionary, ticker, out change))
            {
                labelChange.Text = change.ToString("#0.00") + "%";
                labelChange.ForeColor = change >= 0 ? Properties.Settings.Default.ColorPriceUp : Properties.Settings.Default.ColorPriceDown;
            }
        }

        private void buttonGo_Click(object sender, EventArgs e)
        {
            string ticker = textBoxTicker.Text.Trim().ToUpper();
            if (!ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker))
            {
                MessageBox.Show(String.Format(ConstantsHolder.wrongTicker, ticker), "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            textBoxTicker.Text = ticker;
            // Save keeps the ticker across restarts; before any save the setting defaults to SPY.
            Properties.Settings.Default.TopWatchTicker = ticker;
            Properties.Settings.Default.Save();
            // The box already holds the cleaned ticker here, and UpdateView reads it from there.
            UpdateView();
            if (mainform != null)
            {
                mainform.UpdateNews(ticker);
            }
        }

        private void buttonLookUp_Click(object sender, EventArgs e)
        {
            PrisaDex.GUI.TickerListLookUp lookUp = new PrisaDex.GUI.TickerListLookUp();
            lookUp.parent = mainform;
            // The wait cursor covers only the loading of the full ticker list, before the modal
            // dialog opens.
            Cursor = Cursors.WaitCursor;
            lookUp.InitSearchByFullUniverseList();
            Cursor = Cursors.Default;
            if (lookUp.ShowDialog() == DialogResult.OK)
            {
                // Reusing the Go path means a picked ticker is also checked, saved and sent to the
                // news panel.
                textBoxTicker.Text = lookUp.tickerToSet;
                buttonGo_Click(sender, e);
            }
        }

        private void textBoxTicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                buttonGo_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.textBoxTicker = new System.Windows.Forms.TextBox();
            this.buttonGo = new System.Windows.Forms.Button();
            this.buttonLookUp = new System.Windows.Forms.Button();
            this.labelLast = new System.Windows.Forms.Label();
            this.labelChange = new System.Windows.Forms.Label();
            this.SuspendLayout();
            // 
            // textBoxTicker
            // 
            this.textBoxTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTicker.Location = new System.Drawing.Point(3, 3);
            this.textBoxTicker.Name = "textBoxTicker";
            this.textBoxTicker.Size = new System.Drawing.Size(60, 20);
            this.textBoxTicker.TabIndex = 0;
            this.textBoxTicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTicker_KeyDown);
            // 
            // buttonLookUp
            // 
            this.buttonLookUp.BackColor = System.Drawing.SystemColors.Control;
            this.buttonLookUp.Location = new System.Drawing.Point(64, 2);
            this.buttonLookUp.Name = "buttonLookUp";
            this.buttonLookUp.Size = new System.Drawing.Size(22, 22);
            this.buttonLookUp.TabIndex = 4;
            this.buttonLookUp.Text = "...";
            this.buttonLookUp.Click += new System.EventHandler(this.buttonLookUp_Click);
            // 
            // buttonGo
            // 
            this.buttonGo.BackColor = System.Drawing.SystemColors.Control;
            this.buttonGo.Location = new System.Drawing.Point(88, 2);
            this.buttonGo.Name = "buttonGo";
            this.buttonGo.Size = new System.Drawing.Size(30, 22);
            this.buttonGo.TabIndex = 1;
            this.buttonGo.Text = "Go";
            this.buttonGo.Click += new System.EventHandler(this.buttonGo_Click);
            // 
            // labelLast
            // 
            this.labelLast.ForeColor = System.Drawing.Color.Yellow;
            this.labelLast.Location = new System.Drawing.Point(121, 6);
            this.labelLast.Name = "labelLast";
            this.labelLast.Size = new System.Drawing.Size(58, 16);
            this.labelLast.TabIndex = 2;
            this.labelLast.Text = "N/A";
            // 
            // labelChange
            // 
            this.labelChange.ForeColor = System.Drawing.Color.Yellow;
            this.labelChange.Location = new System.Drawing.Point(182, 6);
            this.labelChange.Name = "labelChange";
            this.labelChange.Size = new System.Drawing.Size(70, 16);
            this.labelChange.TabIndex = 3;
            this.labelChange.Text = "N/A";
            // 
            // TopWatchSecurityView
            // 
            this.BackColor = System.Drawing.Color.Black;
            this.Controls.Add(this.textBoxTicker);
            this.Controls.Add(this.buttonLookUp);
            this.Controls.Add(this.buttonGo);
            this.Controls.Add(this.labelLast);
            this.Controls.Add(this.labelChange);
            this.Name = "TopWatchSecurityView";
            this.Size = new System.Drawing.Size(260, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
