/*
 * Holds the field declarations, the constructor and the disposal logic of a Windows Forms options
 * dialog. The dialog is organised into tabs covering folder paths, chart colors, header and footer
 * fonts, chart preview settings and twelve function-key slots. The constructor only calls
 * InitializeComponent, so every control field stays null until that call has assigned it. The
 * fields below the control list hold working state for the dialog. This includes chosen colors,
 * fonts, the action bound to each function key, mouse and cursor flags, and a few static flags
 * that are shared by every Options instance.
 */
using System.ComponentModel;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using Steema.TeeChart;

namespace DorteRo.commonGUI
{
	public partial class Options : System.Windows.Forms.Form
	{
		#region Private members
		/// <summary>
		/// Control fields default to null and are not assigned here, so any code that touches them
		/// must run after InitializeComponent in the constructor.
		/// </summary>
		private System.Windows.Forms.Panel actionPanel;
		private System.Windows.Forms.Panel topPanel;

		/// <summary>
		/// OK and Cancel come from the Infragistics UltraButton type, unlike the plain WinForms
		/// buttons used everywhere else on the form.
		/// </summary>
		private Infragistics.Win.Misc.UltraButton okUltraButton;
		private Infragistics.Win.Misc.UltraButton cancelultraButton;
		/// <summary>
		/// The form has three common dialogs: this folder browser for the directory boxes, plus
		/// colorDialog and fontDialog further down. Each is a single shared instance that is reused
		/// for every button of its kind.
		/// </summary>
		private System.Windows.Forms.FolderBrowserDialog folderBrowserDialog1;
		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button homeButton;
        /// <summary>
        /// This box is declared public, unlike most controls here, so code holding an Options
        /// reference can read or set it directly. The same holds for the other public UserBox,
        /// RadioButton and CheckBox fields below.
        /// </summary>
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox homePageTextBox;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.PictureBox pictureBox2;
		/// <summary>
		/// Public back-reference to a MainForm. It starts as null and nothing in this class sets
		/// it, so whoever creates the form must assign it before any use.
		/// </summary>
		public MainForm parent = null;
		/// <summary>
		/// Required designer variable.
		/// </summary>
		private System.ComponentModel.IContainer components = null;
		private System.Windows.Forms.Button clearTempDirButton;
		private System.Windows.Forms.Button historyButton;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.PictureBox pictureBox3;
		private System.Windows.Forms.Label label3;
		private System.Windows.Forms.Button button4;
        /// <summary>
        /// The directory text boxes below are all ZRSTextBox.UserBox controls rather than standard
        /// TextBoxes.
        /// </summary>
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBox1;
		private System.Windows.Forms.PictureBox pictureBox4;
		private System.Windows.Forms.Label label4;
		private System.Windows.Forms.Label label5;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxTextPortfoliosDir;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxReportsDir;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxOutputDir;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxInputDir;
		private System.Windows.Forms.Label label14;
		private System.Windows.Forms.PictureBox pictureBox6;
		private System.Windows.Forms.Button AllButton;

		/// <summary>
		/// Starts as null. Nothing in this class reads or writes it after initialisation.
		/// </summary>
		private string executeElementInd = null;

		private System.Windows.Forms.RadioButton rbTopRight;
		private System.Windows.Forms.RadioButton rbTop;
		private System.Windows.Forms.GroupBox groupBox1;
		/// <summary>
		/// OpenFileDialog, separate from the folder browser, used where a file rather than a
		/// directory is picked.
		/// </summary>
		private System.Windows.Forms.OpenFileDialog openFileNavigations;
		private System.Windows.Forms.RadioButton rbStandart;
		private System.Windows.Forms.RadioButton rbCustom;
		private System.Windows.Forms.ColorDialog colorDialog;
		private System.Windows.Forms.GroupBox groupBox5;
		private System.Windows.Forms.GroupBox groupBox4;
		private System.Windows.Forms.GroupBox groupBox3;
		private System.Windows.Forms.GroupBox groupBox2;
		private System.Windows.Forms.Button relMericColorButton;
		private System.Windows.Forms.Button relPriceColorButton;
		private System.Windows.Forms.Button valCompareColorButton;
		private System.Windows.Forms.Button valMetricColorButton;
		private System.Windows.Forms.Button perfPriceCompareColorButton;
		private System.Windows.Forms.Button perfPriceColorButton;
		private System.Windows.Forms.Panel panelPC;
		private System.Windows.Forms.Panel panelRC;
		private System.Windows.Forms.Panel panelFC;
		private System.Windows.Forms.Panel panelVC;
		private System.Windows.Forms.Label relMericColorlabel;
		private System.Windows.Forms.Label relPriceColorlabel;
		private System.Windows.Forms.Button fundCompareGrColorButton;
		private System.Windows.Forms.Button fundMetricAbsColorButton;
		private System.Windows.Forms.Button fundMetricGrColorButton;
		private System.Windows.Forms.Label fundCompareGrColorlabel;
		private System.Windows.Forms.Label fundMetricAbsColorlabel;
		private System.Windows.Forms.Label fundMetricGrColorlabel;
		private System.Windows.Forms.Label valCompareColorlabel;
		private System.Windows.Forms.Label valMetricColorlabel;
		private System.Windows.Forms.Label perfPriceCompareColorlabel;
		private System.Windows.Forms.Label perfPriceColorlabel;
		/// <summary>
		/// Tab container for the option pages. Eight TabPage fields are declared (tabPage1 through
		/// tabPage8), though not in numeric order.
		/// </summary>
		private System.Windows.Forms.TabControl optionsTabControl;
		private System.Windows.Forms.TabPage tabPage1;
		private System.Windows.Forms.TabPage tabPage2;
		private System.Windows.Forms.TabPage tabPage3;
		private System.Windows.Forms.Button resetCollorsbutton;
		private System.Windows.Forms.GroupBox groupBox6;
		private System.Windows.Forms.Button tvRelativeButton;
		private System.Windows.Forms.Button tvMetricCompareButton;
		private System.Windows.Forms.Button tvMetricButton;
		private System.Windows.Forms.Panel panelTVC;
		private System.Windows.Forms.Label tvRelativelabel;
		private System.Windows.Forms.Label tvMetricComparelabel;
		private System.Windows.Forms.Label tvMetriclabel;
		private System.Windows.Forms.TabPage tabPage5;
		private System.Windows.Forms.GroupBox groupBox7;
		/// <summary>
		/// The header and footer text and font boxes are private, unlike the directory boxes, so
		/// only this class can reach them.
		/// </summary>
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox fontFootertextBox;
		private System.Windows.Forms.Label label8;
		private System.Windows.Forms.Label label7;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox footertextBox;
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox headertextBox;
		private System.Windows.Forms.Button footerFontbutton;
		private System.Windows.Forms.Button headerFontbutton;
		private System.Windows.Forms.Label label10;
		private System.Windows.Forms.Label label9;
		private System.Windows.Forms.FontDialog fontDialog;
		private System.Windows.Forms.Label label15;
        private System.Windows.Forms.RadioButton radioButton1;
		private System.Windows.Forms.Label label16;
        private System.Windows.Forms.RadioButton radioButton2;
		private System.Windows.Forms.PictureBox pictureBox7;
        private System.Windows.Forms.RadioButton radioButtonAllList;
        private System.Windows.Forms.RadioButton radioButtonOnlyMainTicker;
        private TabPage tabPage4;
        private GroupBox groupBox8;
        private CheckBox checkBoxVewImageAndTextInNavToolBar;
        private Label label18;
        private PictureBox pictureBox8;
        private Label label19;
        private PictureBox pictureBox9;
        public RadioButton radioButtonLight;
        public RadioButton radioButtonDark;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxZRSReportsDir;
        private TabPage tabPage6;
        private GroupBox groupBox9;
        private Label label20;
        private PictureBox pictureBox10;
        private Button taOverlayIIColorButton;
        private Button taOverlayIColorButton;
        private Button taPriceColorButton;
        private Panel panelTA;
        private Label taOverlayIIlabel;
        private Label taOverlayIlabel;
        private Label taPricelabel;
        private GroupBox groupBox10;
        private PictureBox pictureBox12;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxPortfolioStationDir;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxPSImportDir;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxChartBookDir;
        private CheckBox checkBoxZRSAccountComposites;
        private Label label26;
        private PictureBox pictureBox13;
        private Label label27;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxAxysDir;
        private Button buttonAxysPath;
        private CheckBox checkBoxSaveLastSession;
        private PictureBox pictureBox14;
        private Label label28;
        private CheckBox checkBoxHideWhenMinimized;
        private Label label29;
        private Panel panel1;
        /// <summary>
        /// Two TeeChart charts sit on the form: tChartGradient here and tChartFI further down, with
        /// its own series and tools.
        /// </summary>
        private TChart tChartGradient;
        public CheckBox checkBoxGradient;
        private Button buttonResetAllSettings;
        private CheckBox checkBoxSharing;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox textBoxSharingAreaDir;
        private Button buttonFindShareArea;
        private Panel panel2;
        private Panel panel3;
        private Label label30;
        private PictureBox pictureBox5;
        private Label label31;
        private CheckBox checkBoxSingle;
        private CheckBox checkBoxShowEstimates;
        private Label label6;
        private PictureBox pictureBox15;
        private PictureBox pictureBox16;
        private Label label11;
        private CheckBox checkBoxStreetConsencus;
        private CheckBox checkBoxPrintStatistic;
        private PictureBox pictureBox17;
        private Label label12;
        private CheckBox checkBoxExel97_2003;
        private PictureBox pictureBox18;
        private Label label13;
        private CheckBox checkBoxCustomVariables;
        private Label label21;
        private PictureBox pictureBox11;
        private CheckBox checkBoxShowEps;
        private CheckBox cbShowPriceToPerShare;
        private Label label22;
        private PictureBox pictureBox20;
        private GroupBox groupBox12;
        private RadioButton radioButtonPricePlusDividends;
        private RadioButton radioButtonPriceOnly;
        private CheckBox cbClipChartsRegionByMinMax;
        private CheckBox cbShowRecessionShading;
        private LinkLabel linkLabel1;
        private Label label17;
        private PictureBox pictureBox19;
        private Button taOverlayIVColorButton;
        private Button taOverlayIIIColorButton;
        private Label taOverlayIVlabel;
        private Label taOverlayIIIlabel;
        /// <summary>
        /// tChartFI is backed by five Points series, three ColorBand tools, three Annotation tools
        /// and two CursorTool tools, all declared as separate fields.
        /// </summary>
        private TChart tChartFI;
        private Steema.TeeChart.Styles.Points points1;
        private Steema.TeeChart.Tools.ColorBand colorBand1;
        private Steema.TeeChart.Tools.ColorBand colorBand2;
        private Steema.TeeChart.Tools.ColorBand colorBand3;
        private Steema.TeeChart.Tools.Annotation annotation1;
        private Steema.TeeChart.Tools.Annotation annotation2;
        private Steema.TeeChart.Tools.Annotation annotation3;
        private Steema.TeeChart.Styles.Points points2;
        private Steema.TeeChart.Styles.Points points3;
        /// <summary>
        /// The two cursor tools pair with the cursor1Start and cursor2Start flags declared later.
        /// </summary>
        private Steema.TeeChart.Tools.CursorTool cursorTool1;
        private Steema.TeeChart.Tools.CursorTool cursorTool2;
        private Steema.TeeChart.Styles.Points points4;
        private Steema.TeeChart.Styles.Points points5;
        private ToolTip toolTip1;
        private CheckBox checkBoxPrintPageNumbers;
        private TabPage tabPage7;
        private Panel panelUse;
        private RadioButton radioButtonMax;
        private RadioButton radioButton3Year;
        private RadioButton radioButton2Years;
        private RadioButton radioButton1year;
        private Label labelUse1;
        private Label label23;
        private CheckBox checkBoxLineCaptions;
        private Label label24;
        private GroupBox groupBox11;
        private Button ovMeanMedianRegTrend;
        private Panel panelMeanMedian;
        private Label ovMeanMedianRegTrendLabel;
        private Label label25;
        private GroupBox groupBox13;
        private RadioButton radioButtonRelativeIndex;
        private RadioButton radioButtonRelativeRatio;
        private CheckBox checkBoxCompanyOverviewEPS10;
        private Label label32;
        private PictureBox pictureBox21;
        private TabPage tabPage8;
        private Label labelF12;
        /// <summary>
        /// Function keys F1 to F12 each have a label, a public UserBox, an assign button and a
        /// clear button. buttonClearAllHot is an extra button beyond these per-key sets.
        /// </summary>
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF12;
        private Button buttonF15;
        private Label labelF11;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF11;
        private Button buttonF11;
        private Label labelF10;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF10;
        private Button buttonF10;
        private Label labelF9;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF9;
        private Button buttonF9;
        private Label labelF8;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF8;
        private Button buttonF8;
        private Label labelF7;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF7;
        private Button buttonF7;
        private Label labelF6;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF6;
        private Button buttonF6;
        private Label labelF5;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF5;
        private Button buttonF5;
        private Label labelF4;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF4;
        private Button buttonF4;
        private Label labelF3;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF3;
        private Button buttonF3;
        private Label labelF2;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF2;
        private Button buttonF2;
        private Label labelF1;
        public ZBaseWrapper.CommonParts.ZRSTextBox.UserBox userBoxF1;
        private Button buttonF1;
        private Button buttonClearF12;
        private Button buttonClearF11;
        private Button buttonClearF10;
        private Button buttonClearF9;
        private Button buttonClearF8;
        private Button buttonClearF7;
        private Button buttonClearF6;
        private Button buttonClearF5;
        private Button buttonClearF4;
        private Button buttonClearF3;
        private Button buttonClearF2;
        private Button buttonClearF1;
        private Button buttonClearAllHot;

        /// <summary>
        /// Starts as null, the same as executeElementInd.
        /// </summary>
        private string executeMainGUID = null;
		/// <summary>
		/// One ActionDescription per function key, F1 through F12, twelve fields in all. Each is
		/// null until an action is assigned, so readers must handle a null slot as an unbound key.
		/// </summary>
		private ActionDescription hotKeyF1GUID = null;
		private ActionDescription hotKeyF2GUID = null;
		private ActionDescription hotKeyF3GUID = null;
		private ActionDescription hotKeyF4GUID = null;
		private ActionDescription hotKeyF5GUID = null;
		private ActionDescription hotKeyF6GUID = null;
		private ActionDescription hotKeyF7GUID = null;
		private ActionDescription hotKeyF8GUID = null;
		private ActionDescription hotKeyF9GUID = null;
		private ActionDescription hotKeyF10GUID = null;
		private ActionDescription hotKeyF11GUID = null;
		private ActionDescription hotKeyF12GUID = null;
		/// <summary>
		/// The header font lives only in this field. It is not given a value here, so it stays null
		/// until assigned.
		/// </summary>
		private System.Drawing.Font HeaderFont;
		/// <summary>
		/// Text box paired with HeaderFont. It is declared after the font fields, outside the order
		/// used for the other controls.
		/// </summary>
		private ZBaseWrapper.CommonParts.ZRSTextBox.UserBox fontHeadertextBox;

        /// <summary>
        /// Defaults to false. Unlike itIsLoadTime, it starts cleared.
        /// </summary>
        private bool initTime = false;

		/// <summary>
		/// The footer counterpart of HeaderFont, and equally null until assigned.
		/// </summary>
		private System.Drawing.Font FooterFont;

        #endregion Private members

        /// <summary>
        /// Instance flag, defaults to false. It is not static, so a newly created Options form
        /// always starts with it cleared.
        /// </summary>
        private bool frequensyWasDisplay = false;
		/// <summary>
		/// Starts true, so header and footer handling begins in the standard mode until something
		/// clears it. The HFStandardradioButton and HFCustomradioButton fields below are the
		/// matching controls.
		/// </summary>
		private bool standardHeaderAndFooter = true;

		/// <summary>
		/// Static, so the value is shared by every Options instance and outlives any single form.
		/// Setting it on one dialog is visible to the next dialog opened and to any other code that
		/// reads Options.restoreColor.
		/// </summary>
		public static bool restoreColor = false;
		/// <summary>
		/// Also static, with the same sharing and lifetime as restoreColor.
		/// </summary>
		public static bool restoreGradient = false;

		/// <summary>
		/// Field initializers run before the constructor body, so these copies capture
		/// DailyFrequencyEnd and WeeklyFrequencyEnd as they were when this form was created. They
		/// keep those values even if the settings change later.
		/// </summary>
		private string oldDFE = Properties.Settings.Default.DailyFrequencyEnd;
		private string oldWFE = Properties.Settings.Default.WeeklyFrequencyEnd;

		/// <summary>
		/// Mouse-interaction flags, all starting false. Each new form begins with no cursor drag
		/// and no button held.
		/// </summary>
		private bool cursor1Start = false;
		private bool cursor2Start = false;
		private bool mouseIsPressed = false;

		/// <summary>
		/// Instance flag paired with the static startChangeColor below. Because that one is static,
		/// a color change started on one Options form is visible to others, while this flag is per
		/// form.
		/// </summary>
		private bool needFinishChangeColor = false;
		public static bool startChangeColor = false;

		/// <summary>
		/// Starts true, unlike initTime, so code checking it treats the form as still loading until
		/// it is cleared.
		/// </summary>
		private bool itIsLoadTime = true;

		/// <summary>
		/// Color.Empty reports IsEmpty as true, which separates it from every real color including
		/// transparent black. Each color field therefore starts in a "not chosen yet" state that a
		/// real picked color can never match.
		/// </summary>
		private System.Drawing.Color GeneralBackColor = System.Drawing.Color.Empty;
		private System.Drawing.Color perfPriceCompareColor = System.Drawing.Color.Empty;
		private System.Drawing.Color perfPriceColor = System.Drawing.Color.Empty;
		private System.Drawing.Color fundMetricAbsColor = System.Drawing.Color.Empty;
		private System.Drawing.Color fundMetricGrColor = System.Drawing.Color.Empty;
		private System.Drawing.Color fundCompareGrColor = System.Drawing.Color.Empty;
		private System.Drawing.Color relPriceColor = System.Drawing.Color.Empty;
		private System.Drawing.Color relMericColor = System.Drawing.Color.Empty;
		private System.Drawing.Color valMetricColor = System.Drawing.Color.Empty;
		private System.Drawing.Color valCompareColor = System.Drawing.Color.Empty;

		/// <summary>
		/// Colors for main-ticker and compare series, split into actual and estimate values, plus a
		/// relative color. All start empty.
		/// </summary>
		private System.Drawing.Color MainTickerActualColor = System.Drawing.Color.Empty;
		private System.Drawing.Color MainTickerEstimateColor = System.Drawing.Color.Empty;
		private System.Drawing.Color CompareActualColor = System.Drawing.Color.Empty;
		private System.Drawing.Color CompareEstimateColor = System.Drawing.Color.Empty;
		private System.Drawing.Color RelativeColor = System.Drawing.Color.Empty;

		private System.Drawing.Color taPriceColor = System.Drawing.Color.Empty;
		private System.Drawing.Color taOverlayIColor = System.Drawing.Color.Empty;
		private System.Drawing.Color taOverlayIIColor = System.Drawing.Color.Empty;

		private System.Drawing.Color taOverlayI2Color = System.Drawing.Color.Empty;
		private System.Drawing.Color taOverlayII2Color = System.Drawing.Color.Empty;

		/// <summary>
		/// Color for the mean, median, regression and trend overlay, paired with the
		/// ovMeanMedianRegTrend button and panelMeanMedian.
		/// </summary>
		private System.Drawing.Color ovMeanMedianRegTrendColor = System.Drawing.Color.Empty;

        /// <summary>
        /// These two radio buttons are declared outside the private-members region, apart from the
        /// other controls.
        /// </summary>
        private RadioButton HFCustomradioButton;
        private RadioButton HFStandardradioButton;

		/// <summary>
		/// The only constructor takes no arguments. The parent field and the static flags are left
		/// as they are and must be set by the caller if needed.
		/// </summary>
		public Options()
		{
			//
			// Required for Windows Form Designer support
			//
		    InitializeComponent();
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			// disposing is true only on an explicit Dispose call, not from a finalizer. Only then
			// is it valid to touch other managed objects such as the component container.
			if( disposing )
			{
				// components stays null when the form holds no components that need a container,
				// so the check prevents a NullReferenceException on disposal.
				if (components != null) 
				{
					components.Dispose();
				}
			}
			// The call to base.Dispose sits outside both if blocks, so the Form's own cleanup runs
			// on every path, whether disposing is true or false.
			base.Dispose( disposing );
		}
	}
}
