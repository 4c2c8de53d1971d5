/*
 * Collects values into a fixed-size buffer and derives a band around their mean, using the mean
 * plus and minus the multiplier times the sample standard deviation. All values must be added
 * before CalculateNewMinMax is called. Values 2, 4 and 6 with multiplier 1.5 give mean 4,
 * deviation 2 and a band from 1 to 7.
 */
using System;
using DorteRo.commonManagement;
using DorteRo.Constants;

namespace DorteRo.commonManagement
{
    internal class MinMaxCalculation
    {
        public struct minMax 
        {
            public double min;
            public double max;
        };


        double[] valArray = null;
        double multipleDeviation = 1.0;
        int currentIndex = -1;
        public MinMaxCalculation(int count, double mDeviation) 
        {
            valArray = new double[count];
            // A zero multiplier is ignored, and the default of 1.0 is kept.
            if (mDeviation != 0)
            {
                this.multipleDeviation = mDeviation;
            }
        }
        public void Add(double[] values, int Count)
        {
            // All of the Count values are stored; the whole count must fit in the array
            // given to the constructor or the write goes out of range.
            for (int i = 0; i < Count; i++)
            {
                currentIndex++;
                valArray[currentIndex] = values[i];
            }
        }

        public minMax CalculateNewMinMax()
        {
            double st = GetSTDeviation(valArray, currentIndex+1);

            double avg = 0.0;
            for(int i = 0; i <= currentIndex; i++)
            {
                avg += valArray[i];
            }
            // With nothing added, currentIndex is −1 and this is 0/0, so both bounds become NaN.
            double realAverage = avg/(currentIndex + 1);
            minMax retValue;

            retValue.max = realAverage + (multipleDeviation * st);
            retValue.min = realAverage - (multipleDeviation * st);

            return retValue;
        }

        private double GetSTDeviation(double[] values, int activeCount)
        {
            double ret = 0;
            double avg = 0;
            for (int i = 0; i < activeCount; i++)
            {
                avg += values[i];
            }

            double realAverage = avg / activeCount;


            avg = 0;
            for (int i = 0; i < activeCount; i++)
            {
                double dofavg = values[i] - realAverage;
                avg += dofavg * dofavg;
            }
            // Divides by count minus one, giving the sample deviation; a single value gives 0/0,
            // which makes the deviation NaN.
            ret = Math.Sqrt(avg / (activeCount - 1));
            return ret;
        }

    }


}
