/*
 * Holds one ticker's inputs, database responses and computed weight and return, and writes chosen
 * values as tab-separated text to a stream shared by all instances. Database values arrive as
 * strings through the Responce setters and are parsed to floats, with -9999 meaning "not set". The
 * company name set directly wins over the one taken from the database. The Write methods call
 * element helpers that do nothing, so the only output is each WriteString value plus a tab, sent
 * to the static sw when WriteToStream is true.
 */
using System.Xml;
using System;
using System.Windows.Forms;
using System.Globalization;

namespace PMReports
{
    [Serializable]
    public class TickerDataRA : TickerDataBase
    {
        /// <summary>
        /// Members start at 1, so a default value of 0 matches none of them.
        /// </summary>
        public enum WEIGHT_CALC
        {
            PVW = 1,
            PVAP = 2,
            PVZP = 3,
            MC = 4,
            EW = 5
        }
        public enum RETURN_CALC
        {
            IRR = 1,
            TWR = 2,
            MVR = 3,
            CALCIRR = 4,
            ZR = 5
        }

        /// <summary>
        /// The string constructor stores this in upper case; the copy constructor copies it as it
        /// is.
        /// </summary>
        public string Ticker = "";
        public string TickerType = "";
        public string Group = "";
        protected string m_CompanyName = "";

        public bool HasResponce;
        public float RAReturn;
        public float CompReturn;
        public float RACalcWeight;
        public double RAComReturn;
        /// <summary>
        /// Stays -9999 until set; WriteXmlAverageWeight formats it with "P", which multiplies by
        /// 100, so 0.125 is written as 12.50 with the percent sign from the given NumberFormatInfo.
        /// </summary>
        public double RAAverageWeight = -9999;
        public string SecurityTypeCode = "";
        public float DivExprValue = -9999;

        /// <summary>
        /// Each of these stays -9999 until its Responce setter gets a string that parses.
        /// </summary>
        private float m_DbPrice = -9999;
        private float m_DbWeight = -9999;
        private float m_DbShareOut = -9999;
        private float m_DbMarketCap = -9999;

        private string m_DbCompanyName = "";
        
        
        /// <summary>
        /// -9999 means the input was not given; HasInputPortfolioItem tests for it.
        /// </summary>
        public float InputPrice=-9999;
        public float InputShares=-9999;
        
        


        /// <summary>
        /// ToUpper throws if ticker is null.
        /// </summary>
        public TickerDataRA(string ticker)
        {
            Ticker = ticker.ToUpper();
        }
        /// <summary>
        /// Copies identity, names, calculated weight and inputs only; database values, returns and
        /// average weight keep their defaults in the new object.
        /// </summary>
        public TickerDataRA(TickerDataRA td)
        {
            Ticker = td.Ticker;
            TickerType = td.TickerType;
            Group = td.Group;
            

            SecurityTypeCode = td.SecurityTypeCode;
            m_CompanyName = td.m_CompanyName;
            RACalcWeight = td.RACalcWeight;
            
            InputPrice= td.InputPrice;
            InputShares = td.InputShares;
            m_DbCompanyName = td.m_DbCompanyName;
        }
        /// <summary>
        /// Runs on garbage collection and only drops the ticker string.
        /// </summary>
        ~TickerDataRA()
        {
            ClearData(true);
        }

        public string DorveraInputType
        {
            get { return TickerType; }
        }

        /// <summary>
        /// Reads the third element, and only when no name was set directly; a null array or one
        /// with fewer than three entries leaves the name unchanged.
        /// </summary>
        public void SetDbCompanyName(string[] Data)
        {
            if (m_CompanyName == "" && Data != null && Data.Length > 2)
                m_DbCompanyName = Data[2];
        }
        public void SetDbCompanyName(string sCompName)
        {
            if (m_CompanyName == "")
                m_DbCompanyName = sCompName;
        }

        /// <summary>
        /// A value of -9999 means missing. bZeroOK decides whether 0 counts, so shares of 0 give
        /// true with bZeroOK and false without it.
        /// </summary>
        public bool HasInputPortfolioItem(TickerData.PORTFOLIO_ITEMS nItemNumber, bool bZeroOK)
        {
            switch (nItemNumber)
            {
                case TickerData.PORTFOLIO_ITEMS.SHARES_ITEM:
                    if (InputShares == -9999)
                        return false;
                    if (bZeroOK)
                        return true;
                    return InputShares != 0;
                case TickerData.PORTFOLIO_ITEMS.PRICE_ITEM:
                    if (InputPrice == -9999)
                        return false;
                    if (bZeroOK)
                        return true;
                    return InputPrice != 0;
                case TickerData.PORTFOLIO_ITEMS.COMPANY_NAME:
                    // Uses the combined property, so a database name alone is enough.
                    return CompanyName != "";
                default:
                    return false;
            }
        }


        public string ResponceWeight
        {
            set
            {
                float fDbWeight;
                // float.TryParse uses the current culture; if parsing fails, the earlier value, or
                // -9999, is kept.
                if (float.TryParse(value, out fDbWeight))
                {
                    m_DbWeight = fDbWeight;
                }
            }
        }

        public float DbWeight
        {
            get { return m_DbWeight; }
        }

        public string ResponcePrice
        {
            set
            {
                float fDbPrice;
                if (float.TryParse(value, out fDbPrice))
                {
                    m_DbPrice = fDbPrice;
                }
            }
        }
        public float DbPrice
        {
            get
            {
                return m_DbPrice;
            }
        }

        public string ResponceMarketCap
        {
            set
            {
                float fDbMarketCap;
                if (float.TryParse(value, out fDbMarketCap))
                {
                    m_DbMarketCap = fDbMarketCap;
                }
            }
        }
        public float DbMarketCap
        {
            get
            {
                return m_DbMarketCap;
            }
        }

        public string ResponceShareOut
        {
            set
            {
                float fDbShareOut;
                if (float.TryParse(value, out fDbShareOut))
                {
                    m_DbShareOut = fDbShareOut;
                }
            }
        }
        public float DbShareOut
        {
            get
            {
                return m_DbShareOut;
            }
        }

        public bool IsCash()
        {
            // Compares against the GroupBy name exactly, so case matters.
            return (TickerType == GroupBy.DORVERA_CASH.Name);
        }
        public bool IsDorveraETF()
        {
            return (TickerType == GroupBy.DORVERA_ETF.Name);
        }
        /// <summary>
        /// Returns Group if it is set, then the cash group name for cash tickers, and "N/A"
        /// otherwise.
        /// </summary>
        public string GroupNACash
        {
            get
            {
                if (Group != "")
                    return Group;
                if (IsCash())
                    return GroupBy.DORVERA_CASH.Name;
                return "N/A";
            }
        }
        public void ClearRAReturn()
        {
            RAReturn = 0;
            CompReturn = 0;
        }
        public void MultiplyInputWeight(double f100)
        {
            // Scales in place, so 0.25 with f100 = 100 becomes 25; calling it twice scales twice.
            RACalcWeight = (float)(RACalcWeight * f100);
        }

        /// <summary>
        /// Does nothing unless called from the finalizer.
        /// </summary>
        public void ClearData(bool bDestructor)
        {
            if (bDestructor)
            {
                Ticker = null;
            }
        }

        static public System.Xml.XmlWriter writer;
        /// <summary>
        /// Shared by all instances; it must be assigned before any write while WriteToStream is
        /// true.
        /// </summary>
        static public System.IO.StreamWriter sw;

        static public bool WriteToStream;

        public bool WriteXmlAverageWeight(System.Globalization.NumberFormatInfo nfi)
        {
            bool bResult = true;

            try
            {

                // The element calls write nothing, so the output is name, ticker and weight as
                // three tab-ended fields.
                WriteStartElement("Company");

                WriteXmlCompany();

                WriteStartElement("WEIGHT");
                WriteString(RAAverageWeight.ToString("P", nfi));
                WriteEndElement();
                WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                bResult = false;
            }
            return bResult;
        }

        public bool WriteXmlCumulativeReturn(System.Globalization.NumberFormatInfo nfi, bool bWriteCompany)
        {
            bool bResult = true;

            try
            {
                // When false, only the return field is written, for callers that have already
                // written the company fields.
                if (bWriteCompany)
                {
                    WriteStartElement("Company");
                    WriteXmlCompany();
                }
                WriteStartElement("RETURN");
                // "P" multiplies by 100, so 0.0731 becomes about 7.31 with a percent sign.
                WriteString(RAComReturn.ToString("P", nfi));
                WriteEndElement();

                if (bWriteCompany)
                    WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                bResult = false;
            }
            return bResult;
        }


        /// <summary>
        /// Both element helpers return at once, so element names and nesting never reach the
        /// output.
        /// </summary>
        static private void WriteStartElement(string s)
        {
            return;
        }
        static private void WriteEndElement()
        {
            return;
        }

        public bool WriteXmlWeightReturnSector(string sIndex)
        {
            bool bResult = true;
            try
            {
                // A fixed en-US culture keeps the decimal point the same whatever the machine's
                // culture is.
                CultureInfo ci = new CultureInfo("en-US", false);
                NumberFormatInfo nfi = ci.NumberFormat;
                nfi.NumberDecimalDigits = 3;

                WriteStartElement("Company");
                WriteXmlCompany();

                WriteStartElement("WEIGHT");
                // The weight is stored as a fraction and scaled here, so 0.0425 becomes "4.250";
                // the return below is written unscaled with three decimals.
                WriteString((RACalcWeight * 100).ToString("F3", nfi));
                WriteEndElement();

                WriteStartElement("RETURN");
                WriteString((RAReturn).ToString("F3", nfi));
                WriteEndElement();

                WriteStartElement("SECTOR");
                WriteString(sIndex);
                WriteEndElement();

                WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                bResult = false;
            }

            return bResult;
        }



        public double GetWeightedRAReturn()
        {
            // Weight times return, for example 0.2 * 5 = 1.0; summing this over tickers gives a
            // weighted total.
            return RACalcWeight * RAReturn;
        }
        public double GetWeighted()
        {
            return RACalcWeight;
        }
        /// <summary>
        /// A name set directly takes priority over the database name; setting "" makes the database
        /// name show again.
        /// </summary>
        public string CompanyName
        {
            get
            {
                if (m_CompanyName != "")
                    return m_CompanyName;
                return m_DbCompanyName;
            }
            set
            {
                m_CompanyName = value;
            }
        }
        /// <summary>
        /// Writes upper-cased name then ticker; a null CompanyName throws here, and the error is
        /// caught and shown in a message box.
        /// </summary>
        private bool WriteXmlCompany()
        {
            bool bResult = true;

            try
            {
                WriteStartElement("NAME");
                WriteString(CompanyName.ToUpper());
                WriteEndElement();

                WriteStartElement("TKR_NAME");
                WriteString(Ticker);
                WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                bResult = false;
            }
            return bResult;
        }
        public bool WriteXmlType()
        {
            bool bResult = true;

            try
            {
                WriteStartElement("TYPE");
                WriteString(TickerType.ToUpper());
                WriteEndElement();
            }
            catch (Exception ex)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(ex));
                bResult = false;
            }
            return bResult;
        }
        static private void WriteString(string s, bool bReplAmp)
        {
            if (WriteToStream)
            {
                // Each value ends with a tab, so each call adds one field to the current line;
                // nothing is written while WriteToStream is false.
                sw.Write(s + "\t");
            }
        }
        static private void WriteString(string s)
        {
            WriteString(s, false);
        }

    }

}
