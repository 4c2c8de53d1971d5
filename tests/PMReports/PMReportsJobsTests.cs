using System;
using System.Windows.Forms;
using PMReports;
using Xunit;

namespace Tests.PMReports
{
	// The settings dialogs SolbeTix opens from Management (Reports Appearance; Weight, Price, Cash & Returns).
	[Collection("PMReports")]
	public class PMReportsJobsTests
	{
		[Fact]
		public void SettingsDialogsShowTheirSaveAndCloseButtons()
		{
			CommonFunctions.PATH_TO_STAGING = AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\');
			CommonFunctions.GetCommandDir();
			foreach (Form dialog in new Form[] { new SettingsDlg(), new WeightPriceCashReturnsDlg() })
			{
				using (dialog)
				{
					dialog.Show();
					Application.DoEvents();
					foreach (string name in new[] { "cmdSave", "cmdClose" })
					{
						Control button = dialog.Controls[name];
						Assert.True(button.Bottom <= dialog.ClientSize.Height, dialog.GetType().Name + "." + name + " ends at " + button.Bottom + " below " + dialog.ClientSize.Height);
					}
				}
			}
		}
	}
}
