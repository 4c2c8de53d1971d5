/*
 * Interface requiring weight scaling, a cash test, an input-type string and a portfolio-item
 * presence check.
 */
namespace PMReports
{
    public interface TickerDataBase
    {
        void MultiplyInputWeight(double f100);
        bool IsCash();
        string DorveraInputType
        {
            get;
        }
        bool HasInputPortfolioItem(TickerData.PORTFOLIO_ITEMS nItemNumber, bool bZeroOK);
    }
}
