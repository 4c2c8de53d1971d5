/*
 * Holds a ticker symbol and company name, and chooses which one to show as text.
 */
using System;

namespace PMReports
{
     public class TickerCompany
     {
         public bool ShowTicker;
         public string Ticker = "";
         public string Company = "";

         public TickerCompany(string t, string c, bool bShowTicker)
         {
             Ticker = t;
             Company = c;
             ShowTicker = bShowTicker;
         }

         public override String ToString()
         {
             // The ticker wins when the flag is set or no company name exists, so ("IBM", "",
             // false) gives "IBM".
             if (Company == "" || ShowTicker)
             {
                 return Ticker;
             }
             else
                return Company;
         }


     }

}
