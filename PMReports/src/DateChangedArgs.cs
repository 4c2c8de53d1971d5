/*
 * Packages a date, a column number and a benchmark flag as event data, fixed once by the
 * constructor.
 */
using System;
namespace PMReports
{
    public class DateChangedArgs : EventArgs
    {
        public readonly DateTime dtCol;
        public readonly int Col;
        public readonly bool Benchmark;

        public DateChangedArgs(DateTime dt, int nCol,bool bBench)
        {
            this.dtCol = dt;
            this.Col = nCol;
            this.Benchmark = bBench;
        }
    }
    
}
