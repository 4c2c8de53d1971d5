/*
 * Compares two values as strings with '%' removed, so percentages sort by number. When both parse
 * as doubles they compare numerically; when only one parses, the other counts as 0; when neither
 * parses, a case-insensitive string comparison decides. Null becomes an empty string.
 */
using System;
using System.Collections;

namespace DorteRo.BaseControls
{
	public class StatisticComparer : IComparer
	{        
		#region IComparer Members

		public int Compare(object x, object y)
		{
			if (x == null)
				x = "";
			if (y == null)
				y = "";

			// need to remove '%'
			string xS = (string)x;
			string yS = (string)y;
			xS = xS.Replace("%", "");
			yS = yS.Replace("%", "");


			double d1 = Double.NaN;
			double d2 = Double.NaN;
			if (Double.TryParse(xS, out d1) && Double.TryParse(yS, out d2))
			{ 
				if (d1 < d2)
					return -1;
				else if (d1 > d2)
					return 1;
				else
					return 0;
			}
			else if (Double.TryParse(xS, out d1) && !Double.TryParse(yS, out d2))
			{ 
				// When only x parses, y counts as 0, so "5%" against "n/a" compares 5 with 0 and
				// returns 1.
				d2 = 0;
				if (d1 < d2)
					return -1;
				else if (d1 > d2)
					return 1;
				else
					return 0;
			}
			else if (!Double.TryParse(xS, out d1) && Double.TryParse(yS, out d2))
			{ 
				d1 = 0;
				if (d1 < d2)
					return -1;
				else if (d1 > d2)
					return 1;
				else
					return 0;
			}
			
			return string.Compare(xS, yS, true);
		}
		#endregion
	}
}
