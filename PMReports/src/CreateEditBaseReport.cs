/*
 * Base WinForms user control for report editors. It turns a report into XML through the virtual
 * WriteXmlReport and loads one through the virtual OpenXMLReader, and subclasses override both. In
 * the base class the writer returns false, so both Save overloads return false and produce no
 * string, while the reader returns true without reading anything. OpenFile, OpenString and
 * NewReport all call the virtual Init first, so a subclass can reset its state before content is
 * loaded. Static helpers style a FarPoint sheet view and check the connected screens' sizes.
 */
using System;
using System.Xml;
using System.IO;
using System.Text;
using System.IO.IsolatedStorage; 

using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;

using FarPoint.Win.Spread;
using FarPoint.Win.Spread.CellType;
using FarPoint.Win;
using Infragistics.Win.UltraWinExplorerBar;
using Infragistics.Win;

namespace PMReports
{
    public class CreateEditBaseReport : UserControl
    {
        static public string ReportApperance = "";
        
        protected string ActiveItem = "";
        protected bool m_Init;
        protected ItemInDb ActiveItemInDb;
        IContainer components;

        public CreateEditBaseReport()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Runs once, before the first instance is created or any static member is used, so GroupBy
        /// is set up before any editor exists.
        /// </summary>
        static CreateEditBaseReport()
        {
            GroupBy.Init();
        }

        virtual protected void Init()
        {
        }

        /// <summary>
        /// The base version only resets through Init and always reports success.
        /// </summary>
        virtual public bool NewReport()
        {
            Init();
            return true;
        }

        /// <summary>
        /// Header height is scaled by the control's DPI, so the control passed in must be able to
        /// create a Graphics object.
        /// </summary>
        static public void InitTableStyle(UserControl uc, SheetView sv)
        {
            sv.GrayAreaBackColor = System.Drawing.Color.White;

            sv.RowHeader.AutoText = HeaderAutoText.Blank;
            sv.RowHeader.Visible = false;
            (sv.RowHeader.Columns.Default as Column).Resizable = true;

            sv.ColumnHeader.AutoText = HeaderAutoText.Blank;
            sv.ColumnHeader.RowCount = 1;

            (sv.ColumnHeader.Rows.Default as Row).Resizable = false;

            sv.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.LightGray;
            sv.ColumnHeader.DefaultStyle.Font = new System.Drawing.Font("Calibri", 11, System.Drawing.FontStyle.Bold); 
            sv.ColumnHeader.DefaultStyle.ForeColor = System.Drawing.Color.Black;
            sv.ColumnHeader.DefaultStyle.Parent = "HeaderDefault";
            sv.ColumnHeader.DefaultStyle.Renderer = new TextCellType();
            sv.ColumnHeader.DefaultStyle.VisualStyles = VisualStyles.Off; 

            (sv.ColumnHeader.Rows.Default as Row).VisualStyles = VisualStyles.Off;  // Need to set this so that BackColor will work
            (sv.ColumnHeader.Columns.Default as Column).VisualStyles = VisualStyles.Off;

            // At 96 DPI the ratio is 1.0 and the header row is 42 high, while at 144 DPI the ratio
            // is 1.5 and the row becomes 63.
            float fDpiRatio = uc.CreateGraphics().DpiX / 96.0F;
            sv.ColumnHeader.Rows[0].Height = (float)42 * fDpiRatio;
            sv.ColumnHeader.Rows[0].VerticalAlignment = CellVerticalAlignment.Center;

            sv.ColumnHeader.DefaultStyle.BackColor = System.Drawing.Color.White;

            sv.HorizontalGridLine = new GridLine(GridLineType.None);
            sv.VerticalGridLine = new GridLine(GridLineType.None);
        }

        /// <summary>
        /// WriteXmlReport runs twice: once into the indented file, then again through Save(out)
        /// into an unindented string. The override must give the same output each time. Fragment
        /// conformance with no declaration allows output without a single root element.
        /// </summary>
        public bool Save(string sReportFile, out string sReportString)
        {
            sReportString = "";

            // write relevant part to file

            var settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Indent = true;
            try
            {
                using (XmlWriter writer = XmlWriter.Create(sReportFile, settings))
                {
                    if (this.WriteXmlReport(writer))
                    {
                        // This runs while the file writer is still open, so the file is only
                        // flushed and closed when the using block ends after the string has been
                        // built.
                        return this.Save(out sReportString);
                    }
                }

                return false;
            }
            catch (Exception e)
            {
                // Any exception from creating the file or writing is shown to the user, and the
                // method returns false with sReportString left empty.
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
        }

        public bool Save(out string sReportString)
        {
            sReportString = "";

            var settings = new XmlWriterSettings();
            settings.Indent = false;
            // 10240 is only the starting capacity, and the builder grows for longer reports.
            StringBuilder m_StringToWrite = new StringBuilder(10240);

            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;

            try
            {
                using (XmlWriter writer = XmlWriter.Create(m_StringToWrite, settings))
                {
                    if (this.WriteXmlReport(writer))
                    {
                        // Without this flush, buffered output would be missing from the string,
                        // because the builder is read before the writer is disposed.
                        writer.Flush(); 
                        sReportString = m_StringToWrite.ToString();
                        return true;
                    }
                }
                return false;
            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
        }

        virtual protected bool WriteXmlReport(XmlWriter writer)
        {
            return false; 
        }

        /// <summary>
        /// Unlike Save, there is no try/catch here, so a missing or malformed file throws an
        /// exception to the caller.
        /// </summary>
        public bool OpenFile(string sPath)
        {
            Init();

            {
                var settings = new XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                XmlReader reader = XmlReader.Create(sPath, settings);
                if (reader == null)
                {
                    return false;
                }
                var bReturn = OpenXMLReader(reader);
                reader.Close();

                return bReturn;
            }
        }
        
        /// <summary>
        /// Overrides return false to reject a report, and the public open methods pass that result
        /// on unchanged.
        /// </summary>
        virtual protected bool OpenXMLReader(XmlReader reader)
        {
            return true;
        }

        public bool OpenString(string sReportString)
        {
            Init();

            {
                var settings = new XmlReaderSettings();
                settings.IgnoreWhitespace = true;
                settings.IgnoreComments = true;

                var m_StringToRead = new StringReader(sReportString);
                XmlReader reader = XmlReader.Create(m_StringToRead, settings);

                var bReturn = OpenXMLReader(reader);

                reader.Close();

                return bReturn;
            }
        }

        /// <summary>
        /// Screens are checked in order, and the method returns true at the first screen whose
        /// width-to-height ratio is below 1.58 (bWide false), or once the smallest width seen is
        /// below 1450. For example, 1920x1080 (ratio 1.78) passes, 1440x900 (ratio 1.6) returns
        /// true with bWide true, and 1280x1024 (ratio 1.25) returns true with bWide false.
        /// nMinWidth covers only the screens checked before returning, and it stays 10000 if there
        /// are none.
        /// </summary>
        static public bool IsBoxScreen(out int nMinWidth, out bool bWide)
        {
            var screens = Screen.AllScreens;
            nMinWidth = 10000;
            bWide = true;
            foreach (Screen screen in screens)
            {
                var r = screen.Bounds; 
                float ratio = (float)r.Width / (float)r.Height;
                if (r.Width < nMinWidth)
                {
                    nMinWidth = r.Width;
                }
                if (ratio < 1580.0F / 1000.0F)
                {
                    bWide = false;
                    return true;
                }
                if (nMinWidth < 1450)
                {
                    return true;
                }
            }
            return false;
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
        

        #region Component Designer generated code
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        #endregion

        private void InitializeComponent()
        {
            this.SuspendLayout();
            // 
            // CreateEditBaseReport
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            this.Name = "CreateEditBaseReport";
            this.Size = new System.Drawing.Size(1517, 610);
            this.ResumeLayout(false);

        }
    }
}
