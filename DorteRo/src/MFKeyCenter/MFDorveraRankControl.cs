using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.MFKeyCenter
{
	/// <summary>
	/// Shows the Dorvera rank of a fund (1 Strong Buy to 5 Strong Sell) as a coloured box with
	/// its text; any other value shows N/A.
	/// </summary>
	public class MFDorveraRankControl : UserControl
	{
		private readonly Label labelRank = new Label();

		public MFDorveraRankControl()
		{
			labelRank.Dock = DockStyle.Fill;
			labelRank.TextAlign = ContentAlignment.MiddleCenter;
			labelRank.Font = new Font(Font, FontStyle.Bold);
			Controls.Add(labelRank);
			Size = new Size(120, 28);
			SetRank(0);
		}

		/// <summary>
		/// The rank shown now (0 when none).
		/// </summary>
		public int Rank { get; private set; }

		public void SetRank(int rank)
		{
			Rank = rank >= 1 && rank <= 5 ? rank : 0;
			switch (Rank)
			{
				case 1: labelRank.Text = "1-Strong Buy"; labelRank.BackColor = Color.Green; break;
				case 2: labelRank.Text = "2-Buy"; labelRank.BackColor = Color.MediumSeaGreen; break;
				case 3: labelRank.Text = "3-Hold"; labelRank.BackColor = Color.Goldenrod; break;
				case 4: labelRank.Text = "4-Sell"; labelRank.BackColor = Color.Orange; break;
				case 5: labelRank.Text = "5-Strong Sell"; labelRank.BackColor = Color.Peru; break;
				default: labelRank.Text = "N/A"; labelRank.BackColor = SystemColors.Control; break;
			}
		}
	}
}
