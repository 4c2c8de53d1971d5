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
		}

		/// <summary>
		/// Adds the series of the given action (a metric of the calling view), under the given
		/// GUID, and draws the chart again when asked.
		/// </summary>
		public void addLineFromOuterForm(bool withRequest, bool withDisplay, bool asMain, string mainGuid, ActionDescription outerAction)
		{
			ActionDescription actionToAdd = outerAction.Clone();
			actionToAdd.mainGUID = mainGuid;
			ActionDescription cloneAction;
			Series series;
			if (InitStateByAction(actionToAdd, out cloneAction, out series) && withDisplay)
			{
				DoDisplay();
			}
		}
	}
}
