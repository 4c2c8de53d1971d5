/*
 * Holds up to three numbers for one chart point (a single value, a pair, or X, Y and size)
 * together with its sector description. Slots that no constructor fills stay at -1. GetValue reads
 * a slot by index, and CompareTo sorts points by their first value, largest first.
 */
using System;
using System.Drawing;

namespace PMReports
{
    public class ChartPoint : IComparable
    {
		private SectorDescr m_SectorDescr;
        /// <summary>
        /// Each constructor fills one, two or three slots from the front.
        /// </summary>
        private double[] m_fValue = new double[3] {-1, -1, -1};

        public ChartPoint(double fValue, SectorDescr descr)
        {
            m_fValue[0] = fValue;
			m_SectorDescr = descr;
        }
        public ChartPoint(double fValue, double fValue2, SectorDescr descr)
        {
            m_fValue[0] = fValue;
            m_fValue[1] = fValue2;
			m_SectorDescr = descr;
        }

		public ChartPoint(double X, double Y,double Size, String sSector, Color color)
		{
			m_fValue[0] = X;
			m_fValue[1] = Y;
			m_fValue[2] = Size;
			m_SectorDescr = new SectorDescr(sSector, new Color[] {color});
		}

		public ChartPoint(double X, double Y, double Size, SectorDescr descr)
		{
			m_fValue[0] = X;
			m_fValue[1] = Y;
			m_fValue[2] = Size;
			m_SectorDescr = descr;
		}


		public ChartPoint(double fValue, String sSector, Color color)
		{
			m_fValue[0] = fValue;
			m_SectorDescr = new SectorDescr(sSector, new Color[] {color});
		}


		public SectorDescr SectorDescription
		{
			get {return m_SectorDescr;}
		}

		
		/// <summary>
		/// Index 0 to 2 reads its own slot. A larger index reads the first value, so GetValue(5)
		/// returns the same as GetValue(0).
		/// </summary>
		public double GetValue(int nIndex)
		{
				if(nIndex < m_fValue.Length)
					return m_fValue[nIndex];
				return m_fValue[0];
		}

        #region IComparable Members

        public int CompareTo(object obj)
        {
            if (obj is ChartPoint)
            {
                // The result is negated so larger values sort first. For example, 5 against 2
                // gives -1, so 5 comes before 2. Null or any other type falls through to the
                // exception.
                return -m_fValue[0].CompareTo((obj as ChartPoint).m_fValue[0]);
            }

            throw new ArgumentException("Object is not a ChartPoint");
        }

        #endregion
    }
}
