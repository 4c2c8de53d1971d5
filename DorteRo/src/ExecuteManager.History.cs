/*
 * Keeps a navigation history as a list of steps with a current index, where -1 means there is no
 * current step. AddHistory inserts a step after the current one, the increment and decrement
 * methods move the index, and ClearHistory keeps only the current step. Every change to the index
 * ends with CorrectHistoryButtons, which enables the back and forward buttons of the context
 * control and gives them hints from the titles of the neighbouring steps.
 */
using System;

using DorteRo.BaseControls;


namespace DorteRo
{
	public sealed partial class ExecuteManager
	{
		public enum Navigate {nvPrev, nvNext};

		/// <summary>
		/// Returns true whenever the index was above zero; the inner check skips the decrement only
		/// when the index is already at or past history.Count.
		/// </summary>
		public bool DecrementHistoryIndex()
		{
			bool res = false;
			if (currentHistoryIndex > 0)
			{
				if (currentHistoryIndex > 0 && currentHistoryIndex < history.Count)
					currentHistoryIndex--;
				CorrectHistoryButtons();
				res = true;
			}
			return res;
		}

		public bool IncrementHistoryIndex()
		{
			bool res = false;
			// On an empty history Count - 1 is -1, so the index never moves.
			if (currentHistoryIndex < history.Count - 1)
			{
				currentHistoryIndex++;
				CorrectHistoryButtons();
				res = true;
			}
			return res;
		}

		private void CorrectHistoryButtons()
		{
			string backHint = null;
			string forwardHint = null;
			bool backEnabled = currentHistoryIndex > 0;
			// An index of -1 leaves both buttons disabled with null hints.
			bool forwardEnabled = currentHistoryIndex >= 0 && currentHistoryIndex < history.Count - 1;

			BaseContextControl cntx = GetContextControl();
				if (backEnabled)
					backHint = ((commonManagement.HistoryStep)history[currentHistoryIndex - 1]).title;
				if (forwardEnabled)
					forwardHint = ((commonManagement.HistoryStep)history[currentHistoryIndex + 1]).title;
				cntx.SetNavigationsButton(backEnabled, backHint, forwardEnabled, forwardHint);
		}

		public int HistoryIndex
		{
			get {return currentHistoryIndex;}
		}

		public commonManagement.HistoryStep GetCurrentStep()
		{
			if (currentHistoryIndex < history.Count && currentHistoryIndex >= 0)
				return (commonManagement.HistoryStep)history[currentHistoryIndex];
			else
				return null;
		}

		public void AddHistory(ActionDescription action, ContextBase cntx)
		{
			// Actions whose keyOfHolder contains "Starter" are never recorded.
			if (action.keyOfHolder.IndexOf("Starter") == -1)
			{
				// The new step is inserted right after the current one and becomes current;
				// any forward entries stay after it.
				int pos = Math.Max(0, Math.Min(currentHistoryIndex + 1, history.Count));
				// Example: with index 2 of 5 steps, pos is 3, the old steps 3 and 4 shift to 4 and
				// 5, and the index becomes 3.
				history.Insert(pos, new commonManagement.HistoryStep(action.executeElementInd, action.title, cntx));
				currentHistoryIndex = pos;
				CorrectHistoryButtons();
			}
		}

		public void ClearHistory()
		{
			commonManagement.HistoryStep curres = GetCurrentStep();
			// The current step is read before the clear, and the index returned by Add (0 here)
			// becomes the new index.
			history.Clear();
			// Keeps only the current step; with no current step the history stays empty.
			if (curres != null)
				currentHistoryIndex = history.Add(curres as commonManagement.HistoryStep);
			else
				currentHistoryIndex = -1;
			CorrectHistoryButtons();
		}
    }
}
