using System;
using System.Data;
using System.Drawing;
using System.Collections.Specialized;
using System.Windows.Forms;

using DorteRo.commonGUI;
using DorteRo.commonManagement;

namespace DorteRo.BaseControls
{
	/// <summary>
	/// The context bar above the views: it holds the current ticker context, the company data of
	/// the ticker and the holder (view) it drives. KeyStatsContextControl is the one in use.
	/// </summary>
	public class BaseContextControl : System.Windows.Forms.UserControl
	{
		/// <summary>
		/// The holder kinds some views compare their whoI with, as BaseHolderControl.whoIam values:
		/// the holder that keeps the interactive chart settings file (interactiveChartHolder in the same view).
		/// </summary>
		public static class WhoI
		{
			public const BaseHolderControl.whoIam tsMainHolder = BaseHolderControl.whoIam.interactiveChartHolder;
		}

		public enum ContextState
		{
			csNone,
			csTicker,
			csTickerNoHeader,
			csKeyStats,
			csKeyStatsNoHeader,
			csKeyStatsComposites,
			csKeyStatsCompositesNoHeader,
			csPricePerformance,
			csPricePerformanceETF,
			csPerformanceIndustry,
			csPerformanceMainIndustry,
			csFVRIndustry,
			csEconomicMain,
			csEconomicCompare,
			csPitchBookOnly
		};

		public ContextBase context = null;
		public BaseHolderControl holder = null;
		public ContextState state = ContextState.csNone;

		#region company data of the current ticker
		public string PriceDBCM = "0.0";
		public string PriceDBQUOTELastTrade = "0.0";
		public string PriceDBQUOTEOpen = "0.0";
		public string PriceDBQUOTEHigh = "0.0";
		public string PriceDBQUOTELow = "0.0";
		public string Sector = string.Empty;
		public string GSector = string.Empty;
		public string MIndustry = string.Empty;
		public string XIndustry = string.Empty;
		public string Exchange = string.Empty;
		public string TypeOfStock = string.Empty;
		public string FiscalMonthEnd = "12";
		public string LastReportDate = string.Empty;
		public string NextReportDate = string.Empty;
		public DateTime LastComplitedFiscalYearDate = DateTime.MinValue;
		public DateTime LastComplitedFiscalQuoterDate = DateTime.MinValue;
		public DateTime LastReportedFiscalYearDate = DateTime.MinValue;
		public DateTime LastReportedFiscalQuoterDate = DateTime.MinValue;
		public bool LastComplitedYearEqualToLastReported = true;
		public bool LastComplitedQuoterEqualToLastReported = true;
		/// <summary>
		/// 1 is a company; other values are funds, indexes and composites.
		/// </summary>
		public int companyType = 1;
		public StringCollection activeMInd = new StringCollection();
		public string compareCode = "NONE";
		public bool needUseItem217 = false;
		#endregion

		public BaseContextControl()
		{
			this.Name = "BaseContextControl";
			this.Size = new Size(800, 82);
		}

		public virtual void SetState(ContextState newState, bool refresh)
		{
			state = newState;
			if (refresh)
			{
				RefreshByContext();
			}
		}

		/// <summary>
		/// Reads the company data of context.ticker from the universe table of the main form.
		/// </summary>
		public virtual void RefreshByContext()
		{
			if (context == null)
			{
				return;
			}
			compareCode = context.compareCode;
			MainForm main = CommonFunctions.main;
			DataTable table = (main != null) ? main.dataTableFull : null;
			string ticker = context.ticker;
			string companyName = CommonFunctions.GetCompanyName(ticker, false);
			if (companyName.Length > 0)
			{
				companyType = 1;
				if (table != null)
				{
					Sector = CommonFunctions.GetSectorByTicker(ticker, table);
					GSector = CommonFunctions.GetGSectorByTicker(ticker, table);
					MIndustry = CommonFunctions.GetMIndByTicker(ticker, table);
					XIndustry = CommonFunctions.GetSubIndByTicker(ticker, table);
				}
			}
			else
			{
				companyType = 0;
				Sector = GSector = MIndustry = XIndustry = string.Empty;
			}
			compareCode = context.compareCode;
			RefreshHeader();
		}

		public virtual void RefreshHeader()
		{
		}

		public virtual void SetTicker(string ticker)
		{
			if (context != null && ticker != null)
			{
				context.ticker = ticker.Trim().ToUpper();
			}
		}

		public virtual void SetMFTicker(string ticker)
		{
			if (context != null && ticker != null)
			{
				context.mainMFTicker = ticker.Trim().ToUpper();
				context.ticker = context.mainMFTicker;
			}
		}

		public virtual void SetETFTicker(string ticker)
		{
			if (context != null && ticker != null)
			{
				context.mainETFTicker = ticker.Trim().ToUpper();
				context.ticker = context.mainETFTicker;
			}
		}

		public virtual void SetCompositesTicker(string ticker)
		{
			SetTicker(ticker);
		}

		/// <summary>
		/// Shows the back/forward state of the history (ExecuteManager.CorrectHistoryButtons).
		/// </summary>
		public virtual void SetNavigationsButton(bool backEnabled, string backHint, bool forwardEnabled, string forwardHint)
		{
		}

		/// <summary>
		/// Applies the context to the current view: the view of the last action is shown again.
		/// Its holder gets the context first (as CommonFunctions.GoBack does), since a holder that
		/// is reused for the action is shown with its own context.
		/// </summary>
		public virtual void GO()
		{
			MainForm main = CommonFunctions.main;
			if (main == null || main.executeManager == null)
			{
				return;
			}
			if (context != null)
			{
				context.CopyTo(main.executeManager.globalContext);
				if (holder != null && holder.context != null)
				{
					context.CopyTo(holder.context);
				}
			}
			if (holder != null && holder.action != null)
			{
				main.executeManager.DisplayContextByKey(holder.action.executeElementInd, true);
			}
		}

		public virtual void GoHome()
		{
			MainForm main = CommonFunctions.main;
			if (main != null)
			{
				main.DisplayContextByGuid(DorteRo.Properties.Settings.Default.HomePageMainGUID);
			}
		}

		public virtual void InitChartBook()
		{
		}

		public virtual void ExpandByComposites()
		{
		}

		public virtual void CorrectUpDown(string mainGUID)
		{
		}

		public virtual void CopyToClipboardHeader()
		{
			Bitmap image = GetValueToPrint();
			if (image != null)
			{
				Clipboard.SetImage(image);
			}
		}

		public virtual bool CanByCopyToClipboard()
		{
			return Visible && Width > 0 && Height > 0;
		}

		/// <summary>
		/// The picture of the context bar for the print header; null when nothing is shown.
		/// </summary>
		public virtual Bitmap GetValueToPrint()
		{
			if (!Visible || Width <= 0 || Height <= 0)
			{
				return null;
			}
			Bitmap image = new Bitmap(Width, Height);
			DrawToBitmap(image, new Rectangle(0, 0, Width, Height));
			return image;
		}
	}
}
