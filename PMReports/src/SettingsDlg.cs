/*
 * A settings dialog where report appearance is edited in two parallel sets of controls, one for
 * admin defaults and one for user overrides, and then written to XML. The colour and font buttons
 * open shared ColorDialog and FontDialog instances and store results in fields or in control Tag
 * and Font values. The preview boxes repaint from those fields. WriteXmlReport later reads all of
 * these back for one side, chosen by bAdmin, into a single ReportAppearance element. Access rights
 * given to the constructor decide which side's group boxes can be edited, and SetVis decides which
 * side is visible.
 */
using System;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using System.Drawing.Imaging;
using System.Xml;
using System.Drawing.Drawing2D;

namespace PMReports
{
	public partial class SettingsDlg : SettingsBase
	{
		/// <summary>
		/// Size in points used to draw header combo boxes; it matches the standard WinForms control
		/// font size. The chosen size itself is kept in the Tag.
		/// </summary>
		internal const float DEFAULT_FONT_SIZE = 8.25f;
		internal const float DEFAULT_FONT_CHART_SIZE = 8f;

        const string DORVERA_LOGO = "MELVILOR_LOGO.PNG";

        /// <summary>
        /// With no rights given, the dialog opens with only the user-settings right, so the admin
        /// groups are disabled by the constructor.
        /// </summary>
        public SettingsDlg() : this(Constants.SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS)
        {
        }

		private System.ComponentModel.IContainer components = null;
		private TabControl tabFooterLogo;
		private System.Windows.Forms.TabPage tabHeaders;
		private System.Windows.Forms.TabPage tabFootersLogo;
		private GroupBox gbAdmHearderFormat;
		private Button cmdAdmColor1;
		private Button cmbAdmReportSubHeader2Font;
		private Button cmbAdmReportSubHeader1Font;
		private Button cmbAdmReportHeader1Font;
		private RadioButton rbAdmNone;
		private Label label1;
		private ComboBox cmbAdmReportSubHeader21;
		private ComboBox cmbAdmReportSubHeader13;
		private ComboBox cmbAdmReportSubHeader12;
		private ComboBox cmbAdmReportSubHeader11;
		private ComboBox cmbAdmReportHeader3;
		private ComboBox cmbAdmReportHeader2;
		private ComboBox cmbAdmReportHeader1;
		private Label lblAdmReportSubHeader2;
		private Label lblAdmReportSubHeader1;
		private Label lblAdmReportHeader;
		private GroupBox gbUserHearderFormat;
		private RadioButton rbUserTexture;
		private RadioButton rbUserGradient;
		private RadioButton rbUserSolid;
		private Button cmdUserColor1;
		private Button cmbUserReportSubHeader2Font;
		private Button cmbUserReportSubHeader1Font;
		private Button cmbUserReportHeader1Font;
		private RadioButton rbUserNone;
		private Label label2;
		private ComboBox cmbUserReportSubHeader21;
		private ComboBox cmbUserReportSubHeader13;
		private ComboBox cmbUserReportSubHeader12;
		private ComboBox cmbUserReportSubHeader11;
		private ComboBox cmbUserReportHeader3;
		private ComboBox cmbUserReportHeader2;
		private ComboBox cmbUserReportHeader1;
		private Label lblUserReportSubHeader2;
		private Label lblUserReportSubHeader1;
		private Label lblUserReportHeader;
		private RadioButton rbAdmTexture;
		private RadioButton rbAdmGradient;
		private RadioButton rbAdmSolid;
		/// <summary>
		/// Header background colours, one pair per side: Color1 is the solid fill and the top of
		/// the gradient, Color2 is the bottom. They are written to XML as ARGB integers.
		/// </summary>
		private Color ColorAdm1 = Color.FromArgb(197, 217, 241);
		private Color ColorAdm2 = Color.FloralWhite;
		private Color ColorUser1 = Color.FromArgb(197, 217, 241);
		private Color ColorUser2 = Color.FloralWhite;
		private GroupBox gbUserFooterLogoFormat;
		private Button cmdUserCompanyLogo2;
		private Panel panel3;
		private Label lblUserLogo2Pos;
		private RadioButton rbUserLogo2None;
		private RadioButton rbUserLogo2TC;
		private RadioButton rbUserLogo2TR;
		private RadioButton rbUserLogo2BC;
		private RadioButton rbUserLogo2BL;
		private RadioButton rbUserLogo2BR;
		private RadioButton rbUserLogo2TL;
		private TextBox txtUserCompanyLogo2;
		private Label label12;
		private Panel panel4;
		private Label lblUserLogo1Pos;
		private RadioButton rbUserLogo1None;
		private RadioButton rbUserLogo1TC;
		private RadioButton rbUserLogo1TR;
		private RadioButton rbUserLogo1BC;
		private RadioButton rbUserLogo1BL;
		private RadioButton rbUserLogo1BR;
		private RadioButton rbUserLogo1TL;
		private TextBox txtUserCompanyLogo1;
		private CheckBox chkUserIncludeDiclamer;
		private TextBox txtUserReportFooter;
		private Button cmdUserCompanyLogo1;
		private Button cmdUserReportFooter;
		private Label lblUserCompanyLogo1;
		private Label lblUserReportFooter;
		private GroupBox gbAdmFooterLogoFormat;
		private Button cmdAdmCompanyLogo2;
		private Panel panel2;
		private Label lblAdmLogo2Pos;
		private RadioButton rbAdmLogo2None;
		private RadioButton rbAdmLogo2TC;
		private RadioButton rbAdmLogo2TR;
		private RadioButton rbAdmLogo2BC;
		private RadioButton rbAdmLogo2BL;
		private RadioButton rbAdmLogo2BR;
		private RadioButton rbAdmLogo2TL;
		private TextBox txtAdmCompanyLogo2;
		private Label lblAdmCompanyLogo2;
		private Panel panel1;
		private Label lblAdmLogo1Pos;
		private RadioButton rbAdmLogo1None;
		private RadioButton rbAdmLogo1TC;
		private RadioButton rbAdmLogo1TR;
		private RadioButton rbAdmLogo1BC;
		private RadioButton rbAdmLogo1BL;
		private RadioButton rbAdmLogo1BR;
		private RadioButton rbAdmLogo1TL;
		private TextBox txtAdmCompanyLogo1;
		private CheckBox chkAdmIncludeDiclamer;
		private TextBox txtAdmReportFooter;
		private Button cmdAdmCompanyLogo1;
		private Button cmdAdmReportFooterFont;
		private Label lblAdmCompanyLogo1;
		private Label lblAdmReportFooter;
		private ColorDialog colorDlg;
		private PictureBox picAdmGradient;
		private PictureBox picAdmSolid;
		private Button cmdAdmColor2;
		private PictureBox picUserSolid;
		private PictureBox picUserGradient;
		private Button cmdUserColor2;
		private FontDialog fontDlg;
		private OpenFileDialog dlgOpenFile;
		private TabPage tabChartOptions;
		private GroupBox grUserCharts;
		private ChartOptions chartUserOptions;
		private GroupBox gbAdmCharts;
		private ChartOptions chartAdmOptions;
		private CheckBox chkUserTime;
		private CheckBox chkUserDate;
		private CheckBox chkAdmTime;
		private CheckBox chkAdmDate;
		private CheckBox chkUserIncludeSecTypeKey;
		private CheckBox chkAdmIncludeSecTypeKey;
		private TextBox txtUserReportCustHeader2;
		private TextBox txtUserReportCustHeader1;
		private Label label5;
		private Label label6;
		private TextBox txtAdmReportCustHeader2;
		private TextBox txtAdmReportCustHeader1;
		private Label label4;
		private Label label3;
		private ComboBox cmbChartTitleUser;
		private Label lblChartTitleUser;
		private ComboBox cmbChartTitleAdm;
		private Label lblChartTitleAdm;
		private Label lblChartFontUser;
		private Button cmdUserLabelsFont;
		private Label lblLabelsFontUser;
		private Label lblChartFontAdm;
		private Button cmdAdmLabelsFont;
		private Label lblLabelsFontAdm;
		private Button cmdUserChartTitleFont;
		private Button cmdAdmChartTitleFont;
		private TabPage tabTableOptions;
		private GroupBox groupBox1;
		private Label lblTableFontTextUser;
		private Button cmdUserTableTextFont;
		private GroupBox groupBox2;
		private Label lblTableFontTextAdm;
		private Button cmdAdmTableTextFont;
		private Label lblTTAdm;
		private Label lblHTAdm;
		private Label lblTableFontHeaderAdm;
		private Button cmdAdmTableHeaderFont;
		private Label lblTTUser;
		private Label lblHTUser;
		private Label lblTableFontHeaderUser;
		private Button cmdUserTableHeaderFont;

		/// <summary>
		/// Filled by the Save call at the end of the constructor, after all defaults and
		/// right-based enabling are in place.
		/// </summary>
		string m_AdminString = "";
		string m_UserString = "";
		bool m_UseAdminSettings = true;

        public SettingsDlg(Constants.SETTING_RIGHTS chr): base(chr)
        {
			InitializeComponent();

			colorDlg.AllowFullOpen = true;

			// CustomColors expects each colour packed by ColorToInt in 0x00BBGGRR order; 16 values
			// fill every custom slot in the dialog.
			colorDlg.CustomColors = new int[]{ColorToInt(Color.FromArgb(217, 151, 149)), ColorToInt(Color.FromArgb(197,190, 151)),
				ColorToInt(Color.FromArgb(197, 217, 241)),ColorToInt(Color.FromArgb(242, 221, 220)), ColorToInt(Color.FromArgb(234, 241, 221)),
				ColorToInt(Color.FromArgb(229, 224, 236)), ColorToInt(Color.FromArgb(219, 238, 243)),ColorToInt(Color.FromArgb(253, 233, 217)),
				ColorToInt(Color.FromArgb(141, 180, 227)),ColorToInt(Color.FromArgb(184, 204, 228)), ColorToInt(Color.FromArgb(230, 185, 184)),
				ColorToInt(Color.FromArgb(215, 228, 188)), ColorToInt(Color.FromArgb(204, 192, 218)),ColorToInt(Color.FromArgb(182, 221, 232)),
				ColorToInt(Color.FromArgb(252, 213, 180)), ColorToInt(Color.FromArgb(194, 214, 154))};


			// The dialog's starting colour is the first custom swatch. Each later OK leaves the
			// dialog on the last colour picked, since the same instance is reused.
			colorDlg.Color = Color.FromArgb(217, 151, 149);

			cmbAdmReportHeader2.SelectedIndex = cmbAdmReportHeader1.FindString( "Client Name" );
			cmbAdmReportHeader3.SelectedIndex = cmbAdmReportHeader2.FindString( "Date" );
			cmbAdmReportSubHeader12.SelectedIndex = cmbAdmReportSubHeader12.FindString( "Report Name" );
			cmbAdmReportSubHeader21.SelectedIndex = cmbAdmReportSubHeader11.FindString( "Benchmark" );


			cmbUserReportHeader2.SelectedIndex = cmbUserReportHeader1.FindString( "Client Name" );
			cmbUserReportHeader3.SelectedIndex = cmbUserReportHeader2.FindString( "Date" );
			cmbUserReportSubHeader12.SelectedIndex = cmbUserReportSubHeader11.FindString( "Report Name" );
			cmbUserReportSubHeader21.SelectedIndex = cmbUserReportSubHeader21.FindString( "Benchmark" );

			// The rights are bit flags, so each check masks out one flag; a zero result disables
			// that side's header, footer/logo and chart groups.
			if ( ( m_ChangeRights & Constants.SETTING_RIGHTS.CAN_CHANGE_ADMIN_SETTINGS ) == 0 )
			{
				gbAdmHearderFormat.Enabled = false;
				gbAdmFooterLogoFormat.Enabled = false;
				gbAdmCharts.Enabled = false;
			}
			if ( ( m_ChangeRights & Constants.SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS ) == 0 )
			{
				gbUserHearderFormat.Enabled = false;
				gbUserFooterLogoFormat.Enabled = false;
				grUserCharts.Enabled = false;
			}
			chartAdmOptions.Caption = "Default Report Colors";
			chartUserOptions.Caption = "Default Report Colors";

			// Runs last so the strings and flag it hands back describe the dialog as initialised
			// above, before the user changes anything.
			Save(out m_AdminString, out m_UserString, out m_UseAdminSettings);
		}

		/// <summary>
		/// Returns true when the logo path can be used, possibly after rewriting it. An existing
		/// file is kept unchanged. A missing file whose name matches DORVERA_LOGO in any letter
		/// case is redirected to that file in CommonFunctions.commandDir, if it exists there. Empty
		/// input returns false. Null input also ends as false, because Path.GetFileName(null)
		/// returns null and the ToUpper call throws into the catch.
		/// </summary>
		static public bool CheckReplaceLogo(ref string sLogoFile)
		{
			if ( sLogoFile == "" )
			{
				return false;
			}
			try
			{
				if ( File.Exists(sLogoFile )) 
				{
					return true;
				} 
				else
					if ( Path.GetFileName(sLogoFile).ToUpper()== DORVERA_LOGO )
				{
					if ( File.Exists(CommonFunctions.commandDir + "\\" + DORVERA_LOGO) )
					{
						sLogoFile = CommonFunctions.commandDir + "\\" + DORVERA_LOGO;
						return true;
					}
					return false;
				}
				return false;
			}
			catch
			{
				return false;
			}
		}


		private void cmdAdmColor1_Click(object sender, System.EventArgs e)
		{
			// These options stay set on the shared colorDlg, so they also apply to every later
			// colour button.
			colorDlg.AnyColor = true;
			colorDlg.SolidColorOnly = false;

			if(colorDlg.ShowDialog() == DialogResult.OK)
			{
				ColorAdm1 = colorDlg.Color;
				// Both previews are refreshed because the solid fill and the top of the gradient
				// are both painted from ColorAdm1.
				picAdmSolid.Refresh();
				picAdmGradient.Refresh();
			}
		}

		/// <summary>
		/// Fills the whole control with a top-to-bottom blend from c1 to c2. The brush rectangle
		/// matches the filled area, so the gradient spans exactly the control's height.
		/// </summary>
		static internal void SetColorGradient(Control picGradient, Graphics gfx, Color c1,  Color c2)
		{
            LinearGradientBrush lgb = new LinearGradientBrush(new Rectangle(0, 0, picGradient.Width, picGradient.Height), c1, c2, LinearGradientMode.Vertical);
			gfx.FillRectangle(lgb,0,0, picGradient.Width, picGradient.Height);
		}

		private void SetColorSolid(Control picSolid, Graphics gfx, Color c1)
		{
			Rectangle rr = new Rectangle(0, 0, picSolid.Width, picSolid.Height);

			SolidBrush sb = new SolidBrush(c1);
			gfx.FillRectangle(sb,0,0, picSolid.Width, picSolid.Height);
		}

		/// <summary>
		/// The Paint handlers draw from the colour fields on every repaint, so the colour buttons
		/// only need to change a field and call Refresh.
		/// </summary>
		private void picAdmGradient_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SetColorGradient((Control) sender, e.Graphics,  ColorAdm1, ColorAdm2);
		}

		private void picAdmSolid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SetColorSolid((Control) sender, e.Graphics,ColorAdm1);
		}

		private void cmdAdmColor2_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog() == DialogResult.OK)
			{
				ColorAdm2 = colorDlg.Color;
				// Only the gradient preview uses Color2, so the solid preview is left alone.
				picAdmGradient.Refresh();
			}
		}

		private void cmdUserColor1_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog() == DialogResult.OK)
			{
				ColorUser1 = colorDlg.Color;
				picUserSolid.Refresh();
				picUserGradient.Refresh();
			}
		}
		/// <summary>
		/// Packs a colour as 0x00BBGGRR and drops alpha. Example: (R 217, G 151, B 149) gives
		/// 149&lt;&lt;16 | 151&lt;&lt;8 | 217 = 0x9597D9.
		/// </summary>
		private int ColorToInt(Color clr)
		{
			return clr.B << 16 | clr.G << 8 | clr.R;
		}

		private void cmdUserColor2_Click(object sender, System.EventArgs e)
		{
			if(colorDlg.ShowDialog() == DialogResult.OK)
			{
				ColorUser2 = colorDlg.Color;
				picUserGradient.Refresh();
			}
		}

		private void picUserSolid_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SetColorSolid((Control) sender, e.Graphics,ColorUser1);
		}

		private void picUserGradient_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
		{
			SetColorGradient((Control) sender, e.Graphics, ColorUser1, ColorUser2);
		}

		private void cmdClose_Click(object sender, System.EventArgs e)
		{
		}

		private void cmbAdmReportHeader1Font_Click(object sender, System.EventArgs e)
		{
			SetFont(cmbAdmReportHeader1, cmbAdmReportHeader2, cmbAdmReportHeader3);
		}

		/// <summary>
		/// Opens the font dialog seeded from cb1: its face and style come from cb1.Font, and its
		/// size and colour come from the FontDescription in cb1.Tag, or the defaults if there is
		/// none. On OK the real size and colour go into Tag. The combo is redrawn at
		/// DEFAULT_FONT_SIZE in the chosen face and style, so a 20 pt pick still shows at 8.25 pt.
		/// cb2 and cb3, when not null, get the same Font object so a header row looks uniform.
		/// </summary>
		private void SetFont(Control cb1, Control cb2, Control cb3)
		{
			float fSize = DEFAULT_FONT_SIZE;
			Color cFont = DEFAULT_FONT_COLOR;
			if (cb1.Tag != null)
			{
				FontDescription f = (FontDescription) cb1.Tag;
				fSize = f.FontSize;
				cFont = f.FontColor;
			}
			fontDlg.Font = new Font(cb1.Font.Name, fSize, cb1.Font.Style, cb1.Font.Unit);
			fontDlg.Color = cFont;
			// Anything other than Cancel is taken as acceptance.
			if (fontDlg.ShowDialog() != DialogResult.Cancel)
			{
				cb1.Tag = new FontDescription(fontDlg.Font.Size, fontDlg.Color);
				cb1.Font = new Font(fontDlg.Font.Name, DEFAULT_FONT_SIZE, fontDlg.Font.Style, cb1.Font.Unit);
				if (cb2 != null)
				{
					cb2.Font =cb1.Font;			
				}
				if (cb3 != null)
				{
					cb3.Font =cb1.Font;			
				}
			}
		}

		/// <summary>
		/// Like SetFont, but the label is shown at the chosen size, not a fixed one. The start size
		/// without a Tag is 8. The chosen colour is applied to ForeColor only when bSetColor is
		/// true; it is always stored in Tag.
		/// </summary>
		private void SetLabelsFont(Control lb1, bool bSetColor)
		{
			float fSize = 8;
			Color cFont = DEFAULT_FONT_COLOR;
			if (lb1.Tag != null)
			{
				FontDescription f = (FontDescription) lb1.Tag;
				fSize = f.FontSize;
				cFont = f.FontColor;
			}
			fontDlg.Font = new Font(lb1.Font.Name, fSize, lb1.Font.Style, lb1.Font.Unit);
			fontDlg.Color = cFont;
			if (fontDlg.ShowDialog() != DialogResult.Cancel)
			{
				lb1.Tag = new FontDescription(fontDlg.Font.Size, fontDlg.Color);
				lb1.Font = new Font(fontDlg.Font.Name, fontDlg.Font.Size, fontDlg.Font.Style, lb1.Font.Unit);
				if (bSetColor)
					lb1.ForeColor = fontDlg.Color;
			}
		}


		private void cmbUserReportHeader1Font_Click(object sender, System.EventArgs e)
		{
			SetFont(cmbUserReportHeader1, cmbUserReportHeader2, cmbUserReportHeader3);
			Refresh();
		}

		private void cmbAdmReportSubHeader1Font_Click(object sender, System.EventArgs e)
		{
			SetFont(cmbAdmReportSubHeader11, cmbAdmReportSubHeader12, cmbAdmReportSubHeader13);
		}

		private void cmbUserReportSubHeader1Font_Click(object sender, System.EventArgs e)
		{
			SetFont(cmbUserReportSubHeader11, cmbUserReportSubHeader12, cmbUserReportSubHeader13);
		}

		private void cmbAdmReportSubHeader2Font_Click(object sender, System.EventArgs e)
		{
			// The second sub-header has one combo box, so the extra targets are null and SetFont
			// skips them.
			SetFont(cmbAdmReportSubHeader21, null, null);

		}

		private void cmbUserReportSubHeader2Font_Click(object sender, System.EventArgs e)
		{
			SetFont(cmbUserReportSubHeader21, null, null);
		}
		/// <summary>
		/// Writes one side's settings as ReportAppearance containing Headers, FootersLogos,
		/// ChartsSettings and TableSettings, in that order. Returns false after showing the error
		/// message if any write throws; elements already started are left open in the writer. The
		/// out flag is set to false only when rbEnableUserSettings is checked, whichever side is
		/// being written.
		/// </summary>
		protected override bool WriteXmlReport(XmlWriter writer, bool bAdmin, out bool bUseAdminSettingsSelected)
		{
			bUseAdminSettingsSelected = true;
			try
			{
				writer.WriteStartElement("ReportAppearance");
				writer.WriteStartElement("Headers");

				if (rbEnableUserSettings.Checked)
				{
					bUseAdminSettingsSelected = false;
				}
				if (bAdmin)
				{
					// XmlWriter requires attributes before any child content, so the colour and
					// fill-style attributes must be written before the WriteHearder calls add
					// child elements.
					writer.WriteStartAttribute("Color1");
					writer.WriteValue(ColorAdm1.ToArgb());
					writer.WriteEndAttribute();
					writer.WriteStartAttribute("Color2");
					writer.WriteValue(ColorAdm2.ToArgb());
					writer.WriteEndAttribute();

					// Solid and Gradient are written only as "Yes" when selected. No attribute is
					// written for None or Texture, so a reader must treat absence as "not
					// selected". Gradient also requires the radio button to be enabled; Solid does
					// not.
					if (rbAdmSolid.Checked)
					{
						writer.WriteAttributeString("Solid", "Yes");
					}
					if (rbAdmGradient.Enabled && rbAdmGradient.Checked)
					{
						writer.WriteAttributeString("Gradient", "Yes");
					}

					WriteHearder(writer, "ReportHeader", cmbAdmReportHeader1, cmbAdmReportHeader2, cmbAdmReportHeader3);
					WriteHearder(writer, "ReportSubHeader1" , cmbAdmReportSubHeader11 , cmbAdmReportSubHeader12, cmbAdmReportSubHeader13);
					WriteHearder(writer, "ReportSubHeader2" , cmbAdmReportSubHeader21 , null, null);
					WriteCustomHearder(writer, "ReportCustomHeaders" , txtAdmReportCustHeader1 , txtAdmReportCustHeader2);
				} 
				else
				{
					writer.WriteStartAttribute("Color1");
					writer.WriteValue(ColorUser1.ToArgb());
					writer.WriteEndAttribute();
					writer.WriteStartAttribute("Color2");
					writer.WriteValue(ColorUser2.ToArgb());
					writer.WriteEndAttribute();

					if (rbUserSolid.Checked)
					{
						writer.WriteAttributeString("Solid", "Yes");
					}
					if (rbUserGradient.Enabled && rbUserGradient.Checked)
					{
						writer.WriteAttributeString("Gradient", "Yes");
					}

					WriteHearder(writer, "ReportHeader" , cmbUserReportHeader1 , cmbUserReportHeader2, cmbUserReportHeader3);
					WriteHearder(writer, "ReportSubHeader1" , cmbUserReportSubHeader11 , cmbUserReportSubHeader12, cmbUserReportSubHeader13);
					WriteHearder(writer, "ReportSubHeader2" , cmbUserReportSubHeader21 , null, null);
					WriteCustomHearder(writer, "ReportCustomHeaders" , txtUserReportCustHeader1 , txtUserReportCustHeader2);
				}
				// Closes Headers; the following sections are siblings inside ReportAppearance.
				writer.WriteEndElement();

				writer.WriteStartElement("FootersLogos");
				if (bAdmin)
				{
					WriteFooter(writer, "Footer", txtAdmReportFooter, chkAdmIncludeDiclamer, chkAdmIncludeSecTypeKey, chkAdmDate, chkAdmTime);

					// Each logo passes its path box and all seven position buttons: None, then top
					// left, centre and right, then bottom left, centre and right.
					WriteLogo(writer, "Logo1", txtAdmCompanyLogo1, rbAdmLogo1None, rbAdmLogo1TL, rbAdmLogo1TC, rbAdmLogo1TR, rbAdmLogo1BL, rbAdmLogo1BC, rbAdmLogo1BR);
					WriteLogo(writer, "Logo2", txtAdmCompanyLogo2, rbAdmLogo2None, rbAdmLogo2TL, rbAdmLogo2TC, rbAdmLogo2TR, rbAdmLogo2BL, rbAdmLogo2BC, rbAdmLogo2BR);
				}
				else
				{
					WriteFooter(writer, "Footer", txtUserReportFooter, chkUserIncludeDiclamer, chkUserIncludeSecTypeKey, chkUserDate, chkUserTime);
					WriteLogo(writer, "Logo1", txtUserCompanyLogo1, rbUserLogo1None, rbUserLogo1TL, rbUserLogo1TC, rbUserLogo1TR, rbUserLogo1BL, rbUserLogo1BC, rbUserLogo1BR);
					WriteLogo(writer, "Logo2", txtUserCompanyLogo2, rbUserLogo2None, rbUserLogo2TL, rbUserLogo2TC, rbUserLogo2TR, rbUserLogo2BL, rbUserLogo2BC, rbUserLogo2BR);
				}

				writer.WriteEndElement();
			
				writer.WriteStartElement("ChartsSettings");
				// The version attribute and the optional ChartTitle attribute come before
				// WriteLabels and cp.WriteXmlReport, which write into this element afterwards.
				writer.WriteAttributeString("Version", SettingsBase.Version.ToString());
				ChartsBase cp;

				if (bAdmin)
				{
					// ChartTitle is written only when an item is selected; with SelectedIndex -1,
					// any typed text is not saved as an attribute.
					if (cmbChartTitleAdm.SelectedIndex != -1)
					{
						writer.WriteAttributeString("ChartTitle", cmbChartTitleAdm.Text);
					}
					cp = chartAdmOptions.ChartsProperties;
					WriteLabels(writer, lblLabelsFontAdm, cmbChartTitleAdm);
				}
				else
				{
					if (cmbChartTitleUser.SelectedIndex != -1)
					{
						writer.WriteAttributeString("ChartTitle", cmbChartTitleUser.Text);
					}
					cp = chartUserOptions.ChartsProperties;
					WriteLabels(writer, lblLabelsFontUser, cmbChartTitleUser);
				}
				cp.WriteXmlReport(writer);
				writer.WriteEndElement();

				writer.WriteStartElement("TableSettings");
				if (bAdmin)
				{
					WriteTable(writer, lblTableFontTextAdm, lblTableFontHeaderAdm);
				}
				else
				{
					WriteTable(writer, lblTableFontTextUser, lblTableFontHeaderUser);
				}
				writer.WriteEndElement();

				// Closes ReportAppearance, the element opened at the start of the try block.
				writer.WriteEndElement();
				return true;

			} 
			catch(Exception e) 
			{
				MessageBox.Show(CommonFunctions.ErrorDescription(e));
				return false;
			}
		}
		/// <summary>
		/// Shows either the admin or the user groups for headers, footers/logos and charts; the
		/// table groups are not changed here.
		/// </summary>
		protected override void SetVis(bool bAdmSettings)
		{
			gbAdmHearderFormat.Visible = bAdmSettings;
			gbUserHearderFormat.Visible = !bAdmSettings;

			gbAdmFooterLogoFormat.Visible = bAdmSettings;
			gbUserFooterLogoFormat.Visible = !bAdmSettings;

			gbAdmCharts.Visible = bAdmSettings;
			grUserCharts.Visible = !bAdmSettings;

			if ( bAdmSettings )
			{
				// With admin groups shown, the hidden user groups are moved 5 pixels below their
				// admin partners. With user groups shown, they take over the admin groups'
				// positions so they fill the same space.
				gbUserHearderFormat.Top = gbAdmHearderFormat.Top + gbAdmHearderFormat.Height + 5;
				gbUserFooterLogoFormat.Top = gbAdmFooterLogoFormat.Top + gbAdmFooterLogoFormat.Height + 5;
				grUserCharts.Top = gbAdmCharts.Top + gbAdmCharts.Height + 5;
			}
			else
			{
				gbUserHearderFormat.Top = gbAdmHearderFormat.Top;
				gbUserFooterLogoFormat.Top = gbAdmFooterLogoFormat.Top;
				grUserCharts.Top = gbAdmCharts.Top;
			}
		}
	}
}
