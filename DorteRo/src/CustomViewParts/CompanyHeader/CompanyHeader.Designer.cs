namespace DorteRo.CustomViewParts.CompanyHeader
{
    using System;
    using System.Collections.Generic;
    using System.Data;
    using System.Drawing;
    using System.Text;
    using System.Windows.Forms;
    using DorteRo;
    using DorteRo.BaseControls;
    using DorteRo.Constants;
    using DorteRo.KeyStats.KeyStatsCommon;
    using DorteRo.commonManagement;
    using ZBaseWrapper;
    using System.Net;
    using System.IO;

    public class CompanyHeader : BaseHolderControl
    {
        #region Private Fields
        private System.ComponentModel.IContainer components;
        private KeyStatsCommonRequest requestManagerMain;
        private System.Windows.Forms.Panel panelPad;
        public const char c = '\u0394';
        private System.Windows.Forms.ImageList imageListHelper;
        private Panel panelLeft;

        private KeyStatsCommonHeaderHolderControlEx keyStatsCommonHeaderHolderControl;
        #endregion

        #region Private IDisposable Members
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        #endregion

        #region Component Designer generated code
        /// <summary>
        /// Required method for Designer support - do not modify
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(CompanyHeader));
            this.panelPad = new System.Windows.Forms.Panel();
            this.panelLeft = new System.Windows.Forms.Panel();
            this.keyStatsCommonHeaderHolderControl = new DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderHolderControlEx();
            this.imageListHelper = new System.Windows.Forms.ImageList(this.components);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).BeginInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).BeginInit();
            this.panelPad.SuspendLayout();
            this.panelLeft.SuspendLayout();
            this.SuspendLayout();
            // 
            // panelPad
            // 
            this.panelPad.AutoScroll = true;
            this.panelPad.AutoScrollMinSize = new System.Drawing.Size(0, 13);
            this.panelPad.BackColor = System.Drawing.Color.LightGray;
            this.panelPad.Controls.Add(this.panelLeft);
            this.panelPad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelPad.Location = new System.Drawing.Point(0, 0);
            this.panelPad.Name = "panelPad";
            this.panelPad.Size = new System.Drawing.Size(859, 40);
            this.panelPad.TabIndex = 2;
            // 
            // panelLeft
            // 
            this.panelLeft.AutoScroll = true;
            this.panelLeft.BackColor = System.Drawing.Color.White;
            this.panelLeft.Controls.Add(keyStatsCommonHeaderHolderControl);
            this.panelLeft.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelLeft.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.panelLeft.Location = new System.Drawing.Point(0, 0);
            this.panelLeft.Name = "panelLeft";
            this.panelLeft.Size = new System.Drawing.Size(859, 40);
            this.panelLeft.TabIndex = 6;
            // 
            // keyStatsCommonHeaderHolderControl
            // 
            this.keyStatsCommonHeaderHolderControl.Anchor = ((System.Windows.Forms.AnchorStyles)(((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.keyStatsCommonHeaderHolderControl.BackColor = System.Drawing.Color.White;
            this.keyStatsCommonHeaderHolderControl.ForeColor = System.Drawing.Color.Navy;
            this.keyStatsCommonHeaderHolderControl.Location = new System.Drawing.Point(0, 0);
            this.keyStatsCommonHeaderHolderControl.Name = "keyStatsCommonHeaderHolderControl";
            this.keyStatsCommonHeaderHolderControl.Size = new System.Drawing.Size(859, 38);
            this.keyStatsCommonHeaderHolderControl.TabIndex = 0;
            this.keyStatsCommonHeaderHolderControl.Ticker = "MRK";
            // 
            // imageListHelper
            // 
            this.imageListHelper.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageListHelper.ImageStream")));
            this.imageListHelper.TransparentColor = System.Drawing.Color.Transparent;
            this.imageListHelper.Images.SetKeyName(0, "New.ico");

            // 
            // CompanyHeader
            // 
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.Controls.Add(this.panelPad);
            this.Name = "CompanyHeader";
            this.Size = new System.Drawing.Size(859, 40);
            ((System.ComponentModel.ISupportInitialize)(this.dataSetLayout)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.SplitersPosition)).EndInit();
            ((System.ComponentModel.ISupportInitialize)(this.dataTablePresentation)).EndInit();
            this.panelPad.ResumeLayout(false);
            this.panelLeft.ResumeLayout(false);
            this.ResumeLayout(false);

        }

        #endregion

        #region Private Fields
        private String sDate;
        private String sLastPricePub;
        private String sNetChangePub;
        private String sPrcNetChangePub;
        private int TickUpDownOrFlat;
        private Double doubleTemp;
        private int intTemp;
        private int VScrollWidth = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CXVSCROLL);
        private int HScrollHeight = PlatformInvokeUSER32.GetSystemMetrics(PlatformInvokeUSER32.SM_CYHSCROLL);
        #endregion

        private String LastTrade;
        private String LastTradeSize;
        private String LastTradeExch;
        private String Change;
        private String PrcChange;
        private String Bid;
        private String Ask;
        private String DayHigh;
        private String DayLow;
        private String PrevClose;
        private String s52WkHigh;
        private String s52WkLow;
        private String Open;
        private String PERatio;
        private String ExDivDate;
        private String Dividend;
        private String Yield;
        private String Volume;
        private String EPS;
        private String DividendDate;
        private String AskSize;
        private String BidSize;

        #region Constructor
        public CompanyHeader()
        {
            this.InitializeComponent();
            canBeResized = true;
            canBeEdited = false;
            InitState(null);
            //flag to set style
            keyStatsCommonHeaderHolderControl.whoI = BaseHolderControl.whoIam.partOfReport;

            //Setup the current color Theme and palette
            SetThemesAndColorPalette();
        }
        #endregion

        #region Public IBaseHolderControl Members
        public override void SetThemesAndColorPalette()
        {
            Color backColor = DorteRo.commonManagement.CommonFunctions.commonPalete.backColor;
            if (this.whoI == BaseHolderControl.whoIam.partOfReport)
                backColor = DorteRo.commonManagement.CommonFunctions.commonReportPalete.backColor;

            keyStatsCommonHeaderHolderControl.SetColorHeader();
            panelLeft.BackColor = backColor;
        }
        public override void InitState(ActionDescription ad)
        {
        }

        private void InitRequests()
        {
            requestManagerMain = null;
            this.requestManagerMain = new KeyStatsCommonRequest();
            requestManagerMain.mainForm = this.mainForm;
            requestManagerMain.AddRequest("DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonHeaderRequestDescriptionEx.xml");
            requestManagerMain.AddRequest("DorteRo.KeyStats.KeyStatsCommon.XSecXIndMIndCodesRequestDescription.xml");
            //Init inner controls
            keyStatsCommonHeaderHolderControl.requestManager = requestManagerMain;
        }

        public override void Display(ActionDescription ad)
        {
            this.action = ad;
            DoDisplay();
        }
        
        public override void RefreshByContext(Boolean putToHistory)
        {
            StepPerformance step = null;
            if (putToHistory)
            {
                this.mainForm.executeManager.AddHistory(this.action, this.context);

                StatisticsManager.SetActionPrformance(mainForm.navigationManagerForStockTickers.GetFullReadableTitlePath(action));
                step = StatisticsManager.currentAction.AddStep("Refresh By Context");
            }
            DoDisplay();
            if (putToHistory)
            {
                step.FinishStep();
                StatisticsManager.currentAction.FinishAction();
            }
        }
        public override void InitClipboardSelection(ClipboardSelection clipboardSelection)
        {
            clipboardSelection.holder = this;
            clipboardSelection.Init();
            clipboardSelection.InitView(true, false, false, false, "Table", "", "", "");
             
        }
        public override void PrintTo(Graphics graphics, Rectangle place, Boolean topLeft, Boolean topRight, Boolean bottomLeft, Boolean bottomRight)
        {
            try
            {
                 keyStatsCommonHeaderHolderControl.PrintTo(graphics, place, topLeft, topRight, bottomLeft, bottomRight);
            }
            catch (System.Exception)
            {
            }
        }
        public override void CopyToClipBoard()
        {
            System.IntPtr hWnd = this.panelLeft.Handle;
            CommonFunctions.CopyToClipboard(hWnd, this.panelLeft.Width, this.panelLeft.Height, true);
        }
        public override void CopyToClipBoard(Boolean topLeft, Boolean topRight, Boolean bottomLeft, Boolean bottomRight)
        {
            System.IntPtr hWnd = System.IntPtr.Zero;
            if (topLeft)
            {
                hWnd = this.panelLeft.Handle;
                CommonFunctions.CopyToClipboard(this.panelLeft.Handle, this.panelLeft.Width, this.panelLeft.Height, true);
            }
        }
        #endregion

        #region  Private Members
        #region обработка поступающих данных
        public override void DoDisplay()
        {
            InitRequests();
            if (requestManagerMain.RequestToWebServer(KeyStatsCommonRequest.DorveraLinkRequestType.zlrMix, context.ticker, "NONE", String.Empty, "CompanyHeader", null))
            {
                UpdatePrice(context.ticker);
                FillDataByKeys();
            }
          
        }
        #endregion

        #region обновление цен
        public void UpdatePrice(String ticker)
        {
            sLastPricePub = "N/A";
            sNetChangePub = "N/A";
            sPrcNetChangePub = "N/A";

            if (CommonFunctions.countOfExcNT3 > 1)
                return;

            //check for SP500M
            if (ticker.ToUpper() == "SP5M")
                return;

            //делаем запрос - затем посылаем и читаем ответ
            WebRequest webRequest = null;
            WebResponse webResponse = null;
            String dataPrice = null;
            String reuestPriceForSnaction = String.Format(SettingsURLs.Default.StockSnapQuotePrice, ticker);
            try
            {
                webRequest = WebRequest.Create(reuestPriceForSnaction);
                webRequest.Timeout = ConstantsHolder.commonTimeOut;
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                webResponse = webRequest.GetResponse();
                int maxDataLen = 8192;
                StringBuilder data = new StringBuilder();
                byte[] readData = new byte[maxDataLen + 100];
                Stream stream = webResponse.GetResponseStream();
                String readText = null;
                int bytes = 0;
                do
                {
                    bytes = stream.Read(readData, 0, maxDataLen);
                    if (bytes != 0)
                    {
                        readText = System.Text.Encoding.ASCII.GetString(readData, 0, bytes);
                        data.Append(readText);
                    }
                }
                while (bytes > 0);
                webResponse.Close();
                dataPrice = data.ToString();
                if (dataPrice != null && dataPrice.Length > 0)
                {
                    CommonFunctions.WebLogReport(reuestPriceForSnaction, null, "Read Stock Price Quote: " + dataPrice);
                    CorrectPriceByStockPriceQuote(dataPrice);
                }
                else
                {
                    CommonFunctions.WebLogReport(reuestPriceForSnaction, webResponse, "Empty Stock Price Quote");
                }
            }
            catch (System.Exception wrExc)
            {
                CommonFunctions.countOfExcNT3++;
                if (webResponse != null)
                    webResponse.Close();
                if (((wrExc.Message.ToLower().Contains("timed out") && ConstantsHolder.commonTimeOut < ConstantsHolder.commonMaxTimeOut - 1)))
                    ConstantsHolder.commonTimeOut *= 2;
                CommonFunctions.ExceptionReport(wrExc, "Update Stock Price Quote");
            }

        }
        private void CorrectPriceByStockPriceQuote(String data)
        {
            int I = 0;
            String[] sTmp0 = data.Split(',');
            Dictionary<String, String> dic = new Dictionary<string, string>();
            for (I = 0; I < sTmp0.Length; I++)
            {
                String[] sTmp1 = sTmp0[I].Split('=');
                if (sTmp1.Length == 2)
                    dic.Add(sTmp1[0].Trim(), sTmp1[1].Trim());
            }
            System.Data.DataRow[] keyRowPrice;
            System.Data.DataRow[] keyRowChange;
            if (sLastPricePub == "N/A")
            {
                if (dic.ContainsKey("LAST"))
                {
                    if (Double.TryParse(dic["LAST"], out doubleTemp))
                        LastTrade = doubleTemp.ToString("#0.00");
                    else
                        LastTrade = "N/A";
                }
                else
                    LastTrade = "N/A";
            }
            else
            {
                LastTrade = sLastPricePub;
            }
            if (dic.ContainsKey("CLOSE"))
            {
                if (Double.TryParse(dic["CLOSE"], out doubleTemp))
                    PrevClose = doubleTemp.ToString("#0.00");
                else
                    PrevClose = "N/A";
            }
            else
                PrevClose = "N/A";

            if (dic.ContainsKey("NET"))
            {
                if (dic["NET"].IndexOf('+') != -1)
                    TickUpDownOrFlat = 1;
                else
                    if (dic["NET"].IndexOf('-') != -1)
                        TickUpDownOrFlat = -1;
                    else
                        TickUpDownOrFlat = 0;
                if (sNetChangePub == "N/A" || sPrcNetChangePub == "N/A")
                {
                    if (Double.TryParse(dic["NET"], out doubleTemp))
                        Change = doubleTemp.ToString("#0.00");
                    else
                        Change = "N/A";

                    if (PrevClose != "N/A" && LastTrade != "N/A")
                    {
                        Double lT = System.Convert.ToDouble(LastTrade);
                        Double pC = System.Convert.ToDouble(PrevClose);
                        Double n = 0.0;
                        if (pC > 0.001)
                        {
                            n = (lT - pC) / pC * 100;
                            PrcChange = n.ToString("#0.00");
                        }
                        else
                            PrcChange = "N/A";
                    }
                    else
                        PrcChange = "N/A";

                }
                else
                {
                    Change = sNetChangePub;
                    PrcChange = sPrcNetChangePub;
                }
            }
            else
            {
                if ((sNetChangePub == "N/A" || sPrcNetChangePub == "N/A"))
                {
                    Change = "N/A";
                    PrcChange = "N/A";

                }
                else
                {
                    Change = sNetChangePub;
                    PrcChange = sPrcNetChangePub;
                }
            }
            if (dic.ContainsKey("EXCHANGE"))
                LastTradeExch = dic["EXCHANGE"];
            else
                LastTradeExch = "N/A";

            if (dic.ContainsKey("YRHIGH_DEC"))
            {
                if (Double.TryParse(dic["YRHIGH_DEC"], out doubleTemp))
                    s52WkHigh = doubleTemp.ToString("#0.00");
                else
                    s52WkHigh = "N/A";
            }
            else
                s52WkHigh = "N/A";

            if (dic.ContainsKey("YRLOW_DEC"))
            {
                if (Double.TryParse(dic["YRLOW_DEC"], out doubleTemp))
                    s52WkLow = doubleTemp.ToString("#0.00");
                else
                    s52WkLow = "N/A";
            }
            else
                s52WkLow = "N/A";

            if (dic.ContainsKey("ASK"))
            {
                if (Double.TryParse(dic["ASK"], out doubleTemp))
                    Ask = doubleTemp.ToString("#0.00");
                else
                    Ask = "N/A";
            }
            else
                Ask = "N/A";

            keyRowPrice = requestManagerMain.GetResponseByKey("CommonHeader", "LastAsk", null, null, null);
            if (keyRowPrice.Length != 0)
            keyRowPrice[0]["value"] = Ask;

            keyRowChange = requestManagerMain.GetResponseByKey("CommonHeader", "%Chg", null, null, null);
            if (keyRowChange.Length != 0)
                keyRowChange[0]["value"] = PrcChange;

        }
       
       
        #endregion

        #region отображение данных
        /// <summary>
        /// Выбор позиции и наполнение ячеек данными
        /// </summary>
        private void FillDataByKeys()
        {
            keyStatsCommonHeaderHolderControl.FillData(requestManagerMain.GetResponseByKey("CommonHeader", null, null, null, null));
        }
        #endregion
        #endregion
    }
}
