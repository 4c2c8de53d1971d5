/*
 * Records one history entry: an action key, a title and a clone of the given context, all taken
 * when the step is created.
 */
using System;

using DorteRo.KeyStats;

namespace DorteRo.commonManagement
{
	public class HistoryStep 
	{
		public string       actionKey;
		public ContextBase  context;
		public string       title;

		public HistoryStep(string execKey, string titled, ContextBase current)
		{
			actionKey                  = String.Copy(execKey);
			title					   = String.Copy(titled);

			context                   = current.Clone();
		}

	}
}
