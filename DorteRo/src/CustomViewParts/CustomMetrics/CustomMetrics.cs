/*
 * Loads custom metrics data into two DataSets that share a schema embedded in the assembly, then
 * initializes the control and applies theming. The default set is filled from
 * CustomMetricsDefault.xml in the command directory. The user set is filled from CustomMetrics.xml
 * in the user command directory, or from the default file when no user file exists. Any load error
 * is swallowed, so either set may stay empty. Dispose releases the designer-created components.
 */
namespace DorteRo.CustomViewParts.CustomMetrics
{
    using DorteRo.BaseControls;

    public partial class CustomMetrics : BaseHolderControl
    {
        /// <summary>
        /// These are the Win32 GetSystemMetrics indices for the vertical scroll bar width and the
        /// horizontal scroll bar height.
        /// </summary>
        private const int SM_CXVSCROLL = 2;
        private const int SM_CYHSCROLL = 3;

        private System.ComponentModel.IContainer components;
        private DorteRo.KeyStats.KeyStatsCommon.KeyStatsCommonRequest
            requestManagerMain;
        private System.Windows.Forms.Panel panelPad;
        private System.Windows.Forms.ImageList imageListHelper;
        private System.Windows.Forms.Panel panelLeft;

        // keep the scroll bar widths in one location
        private int VScrollWidth = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(
            SM_CXVSCROLL);
        private int HScrollHeight = ZBaseWrapper.PlatformInvokeUSER32.GetSystemMetrics(
            SM_CYHSCROLL);
        private System.Data.DataSet customMetricsDoc = new System.Data.DataSet();
        /// <summary>
        /// Holds only the shipped default values, kept apart from customMetricsDoc, which holds
        /// either the user's values or a copy of these defaults.
        /// </summary>
        private System.Data.DataSet defaultCustomMetricsDoc = new System.Data.DataSet();
        private FarPoint.Win.Spread.FpSpread fpSpreadCustomMetrics;
        private FarPoint.Win.Spread.SheetView fpSpreadCustomMetrics_Sheet1;


        /// <summary>
        /// This is true only when the user's own CustomMetrics.xml was read without error.
        /// </summary>
        private bool customMetricExists;
        private double startH = 84; 
        private double startW = 667;

        public CustomMetrics()
        {
            // This call is required by the Windows.Forms Designer.
            InitializeComponent();

            canBeResized = false;
            canBeEdited = false;


            #region fixing customMetrics.xml

            // Any failure here ends loading at that step, such as a missing resource or malformed
            // XML. Whatever was read so far is kept.
            try
            {
                System.Reflection.Assembly asmbl = System.Reflection.Assembly.GetExecutingAssembly();
                // Reading a schema consumes its stream, so each DataSet gets its own fresh stream
                // from the resource.
                System.IO.Stream metricsDocSchema = asmbl.GetManifestResourceStream(
                    "DorteRo.KeyStats.KeyStatsCommon.CustomMetrics.xsd");
                this.defaultCustomMetricsDoc.ReadXmlSchema(metricsDocSchema);

                string defaultValuesDoc = string.Format("{0}\\CustomMetricsDefault.xml",
                    Constants.ConstantsHolder.commandDir);
                if (System.IO.File.Exists(defaultValuesDoc))
                {
                    // With IgnoreSchema, any inline schema in the file is skipped. Data that does
                    // not match the embedded schema's tables and columns is dropped.
                    this.defaultCustomMetricsDoc.ReadXml(defaultValuesDoc, System.Data.XmlReadMode.IgnoreSchema);
                }

                //check if user customs exist
                this.customMetricExists = false;

                System.IO.Stream metricsDocSchemaExample = asmbl.GetManifestResourceStream(
                    "DorteRo.KeyStats.KeyStatsCommon.CustomMetrics.xsd");
                this.customMetricsDoc.ReadXmlSchema(metricsDocSchemaExample);

                string metricsDoc = string.Format("{0}\\CustomMetrics.xml",
                    Constants.ConstantsHolder.userCommandDir);
                if (System.IO.File.Exists(metricsDoc))
                {
                    // The user file takes precedence over the defaults. The flag is set only after
                    // ReadXml succeeds, so a failing read leaves it false.
                    this.customMetricsDoc.ReadXml(metricsDoc, System.Data.XmlReadMode.IgnoreSchema);
                    this.customMetricExists = true;
                }
                else if (System.IO.File.Exists(defaultValuesDoc))
                {
                    // This fallback fills the user set with the default rows while
                    // customMetricExists stays false.
                    this.customMetricsDoc.ReadXml(defaultValuesDoc, System.Data.XmlReadMode.IgnoreSchema);
                }
                 
            }
            catch (System.Exception)
            {
                // do nothing since if not found we want it blank
            }
            #endregion fixing customMetrics.xml


            // NOTE set control properties in bottom half only after InitState
            // add any initialization after the InitComponent call

            this.InitState(null);          
            this.SetThemesAndColorPalette();
        }

        /// <summary>
        /// Clean up any resources being used.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            // Managed components are released only on an explicit Dispose, not during
            // finalization. base.Dispose runs in both cases.
            if (disposing)
            {
                if (components != null)
                {
                    components.Dispose();
                }
            }
            base.Dispose(disposing);
        }
        
    }     
}
