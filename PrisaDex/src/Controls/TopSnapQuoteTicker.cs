/*
 * Entry box that sends one ticker to the main form's snap quote and news panels. Go and Enter both
 * run goUltraButton_Click, which cleans up the text, checks it with ValidateTicker, then updates
 * the snap quote panel and the news panel in that order. The host must set mainform first, or
 * every click does nothing.
 */
using System;
using System.Windows.Forms;
using PrisaDex.Constants;

namespace PrisaDex.Controls
{
    /// <summary>
    /// The ticker box of the stock snap quote view: Go fills the expanded quote panel and the
    /// news panel for the ticker typed.
    /// </summary>
    public class TopSnapQuoteTicker : UserControl
    {
        public FormNew mainform;
        public TextBox textBoxTicker;
        public Button goUltraButton;

        public TopSnapQuoteTicker()
        {
            InitializeComponent();
        }

        public void goUltraButton_Click(object sender, EventArgs e)
        {
            // Trimming matters for pasted text, so " msft " becomes "MSFT" before it is checked.
            string ticker = textBoxTicker.Text.Trim().ToUpper();
            // A blank box or a missing host form returns quietly, with no warning.
            if (mainform == null || ticker.Length == 0)
            {
                return;
            }
            if (!ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker))
            {
                MessageBox.Show(String.Format(ConstantsHolder.wrongTicker, ticker), "Market Monitor", MessageBoxButtons.OK, MessageBoxIcon.Warning);
                return;
            }

            // The finally block restores the cursor even if either update throws, but the
            // exception still propagates.
            Cursor = Cursors.WaitCursor;
            try
            {
                // Writing the cleaned ticker back makes the box show exactly what was loaded.
                textBoxTicker.Text = ticker;
                mainform.stockSnapQuote.Update(ticker);
                mainform.UpdateNews(ticker);
            }
            finally
            {
                Cursor = Cursors.Default;
            }
        }

        private void textBoxTicker_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Enter)
            {
                goUltraButton_Click(sender, e);
            }
        }

        private void InitializeComponent()
        {
            this.textBoxTicker = new System.Windows.Forms.TextBox();
            this.goUltraButton = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // textBoxTicker
            // 
            this.textBoxTicker.CharacterCasing = System.Windows.Forms.CharacterCasing.Upper;
            this.textBoxTicker.Location = new System.Drawing.Point(3, 3);
            this.textBoxTicker.Name = "textBoxTicker";
            this.textBoxTicker.Size = new System.Drawing.Size(70, 20);
            this.textBoxTicker.TabIndex = 0;
            this.textBoxTicker.KeyDown += new System.Windows.Forms.KeyEventHandler(this.textBoxTicker_KeyDown);
            // 
            // goUltraButton
            // 
            this.goUltraButton.Location = new System.Drawing.Point(76, 2);
            this.goUltraButton.Name = "goUltraButton";
            this.goUltraButton.Size = new System.Drawing.Size(34, 22);
            this.goUltraButton.TabIndex = 1;
            this.goUltraButton.Text = "Go";
            this.goUltraButton.Click += new System.EventHandler(this.goUltraButton_Click);
            // 
            // TopSnapQuoteTicker
            // 
            this.Controls.Add(this.textBoxTicker);
            this.Controls.Add(this.goUltraButton);
            this.Name = "TopSnapQuoteTicker";
            this.Size = new System.Drawing.Size(116, 27);
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
