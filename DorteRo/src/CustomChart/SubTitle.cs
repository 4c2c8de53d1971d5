/*
 * Builds a fixed-size dialog with a single text box and OK and Cancel buttons, centred over its
 * parent. Enter acts as OK and Escape as Cancel. The text box is public, so code outside the form
 * can set and read the text.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace DorteRo.CustomChart
{
	/// <summary>
	/// Small dialog in which the user edits the subtitle line of a chart.
	/// </summary>
	public class SubTitle : Form
	{
		public TextBox textBoxSubtitle;
		private Button buttonOK;
		private Button buttonCancel;

		public SubTitle()
		{
			textBoxSubtitle = new TextBox();
			buttonOK = new Button();
			buttonCancel = new Button();

			textBoxSubtitle.Location = new Point(12, 12);
			textBoxSubtitle.Size = new Size(360, 20);

			buttonOK.Text = "OK";
			buttonOK.Location = new Point(216, 44);
			// Setting DialogResult on a button makes a click close the modal form and return that
			// result from ShowDialog, so neither button needs a click handler.
			buttonOK.DialogResult = DialogResult.OK;
			buttonCancel.Text = "Cancel";
			buttonCancel.Location = new Point(297, 44);
			buttonCancel.DialogResult = DialogResult.Cancel;

			Controls.Add(textBoxSubtitle);
			Controls.Add(buttonOK);
			Controls.Add(buttonCancel);
			AcceptButton = buttonOK;
			CancelButton = buttonCancel;
			ClientSize = new Size(384, 80);
			FormBorderStyle = FormBorderStyle.FixedDialog;
			MaximizeBox = false;
			MinimizeBox = false;
			StartPosition = FormStartPosition.CenterParent;
			Text = "Subtitle";
		}
	}
}
