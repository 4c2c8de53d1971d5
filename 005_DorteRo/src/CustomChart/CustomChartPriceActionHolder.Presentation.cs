using System;
using System.Windows.Forms;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder
	{
		// Joined from FourLineChartEx
		/// <summary>
		/// Binds the absolute or relative table to a display combo and widens its drop-down to fit
		/// the longest entry. Both tables need a "Name" column with string values and an "ID"
		/// column.
		/// </summary>
		private void AssighntTableToPresentation(ComboBox comboBoxDisplay, bool relative, System.Data.DataTable absTable, System.Data.DataTable relTable)
		{
			if (relative)
			{
				comboBoxDisplay.DataSource = relTable;
			}
			else
			{
				comboBoxDisplay.DataSource = absTable;
			}
			comboBoxDisplay.DisplayMember = "Name";
			comboBoxDisplay.ValueMember = "ID";

			// The width never shrinks below the current DropDownWidth.
			float maxWidth = comboBoxDisplay.DropDownWidth;
			System.Drawing.Graphics myGraphics = null;
			try
			{
				myGraphics = this.CreateGraphics();
				for (int i = 0; i < comboBoxDisplay.Items.Count; i++)
				{
					string str = (string)((System.Data.DataRowView)(comboBoxDisplay.Items[i]))["Name"];
					maxWidth = System.Math.Max(maxWidth, myGraphics.MeasureString(str, comboBoxDisplay.Font).Width);
				}
			}
			finally
			{
				// The Graphics object is disposed even if measuring throws, for example on a Name
				// value that is not a string.
				if (myGraphics != null)
				{
					myGraphics.Dispose();
				}
			}
			// A 30 pixel margin is added, so a longest text of 180.4 gives a width of 210.
			maxWidth = maxWidth + 30;
			comboBoxDisplay.DropDownWidth = (int)maxWidth;
		}
	}
}
