using System;
using System.Data;
using DorteRo;
using DorteRo.commonManagement;
using Steema.TeeChart.Styles;
using Xunit;

namespace Tests.DorteRo
{
    // Core members the views call: total-return lines and the display-mode IDs.
    public class DorteRoCoreMembersTests
    {
        // Response rows as KeyStatsCommonRequest returns them: newest first, text in "value".
        static DataRow[] Rows(params string[] values)
        {
            DataTable table = new DataTable();
            table.Columns.Add("value", typeof(string));
            DataRow[] rows = new DataRow[values.Length];
            for (int i = 0; i < values.Length; i++)
            {
                rows[i] = table.Rows.Add(values[i]);
            }
            return rows;
        }

        [Fact]
        public void TotalReturnStartsAtTheOldestDateBothSeriesHave()
        {
            // Price plus dividend has 1/31..3/31; the price alone starts at 2/28, so 2/28 is the base.
            DataRow[] totalDates = Rows("03/31/2020", "02/28/2020", "01/31/2020");
            DataRow[] totalValues = Rows("110", "100", "90");
            DataRow[] priceDates = Rows("03/31/2020", "02/28/2020");
            DataRow[] priceValues = Rows("52", "50");

            Line growth = new Line();
            CommonFunctions.DisplayTotalReturnPerformance(growth, totalDates, totalValues, priceDates, priceValues);
            Assert.Equal(3, growth.Count);
            Assert.Equal(new DateTime(2020, 2, 28).ToOADate(), growth.XValues[1]);
            Assert.Equal(0.0, growth.YValues[1], 6);
            Assert.Equal(0.1, growth.YValues[2], 6);

            // In dollars the line starts at the price of the base date (50) and grows with the
            // total return; with the price series twice it is the price itself.
            Line dollars = new Line();
            CommonFunctions.DisplayTotalReturnPerformanceInDollars(dollars, totalDates, totalValues, priceDates, priceValues);
            Assert.Equal(55.0, dollars.YValues[2], 6);
            CommonFunctions.DisplayTotalReturnPerformanceInDollars(dollars, priceDates, priceValues, priceDates, priceValues);
            Assert.Equal(52.0, dollars.YValues[1], 6);
        }

        [Fact]
        public void SavedContextKeepsTheOriginalStateNames()
        {
            // The views' other names (sectors, ratio, simple ...) share values with the original
            // members; the saved context must still name the original ones.
            ContextBase context = new ContextBase();
            context.internalState = ContextBase.InternalState.sectors;
            context.displayAs = ContextBase.DisplayAs.ratio;
            context.pricePresentAs = ContextBase.PricePresentAs.simple;
            string saved = context.AsString();
            Assert.Contains("<internalState>industry</internalState>", saved);
            Assert.Contains("<displayAs>value</displayAs>", saved);
            Assert.Contains("<pricePresentAs>prcLine</pricePresentAs>", saved);
            Assert.Equal(ContextBase.InternalState.industry, ContextBase.FromString(saved).internalState);
        }

        [Fact]
        public void DisplayListIdsAreTheDisplayAsValues()
        {
            // The display tables hold DisplayAs values in their ID column and the chosen row's ID
            // is cast back to DisplayAs, so each absolute/relative mode must keep its DisplayAs number.
            foreach (ContextBase.AbsoluteDisplayAs mode in Enum.GetValues(typeof(ContextBase.AbsoluteDisplayAs)))
            {
                Assert.Equal((int)Enum.Parse(typeof(ContextBase.DisplayAs), mode.ToString()), (int)mode);
            }
            foreach (ContextBase.RelativeDisplayAs mode in Enum.GetValues(typeof(ContextBase.RelativeDisplayAs)))
            {
                Assert.Equal((int)Enum.Parse(typeof(ContextBase.DisplayAs), mode.ToString()), (int)mode);
            }
        }
    }
}
