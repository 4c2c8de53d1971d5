using System;
using System.Collections.Generic;
using System.IO;
using System.Net;
using System.Text;

using DorteRo.commonManagement;

namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
	public partial class SurpriseActivity : DorteRo.BaseControls.BaseHolderControl
	{
		/// <summary>
		/// The spread of the current view mode.
		/// </summary>
		private FarPoint.Win.Spread.FpSpread SpreadOfViewMode()
		{
			switch (viewMode)
			{
				case CommonFunctions.ViewMode.vmEps: return fpSpread_EPS_Guide;
				case CommonFunctions.ViewMode.vmNFM: return fpSpread_NFM;
				case CommonFunctions.ViewMode.vmConsolidated: return fpSpread_Consolidated;
				default: return fpSpread_Sales_Guide;
			}
		}

		/// <summary>
		/// Shows the activity of the picker's date in the spread of the current view mode.
		/// </summary>
		public override void DoDisplay()
		{
			ClearSpread();
			// Each way stays open while the picker's date is inside the enabled dates.
			buttonPrevDate.Enabled = DateTime.Compare(dateTimePickerSurprise.Value, minEnabledDate) > 0;
			buttonNextDate.Enabled = DateTime.Compare(dateTimePickerSurprise.Value, maxEnabledDate) < 0;
			currentEPSActivity = CommonFunctions.GetEPSSurpriseByDateEx(dateTimePickerSurprise.Value, itIsBNRISurprise, viewMode);
			if (currentEPSActivity == null)
			{
				return;
			}
			companysEPSActivity = currentEPSActivity.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.None);
			// A record with a note takes a second row.
			SpreadOfViewMode().Sheets[0].RowCount = 4 + 2 * companysEPSActivity.Length;
			FillSpread(companysEPSActivity);
		}

		/// <summary>
		/// Removes the company rows (from grid row 4) of all four spreads; the title rows stay.
		/// </summary>
		private void ClearSpread()
		{
			foreach (FarPoint.Win.Spread.FpSpread spread in new FarPoint.Win.Spread.FpSpread[] { fpSpread_EPS_Guide, fpSpread_Sales_Guide, fpSpread_NFM, fpSpread_Consolidated })
			{
				if (spread.Sheets[0].RowCount > 4)
				{
					spread.Sheets[0].RowCount = 4;
				}
			}
		}

		/// <summary>
		/// Fills the spread of the current view mode from one comma-delimited record per company.
		/// </summary>
		private void FillSpread(string[] companysActivity)
		{
			if (companysActivity == null)
			{
				return;
			}
			FarPoint.Win.Spread.FpSpread spread = SpreadOfViewMode();
			spread.SuspendLayout();
			try
			{
				switch (viewMode)
				{
					case CommonFunctions.ViewMode.vmEps:
						FillRowsEps(companysActivity);
						break;
					case CommonFunctions.ViewMode.vmNFM:
						FillRowsNFM(companysActivity);
						break;
					case CommonFunctions.ViewMode.vmConsolidated:
						FillRowsConsolidated(companysActivity);
						break;
					default:
						FillRowsSales(companysActivity);
						break;
				}
			}
			finally
			{
				spread.ResumeLayout(true);
			}
		}

		/// <summary>
		/// Companies announced to report after today, by date (yyyyMMdd): the surprise activity
		/// page of the day asked with date=future answers one record a company, led by its day.
		/// After a failed request the page is not asked again.
		/// </summary>
		private Dictionary<string, List<string>> LoadSurpriseActivityFuture(bool itIsBNRI)
		{
			Dictionary<string, List<string>> future = new Dictionary<string, List<string>>();
			if (countOfTryLoadFutureSurAct > 0)
			{
				return future;
			}
			WebResponse WRES = null;
			try
			{
				string URL = string.Format(itIsBNRI ? SettingsURLs.Default.EPSBNRISurpriseActivityUrlEx : SettingsURLs.Default.EPSStreetSurpriseActivityUrlEx, "future");
				CommonFunctions.WebLogReport(URL, null, "Load Surprise Activity Future");
				WebRequest WR = WebRequest.Create(URL);
				WR.Timeout = 30000;
				WR.UseDefaultCredentials = true;
				WRES = WR.GetResponse();
				string res;
				using (StreamReader reader = new StreamReader(WRES.GetResponseStream()))
				{
					res = reader.ReadToEnd();
				}
				foreach (string line in res.Split(new string[] { "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries))
				{
					int comma = line.IndexOf(',');
					if (comma != 8)
					{
						continue;
					}
					string date = line.Substring(0, 8);
					if (!future.ContainsKey(date))
					{
						future[date] = new List<string>();
					}
					future[date].Add(line.Substring(9));
				}
			}
			catch (Exception exc)
			{
				countOfTryLoadFutureSurAct++;
				if (exc.Message.IndexOf("(404) Not Found") == -1)
				{
					CommonFunctions.ExceptionReport(exc, "Load Surprise Activity Future");
				}
			}
			finally
			{
				if (WRES != null)
					WRES.Close();
			}
			return future;
		}
	}
}
