using System;
using System.Collections;
using System.Data;

using Infragistics.Win.UltraWinTree;

using DorteRo.BaseControls;
using DorteRo.commonManagement;

namespace DorteRo
{
	/// <summary>
	/// Look-up of the navigation actions and the entry points of the view dispatch.
	/// clickActionsContaner is keyed by ind, ActionsContanerByGuid by mainGUID (both filled by
	/// NavigationManagement.AddActionDescription). Custom views get negative inds ("-12").
	/// </summary>
	public sealed partial class ExecuteManager
	{
		public ActionDescription GetActionByKey(string key)
		{
			if (key == null)
			{
				return null;
			}
			return clickActionsContaner[key] as ActionDescription;
		}

		public ActionDescription GetActionByGUID(string guid)
		{
			if (guid == null)
			{
				return null;
			}
			return ActionsContanerByGuid[guid] as ActionDescription;
		}

		/// <summary>
		/// Shows the view of the navigation item with the given ind. An unknown key, or an item
		/// without a target ("000"), does nothing.
		/// </summary>
		public void DisplayContextByKey(string key, bool putInHistory)
		{
			ActionDescription ad = GetActionByKey(key);
			if (ad == null || ad.executeElementInd == "000")
			{
				return;
			}
			DoDisplayContextByKey(ad, putInHistory);
		}

		/// <summary>
		/// Shows the view with the given main GUID. An unknown GUID does nothing.
		/// </summary>
		public void DisplayContextByGuid(string guid, bool putInHistory)
		{
			ActionDescription ad = GetActionByGUID(guid);
			if (ad == null || ad.executeElementInd == "000")
			{
				return;
			}
			DoDisplayContextByKey(ad, putInHistory);
		}

		/// <summary>
		/// The context bar of the main window (first control of managementPanel), or null.
		/// </summary>
		public BaseContextControl GetContextControl()
		{
			if (parent == null || parent.managementPanel == null || parent.managementPanel.Controls.Count == 0)
			{
				return null;
			}
			return parent.managementPanel.Controls[0] as BaseContextControl;
		}

		/// <summary>
		/// A view changed the context (ticker, compare code, period): the global context and the
		/// context bar take it over.
		/// </summary>
		public void UpdateAllContextByCurrent(ContextBase current)
		{
			if (current == null)
			{
				return;
			}
			current.CopyTo(globalContext);
			BaseContextControl contextControl = GetContextControl();
			if (contextControl != null && contextControl.context != null && !object.ReferenceEquals(contextControl.context, current))
			{
				current.CopyTo(contextControl.context);
				contextControl.RefreshByContext();
			}
		}

		/// <summary>
		/// The ind of the first item (depth first) of the tree that opens a view, or null.
		/// </summary>
		public string GetDefaultKey(TreeNodesCollection nodes)
		{
			if (nodes == null)
			{
				return null;
			}
			for (int i = 0; i < nodes.Count; i++)
			{
				UltraTreeNode node = nodes[i];
				ActionDescription ad = GetActionByKey(node.Key);
				if (ad != null && ad.executeElementInd != "000")
				{
					return node.Key;
				}
				string key = GetDefaultKey(node.Nodes);
				if (key != null)
				{
					return key;
				}
			}
			return null;
		}

		private static bool ItIsDinamicKey(string key)
		{
			return key != null && key.StartsWith("-");
		}

		/// <summary>
		/// Drops the steps of custom views from the history (their inds are renumbered when the
		/// custom views change). The current step stays the last of the remaining ones.
		/// </summary>
		public void ClearHistoryOfCustomViews()
		{
			for (int i = history.Count - 1; i >= 0; i--)
			{
				HistoryStep step = history[i] as HistoryStep;
				if (step == null || ItIsDinamicKey(step.actionKey))
				{
					history.RemoveAt(i);
				}
			}
			currentHistoryIndex = history.Count - 1;
			if (GetContextControl() != null)
			{
				CorrectHistoryButtons();
			}
		}

		/// <summary>
		/// Forgets the actions and navigation rows of the custom views before they are read again.
		/// </summary>
		public void ClearDinamicActionsInfo()
		{
			ArrayList keys = new ArrayList(clickActionsContaner.Keys);
			foreach (string key in keys)
			{
				if (ItIsDinamicKey(key))
				{
					clickActionsContaner.Remove(key);
				}
			}
			keys = new ArrayList(ActionsContanerByGuid.Keys);
			foreach (string key in keys)
			{
				ActionDescription ad = ActionsContanerByGuid[key] as ActionDescription;
				if (ad != null && ItIsDinamicKey(ad.elementInd))
				{
					ActionsContanerByGuid.Remove(key);
				}
			}
			if (navigationElementsForStockTickers != null)
			{
				for (int i = navigationElementsForStockTickers.Rows.Count - 1; i >= 0; i--)
				{
					object ind = navigationElementsForStockTickers.Rows[i]["ind"];
					if (ind is string && ItIsDinamicKey((string)ind))
					{
						navigationElementsForStockTickers.Rows.RemoveAt(i);
					}
				}
			}
		}
	}
}
