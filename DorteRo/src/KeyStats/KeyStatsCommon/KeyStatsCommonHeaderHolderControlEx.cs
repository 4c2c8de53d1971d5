using System;
using System.Data;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo.KeyStats.KeyStatsCommon
{
    /// <summary>
    /// Company header line of the CompanyHeader tile: the company name and the header values
    /// (last price, net change, ...) of the "CommonHeader" request, one line of text.
    /// </summary>
    public class KeyStatsCommonHeaderHolderControlEx : BaseHolderControl
    {
        public KeyStatsCommonRequest requestManager;
        private Label labelHeader;
        private string ticker = string.Empty;

        public KeyStatsCommonHeaderHolderControlEx()
        {
            InitializeComponent();
        }

        private void InitializeComponent()
        {
            this.labelHeader = new System.Windows.Forms.Label();
            this.SuspendLayout();
            this.labelHeader.Dock = System.Windows.Forms.DockStyle.Fill;
            this.labelHeader.Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
            this.labelHeader.Name = "labelHeader";
            this.labelHeader.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
            this.Controls.Add(this.labelHeader);
            this.Name = "KeyStatsCommonHeaderHolderControlEx";
            this.Size = new System.Drawing.Size(859, 38);
            this.ResumeLayout(false);
        }

        /// <summary>
        /// The ticker the header shows; the text starts with it until the data arrive.
        /// </summary>
        public string Ticker
        {
            get { return ticker; }
            set
            {
                ticker = value ?? string.Empty;
                labelHeader.Text = ticker;
            }
        }

        /// <summary>
        /// The text shown, as it is now.
        /// </summary>
        public string HeaderText
        {
            get { return labelHeader.Text; }
        }

        public void SetColorHeader()
        {
            Palette palette = this.whoI == BaseHolderControl.whoIam.partOfReport ? CommonFunctions.commonReportPalete : CommonFunctions.commonPalete;
            if (palette == null)
                return;
            this.BackColor = palette.backColor;
            labelHeader.BackColor = palette.backColor;
        }

        /// <summary>
        /// Shows the rows of the header response as "name value" pairs in their order, after the
        /// ticker the rows were asked for; a value the server does not know ("N/A", empty or an
        /// error) is left out.
        /// </summary>
        public void FillData(DataRow[] response)
        {
            if (response != null && response.Length > 0 && response[0].Table.Columns.Contains("ticker")
                && response[0]["ticker"] is string requestTicker && requestTicker.Length > 0)
            {
                ticker = requestTicker;
            }
            StringBuilder text = new StringBuilder(ticker);
            if (response != null)
            {
                foreach (DataRow row in response)
                {
                    string value = row.Table.Columns.Contains("value") && row["value"] != DBNull.Value ? row["value"].ToString() : string.Empty;
                    if (value.Length == 0 || value == "N/A" || value.IndexOf("ERROR", StringComparison.OrdinalIgnoreCase) != -1)
                        continue;
                    string name = row.Table.Columns.Contains("name") && row["name"] != DBNull.Value ? row["name"].ToString() : string.Empty;
                    if (text.Length > 0)
                        text.Append("   ");
                    if (name.Length > 0)
                        text.Append(name).Append(' ');
                    text.Append(value);
                }
            }
            labelHeader.Text = text.ToString();
        }

        public override void PrintTo(Graphics graphics, Rectangle place, bool topLeft, bool topRight, bool bottomLeft, bool bottomRight)
        {
            using (Brush brush = new SolidBrush(labelHeader.ForeColor))
            {
                graphics.DrawString(labelHeader.Text, labelHeader.Font, brush, place);
            }
        }
    }
}
