/*
 * Orders boxed doubles from largest to smallest by returning +1 when the first is smaller; if a
 * cast fails, the error is reported and non-double values sort after doubles.
 */
using System;
using System.Collections;

namespace PMReports
{
internal class DescendingComparer: IComparer
	{
		#region IComparer Members
		int IComparer.Compare(object objA, object objB)
		{
			try
			{
				if ((double)objA < (double)objB)
					return +1; // If ascending = -1;

				if ((double)objA > (double)objB)
					return -1;	// If ascending = +1;

				return 0;
			}
			catch (Exception e)
			{
				CommonFunctions.ErrorDescription(e);
				if (!(objA is double))
					return (objB is double) ? +1 : 0; // If ascending = -1;
				return -1; // If ascending = +1;
			}
		}
		#endregion
	}
}
