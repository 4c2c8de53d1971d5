/*
 * Provides a base settings dialog that loads an administrator settings set and a user settings
 * set, from files or from strings, and writes them back to files or strings. All parsing and
 * writing are passed to the virtual OpenXMLReader and WriteXmlReport, so derived forms decide what
 * the XML holds. The base versions of both return false, which makes every open and save fail.
 * After a successful open, the form's state is serialized again and kept as a snapshot, and
 * IsSettingChanged compares fresh serializations against that snapshot.
 */
using System;
using System.ComponentModel;
using System.Data.SqlClient;
using System.Windows.Forms;
using System.Xml;
using System.IO;
using System.Text;
using System.Drawing;

namespace PMReports
{
    public class SettingsBase : System.Windows.Forms.Form
    {
        private System.ComponentModel.IContainer components = null;
        protected System.Windows.Forms.RadioButton rbEnableUserSettings;
        protected System.Windows.Forms.RadioButton rbEnableAdmSettings;
        protected System.Windows.Forms.Button cmdClose;
        protected System.Windows.Forms.Button cmdSave;

        /// <summary>
        /// With no arguments the form gets CAN_CHANGE_USER_SETTINGS rights.
        /// </summary>
        public SettingsBase() : this(Constants.SETTING_RIGHTS.CAN_CHANGE_USER_SETTINGS)
        {
        }

        protected static readonly int Version = 2;
        /// <summary>
        /// These three snapshot fields are filled after each open and are the baseline that
        /// IsSettingChanged compares against.
        /// </summary>
        private string m_AdminString = "";
        private string m_UserString = "";
        private bool m_UseAdminSettings = true;
        /// <summary>
        /// The constructor overwrites this initial value with the rights it is passed.
        /// </summary>
        protected Constants.SETTING_RIGHTS m_ChangeRights = Constants.SETTING_ADMINISTRATOR;

        public SettingsBase(Constants.SETTING_RIGHTS chr)
        {
            InitializeComponent();
            m_ChangeRights = chr;
        }



        /// <summary>
        /// open the files
        /// </summary>
        public bool OpenFile(String sAdminPath, String sUserPath, bool bUseAdminSettings)
        {
            // The user file is read only when the admin file opens successfully, so a failed admin
            // open leaves the snapshot as it was.
            if (OpenFile(sAdminPath, true, bUseAdminSettings) == true)
            {
                bool bResult = OpenFile(sUserPath, false, bUseAdminSettings);
                // The snapshot is taken even when the user open fails, and it is built from the
                // form's state rather than the raw input, so later comparisons see the same
                // serialization format.
                Save(out m_AdminString, out m_UserString, out m_UseAdminSettings);
                return bResult;
            }
            return false;

        }

        protected bool OpenFile(String sPath, bool bAdmin, bool bUseAdminSettingsSelected)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true; //changed to ignore whitespace - this seemed useless.
            settings.IgnoreComments = true;

            XmlReader reader;
            try
            {
                // Failures to create or read the reader, such as a missing file or malformed XML,
                // are caught below, shown in a message box and reported as false.
                reader = XmlReader.Create(sPath, settings);
                if (reader == null)
                    return false;
                bool bResult = OpenXMLReader(reader, bAdmin, bUseAdminSettingsSelected);
                reader.Close();
                return bResult;

            }
            catch (Exception e)
            {
                MessageBox.Show(CommonFunctions.ErrorDescription(e));
                return false;
            }
        }

        public bool IsSettingChanged(out bool bAdminSettingChanged, out bool bUserSettingChanged, out bool bUseAdminChanged)
        {
            // All three outputs stay false when serialization fails.
            bAdminSettingChanged = bUserSettingChanged = bUseAdminChanged = false;
            string sAdmin, sUser;
            bool bAdm;

            //are useradmin string the same as the settings being saved?
            if (Save(out sAdmin, out sUser, out bAdm))
            {
                bAdminSettingChanged = m_AdminString != sAdmin;
                bUserSettingChanged = m_UserString != sUser;
                bUseAdminChanged = (bAdm != m_UseAdminSettings);
                // The non-short-circuit OR is harmless here because all three outputs were already
                // assigned.
                return bAdminSettingChanged | bUserSettingChanged | bUseAdminChanged;
            }
            return false;
        }

        #region Open/Save Strings
        /// <summary>
        /// open the strings
        /// </summary>
        public bool OpenString(String sAdminString, String sUserString, bool bUseAdminSettings)
        {
            if (OpenString(sAdminString, true, bUseAdminSettings) == true)
            {
                bool bResult = OpenString(sUserString, false, bUseAdminSettings);
                Save(out m_AdminString, out m_UserString, out m_UseAdminSettings);
                return bResult;
            }
            return false;

        }

        protected bool OpenString(String sReportString, bool bAdmin, bool bUseAdminSettingsSelected)
        {
            XmlReaderSettings settings = new XmlReaderSettings();
            settings.IgnoreWhitespace = true; //changed to ignore whitespace - this seemed useless.
            settings.IgnoreComments = true;
            // Unlike the file variant, this has no try/catch, so parse errors reach the caller.
            XmlReader reader = XmlReader.Create(new StringReader(sReportString), settings);
            bool bResult = OpenXMLReader(reader, bAdmin, bUseAdminSettingsSelected);
            reader.Close();

            return bResult;
        }


        /// <summary>
        /// save the user settings
        /// </summary>
        public bool Save(String sUserFile, out String sUserString, out bool bUseAdminSettingsSelected)
        {
            // WriteXmlReport runs twice: once for the file and, if that succeeds, once more to
            // build the returned string.
            sUserString = "";
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Indent = true;
            bUseAdminSettingsSelected = true;
            try
            {
                using (XmlWriter writer = XmlWriter.Create(sUserFile, settings))
                {
                    if (WriteXmlReport(writer, false, out bUseAdminSettingsSelected))
                        return Save(out sUserString, false, out bUseAdminSettingsSelected);
                }
                return false;
            }
            catch (Exception e)
            { MessageBox.Show(CommonFunctions.ErrorDescription(e)); return false; }
        }

        /// <summary>
        /// The admin pass comes first and its string result is ignored. The return value depends
        /// only on the user pass, and the flag keeps the value from the last WriteXmlReport call
        /// that ran.
        /// </summary>
        public bool Save(String sAdminFile, String sUserFile,
            out String sAdminString, out String sUserString, out bool bUseAdminSettingsSelected)
        {
            sAdminString = sUserString = "";
            XmlWriterSettings settings = new XmlWriterSettings();
            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            settings.Indent = true;
            bUseAdminSettingsSelected = true;
            try
            {
                using (XmlWriter writer = XmlWriter.Create(sAdminFile, settings))
                {
                    if (WriteXmlReport(writer, true, out bUseAdminSettingsSelected))
                        Save(out sAdminString, true, out bUseAdminSettingsSelected);
                }
                using (XmlWriter writer = XmlWriter.Create(sUserFile, settings))
                {
                    if (WriteXmlReport(writer, false, out bUseAdminSettingsSelected))
                        return Save(out sUserString, false, out bUseAdminSettingsSelected);
                }

                return false;
            }
            catch (Exception e)
            { MessageBox.Show(CommonFunctions.ErrorDescription(e)); return false; }
        }

        public bool Save(out String sTmpString)
        {
            bool bUseAdminSettingsSelected;
            // The use-admin flag is discarded.
            return Save(out sTmpString, out bUseAdminSettingsSelected);
        }

        /// <summary>
        /// save the user setting string
        /// This is Called by the object calling the settings form
        /// to get the save report string which is kept in memeory. 
        /// </summary>
        public bool Save(out String sUserString, out bool bUseAdminSettingsSelected)
        {
            return Save(out sUserString, false, out bUseAdminSettingsSelected);
        }

        public bool Save(out String sAdminString, out String sUserString, out bool bUseAdminSettingsSelected)
        {
            sAdminString = sUserString = "";

            // Because of &&, when the user pass fails the admin pass is skipped, sAdminString
            // stays empty and the result is false. When both passes run, the flag comes from the
            // admin pass.
            return Save(out sUserString, false, out bUseAdminSettingsSelected)
            && Save(out sAdminString, true, out bUseAdminSettingsSelected);

        }
        /// <summary>
        /// Returns the report snapshot in the sReportString.  bAdmin tells the function to write the admin style settings.
        /// If the administrator sets use administrative settings, the bUseAdminSettingsSelected is used to flag yes.
        /// </summary>
        protected bool Save(out String sReportString, bool bAdmin, out bool bUseAdminSettingsSelected)
        {
            sReportString = "";
            bUseAdminSettingsSelected = true;

            XmlWriterSettings settings = new XmlWriterSettings();
            // No indentation, no declaration and fragment conformance keep the snapshot compact
            // and allow several top-level elements.
            settings.Indent = false;
            // 10240 is only the starting capacity, and the builder grows as needed.
            StringBuilder sb = new StringBuilder(10240);

            settings.OmitXmlDeclaration = true;
            settings.ConformanceLevel = ConformanceLevel.Fragment;
            try
            {
                using (XmlWriter writer = XmlWriter.Create(sb, settings))
                {
                    if (WriteXmlReport(writer, bAdmin, out bUseAdminSettingsSelected))
                    {
                        // The writer is flushed so that buffered output reaches the builder before
                        // it is read.
                        writer.Flush();
                        sReportString = sb.ToString();
                        return true;
                    }

                }
                return false;

            }
            catch (Exception e)
            { MessageBox.Show(CommonFunctions.ErrorDescription(e)); return false; }
        }



        /// <summary>
        /// Derived forms override this to read one set of settings; bAdmin says which set is being
        /// read. Returning false fails the calling open.
        /// </summary>
        protected virtual bool OpenXMLReader(XmlReader reader, bool bAdmin, bool bAdmSettings)
        {
            return false;
        }

        /// <summary>
        /// Derived forms override this to write the admin or user set and report whether
        /// administrator settings are selected. The base sets the flag to true and writes nothing.
        /// </summary>
        protected virtual bool WriteXmlReport(XmlWriter writer, bool bAdmin, out bool bUseAdminSettingsSelected)
        {
            bUseAdminSettingsSelected = true;
            return false;
        }
        #endregion

        //***************************************************************************************
        // S U P P O R T  R O U T I N E S -----------------------------------------
        //***************************************************************************************
        protected void SaveSettingsForDebug(XmlDocument xmldoc, bool bAdmin)
        {
            try
            {

                XmlWriterSettings settings = new XmlWriterSettings();
                settings.Indent = true;
                // The file name is appended to TempDir with no separator, so TempDir must end with
                // one. Any error during this debug dump is ignored.
                String sFile = BaseReport.TempDir + "AdminSetting.xml";
                if (!bAdmin)
                    sFile = BaseReport.TempDir + "UserSetting.xml";
                XmlWriter writer = XmlWriter.Create(sFile, settings);
                xmldoc.Save(writer);

                writer.Flush();
                writer.Close();
            }
            catch
            {
            }
        }
        private void rbEnableAdmSettings_CheckedChanged(object sender, EventArgs e)
        {
            // Both radio buttons share a container, so checking the user button unchecks this one
            // and also raises this handler. SetVis therefore gets false for user mode and true for
            // admin mode.
            SetVis(rbEnableAdmSettings.Checked);
        }

        /// <summary>
        /// This hook lets derived forms adjust their controls for admin or user mode. The base does
        /// nothing.
        /// </summary>
        protected virtual void SetVis(bool bAdmSettings)
        {
        }

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// This is the designer layout. The admin radio starts checked, which matches the true
        /// default of m_UseAdminSettings, and the Save and Close buttons set DialogResult to OK and
        /// Cancel so a modal display closes with that result.
        /// </summary>
        private void InitializeComponent()
        {
            this.rbEnableUserSettings = new System.Windows.Forms.RadioButton();
            this.rbEnableAdmSettings = new System.Windows.Forms.RadioButton();
            this.cmdClose = new System.Windows.Forms.Button();
            this.cmdSave = new System.Windows.Forms.Button();
            this.SuspendLayout();
            // 
            // rbEnableUserSettings
            // 
            this.rbEnableUserSettings.AutoSize = true;
            this.rbEnableUserSettings.Location = new System.Drawing.Point(679, 598);
            this.rbEnableUserSettings.Name = "rbEnableUserSettings";
            this.rbEnableUserSettings.Size = new System.Drawing.Size(110, 17);
            this.rbEnableUserSettings.TabIndex = 15;
            this.rbEnableUserSettings.Text = "Use User Settings";
            this.rbEnableUserSettings.UseVisualStyleBackColor = true;
            // 
            // rbEnableAdmSettings
            // 
            this.rbEnableAdmSettings.AutoSize = true;
            this.rbEnableAdmSettings.Checked = true;
            this.rbEnableAdmSettings.Location = new System.Drawing.Point(110, 598);
            this.rbEnableAdmSettings.Name = "rbEnableAdmSettings";
            this.rbEnableAdmSettings.Size = new System.Drawing.Size(148, 17);
            this.rbEnableAdmSettings.TabIndex = 14;
            this.rbEnableAdmSettings.TabStop = true;
            this.rbEnableAdmSettings.Text = "Use Administrator Settings";
            this.rbEnableAdmSettings.UseVisualStyleBackColor = true;
            this.rbEnableAdmSettings.CheckedChanged += new System.EventHandler(this.rbEnableAdmSettings_CheckedChanged);
            // 
            // cmdClose
            // 
            this.cmdClose.DialogResult = System.Windows.Forms.DialogResult.Cancel;
            this.cmdClose.Location = new System.Drawing.Point(506, 624);
            this.cmdClose.Name = "cmdClose";
            this.cmdClose.Size = new System.Drawing.Size(75, 23);
            this.cmdClose.TabIndex = 13;
            this.cmdClose.Text = "Close";
            this.cmdClose.UseVisualStyleBackColor = true;
            // 
            // cmdSave
            // 
            this.cmdSave.DialogResult = System.Windows.Forms.DialogResult.OK;
            this.cmdSave.Location = new System.Drawing.Point(353, 624);
            this.cmdSave.Name = "cmdSave";
            this.cmdSave.Size = new System.Drawing.Size(75, 23);
            this.cmdSave.TabIndex = 12;
            this.cmdSave.Text = "Save";
            this.cmdSave.UseVisualStyleBackColor = true;
            // 
            // SettingsBase
            // 
            this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            // The dialogs built on this form scale by font once, in their own InitializeComponent;
            // scaling here too moved these buttons below the dialogs' lower edge under Mono.
            this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
            this.ClientSize = new System.Drawing.Size(939, 660);
            this.Controls.Add(this.rbEnableUserSettings);
            this.Controls.Add(this.rbEnableAdmSettings);
            this.Controls.Add(this.cmdClose);
            this.Controls.Add(this.cmdSave);
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.Name = "SettingsBase";
            this.ShowInTaskbar = false;
            this.Text = "SettingsBase";
            this.ResumeLayout(false);
            this.PerformLayout();
        }
    }
}
