using System;
using DorteRo.BaseControls;
using DorteRo.commonGUI;
using Steema.TeeChart.Styles;

namespace DorteRo.CustomChart
{
	public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl
	{
		/// <summary>
		/// Prepares the holder as one chart of the drill-down dialog: the ticker of the calling
		/// view, shown as performance or as values.
		/// </summary>
		public void InitForDetals(MainForm parentForm, ContextBase parentContext, ContextBase.DisplayAs displayAs)
		{
			this.mainForm = parentForm;
			this.context = parentContext;
			this.localContext = parentContext.Clone();
			this.configContext = parentContext.Clone();
			this.configContext.displayAs = displayAs;
			// The lines come from the calling view, so the first display must not clear them.
			this.itIsFirstTime = false;
		}

		/// <summary>
		/// Adds the series of the given action (a metric of the calling view), under the given
		/// GUID, and draws the chart again when asked. With no action, the navigation action of the
		/// GUID is added; with no GUID, the action keeps its own.
		/// </summary>
		public void addLineFromOuterForm(bool withRequest, bool withDisplay, bool asMain, string mainGuid, ActionDescription outerAction)
		{
			ActionDescription actionToAdd = outerAction ?? mainForm.executeManager.GetActionByGUID(mainGuid);
			if (actionToAdd == null)
				return;
			actionToAdd = actionToAdd.Clone();
			if (mainGuid != null)
				actionToAdd.mainGUID = mainGuid;
			// Each line has its own group and is titled from its own action, as a line added with
			// the Add button is.
			configContext.currentGroupID = DorteRo.commonManagement.CommonFunctions.GetGuidName();
			localAction = actionToAdd;
			ActionDescription cloneAction;
			Series series;
			if (InitStateByAction(actionToAdd, out cloneAction, out series) && withDisplay)
			{
				DoDisplay();
			}
		}
	}
}
