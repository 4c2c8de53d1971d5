/*
 * Drives TickersListImportWizard through its two steps the way a user would, then checks the
 * shares list it saves. Each test sets filePath to a delimited input file, shows the wizard, picks
 * a delimiter and moves to the next step. It then marks columns as Ticker and Shares in the
 * definitions grid through Define. Finally it presses Finish while AnswerSaveDialog, armed
 * beforehand, fills in the modal save dialog. Results are read back from wizard.filePath,
 * wizard.preparedList and the written file.
 */
using System;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using Xunit;
using ZBaseWrapper.CommonParts.TickerListWizard;

namespace Tests.ZBaseWrapper
{
	public class TickersListImportWizardTests
	{
		private static Control Find(Control parent, string name)
		{
			// Searches all descendants and requires exactly one match, so a renamed or duplicated
			// control fails here with a clear assertion.
			Control[] found = parent.Controls.Find(name, true);
			Assert.Single(found);
			return found[0];
		}

		/// <summary>
		/// Picks a definition in the "Definition" cell of a row of the columns-definition grid, as
		/// the user does with the cell's drop-down.
		/// </summary>
		private static void Define(DataGridView grid, int row, string definition)
		{
			// Column 1 is the Definition cell. BeginEdit creates the ComboBox editing control, and
			// EndEdit commits the picked value to the row.
			grid.CurrentCell = grid.Rows[row].Cells[1];
			grid.BeginEdit(true);
			ComboBox combo = (ComboBox)grid.EditingControl;
			combo.SelectedItem = definition;
			grid.EndEdit();
		}

		/// <summary>
		/// Answers the save dialog that Finish opens: types the path and presses Save.
		/// </summary>
		private static Timer AnswerSaveDialog(string path)
		{
			// A WinForms timer ticks on the UI thread, so it keeps firing inside the modal loop
			// that Finish starts. It polls every 200 ms until a modal form other than the wizard
			// is open.
			Timer timer = new Timer();
			timer.Interval = 200;
			timer.Tick += delegate
			{
				Form dialog = null;
				foreach(Form form in Application.OpenForms)
				{
					if(form.Modal && !(form is TickersListImportWizard))
					{
						dialog = form;
					}
				}
				if(dialog == null)
				{
					return;
				}
				// The timer is stopped before answering so a later tick cannot act on the dialog a
				// second time.
				timer.Stop();
				ComboBox fileName = null;
				Button save = null;
				FindFileControls(dialog, ref fileName, ref save);
				fileName.Text = path;
				save.PerformClick();
			};
			timer.Start();
			return timer;
		}

		private static void FindFileControls(Control parent, ref ComboBox fileName, ref Button save)
		{
			foreach(Control control in parent.Controls)
			{
				// The file-name box is recognised by its exact ComboBox type and editable DropDown
				// style. The Save button is recognised by its text with any & mnemonic removed.
				// The search recurses through every child, and a later match overwrites an earlier
				// one.
				if(control is ComboBox && control.GetType() == typeof(ComboBox) && ((ComboBox)control).DropDownStyle == ComboBoxStyle.DropDown)
				{
					fileName = (ComboBox)control;
				}
				if(control is Button && control.Text.Replace("&", "") == "Save")
				{
					save = (Button)control;
				}
				FindFileControls(control, ref fileName, ref save);
			}
		}

		[Theory]
		[InlineData("Tab", "\t")]
		[InlineData("Comma", ",")]
		[InlineData("Semicolon", ";")]
		public void FinishWritesTheSharesListOfTheMarkedColumns(string delimiterName, string delimiter)
		{
			string dir = Path.Combine(Path.GetTempPath(), "zbw_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string input = Path.Combine(dir, "holdings.csv");
				File.WriteAllLines(input, new string[] {
					string.Join(delimiter, "Name", "Symbol", "Quantity"),
					string.Join(delimiter, "Intl Business", "ibm", "100"),
					string.Join(delimiter, "Microsoft", "msft", "250"),
					"a line with other fields",
					string.Join(delimiter, "Apple", "aapl", "75") });

				using(TickersListImportWizard wizard = new TickersListImportWizard())
				{
					wizard.filePath = input;
					wizard.Show();
					Application.DoEvents();

					((RadioButton)Find(wizard, "radioButton" + delimiterName)).Checked = true;
					((NumericUpDown)Find(wizard, "startFromRow")).Value = 2;
					((Button)Find(wizard, "buttonNext")).PerformClick();
					Application.DoEvents();

					// Starting from row 2 skips the header line. The definitions grid is the first
					// child of ultraGridDataFormat and has one row per input column, which is
					// three here.
					DataGridView definitions = (DataGridView)Find(wizard, "ultraGridDataFormat").Controls[0];
					Assert.Equal(3, definitions.Rows.Count);
					Define(definitions, 1, "Ticker");
					Define(definitions, 2, "Shares");
					Button finish = (Button)Find(wizard, "buttonFinish");
					Assert.True(finish.Enabled);

					// Armed before the click because PerformClick does not return until the save
					// dialog and Finish are done. The timer is disposed only afterwards.
					Timer timer = AnswerSaveDialog(Path.Combine(dir, "imported"));
					finish.PerformClick();
					timer.Dispose();

					Assert.Equal(DialogResult.OK, wizard.DialogResult);
					// The chosen name gets .txs appended. Tickers come out upper-cased, each
					// followed by a tab and its share count. The line without the delimiter is
					// dropped.
					Assert.Equal(Path.Combine(dir, "imported.txs"), wizard.filePath);
					Assert.Equal(new string[] { "IBM\t100", "MSFT\t250", "AAPL\t75" }, wizard.preparedList.Cast<string>().ToArray());
					Assert.Equal(new string[] { "IBM\t100", "MSFT\t250", "AAPL\t75" }, File.ReadAllLines(wizard.filePath));
				}
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}

		[Fact]
		public void FinishSavesASharesListWhenTheSharesColumnComesFirst()
		{
			string dir = Path.Combine(Path.GetTempPath(), "zbw_" + Guid.NewGuid().ToString("N"));
			Directory.CreateDirectory(dir);
			try
			{
				string input = Path.Combine(dir, "holdings.csv");
				// The shares come first in the input, yet the saved list still puts each ticker
				// before its count.
				File.WriteAllLines(input, new string[] { "100,ibm", "250,msft" });

				using(TickersListImportWizard wizard = new TickersListImportWizard())
				{
					wizard.filePath = input;
					wizard.Show();
					Application.DoEvents();

					((RadioButton)Find(wizard, "radioButtonComma")).Checked = true;
					((Button)Find(wizard, "buttonNext")).PerformClick();
					Application.DoEvents();

					DataGridView definitions = (DataGridView)Find(wizard, "ultraGridDataFormat").Controls[0];
					Define(definitions, 0, "Shares");
					Define(definitions, 1, "Ticker");

					Timer timer = AnswerSaveDialog(Path.Combine(dir, "imported"));
					((Button)Find(wizard, "buttonFinish")).PerformClick();
					timer.Dispose();

					Assert.Equal(Path.Combine(dir, "imported.txs"), wizard.filePath);
					Assert.Equal(new string[] { "IBM\t100", "MSFT\t250" }, File.ReadAllLines(wizard.filePath));
				}
			}
			finally
			{
				Directory.Delete(dir, true);
			}
		}
	}
}
