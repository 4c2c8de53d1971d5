/*
 * Lets a user view, write, replace or delete the shared comment stored for one ticker on a remote
 * server reached through URL requests. FillForm validates the ticker, fetches the stored text with
 * ReadComments and splits it into date, author and comment fields, leaving them read-only until
 * Edit or Clear unlocks them. SaveComment escapes and URL-encodes the text, and Save sends it as
 * one request parameter. The hasBeenModified flag ties these together: text handlers set it,
 * loading clears it, and Save clears it only on success, which is how SaveComment tells success
 * from failure. Every network call is skipped once the shared counter
 * CommonFunctions.countOfExcNT3 exceeds 1.
 */
using System;
using System.IO;
using System.Net;
using System.Text;
using System.Windows.Forms;
using DorteRo.commonGUI;
using DorteRo.commonManagement;
using DorteRo.Properties;

namespace DorteRo.commonGUI
{
    public partial class SharedComments : Form
    {
        public MainForm mainForm;

        /// <summary>
        /// When true, the Shown handler loads the comment for whatever ticker the caller put into
        /// the public textBoxTicker before showing the form.
        /// </summary>
        public bool needLoadOnShow = true;

        public SharedComments()
        {
            // KeyPreview is set here, so SharedComments_KeyDown sees Escape whichever control has
            // focus.
            InitializeComponent();  // design form elements
        }

        #region Event Handlers

        private void buttonClose_Click(object sender, EventArgs e)
        {
            // Cancel is kept when nothing needs saving or the user answers No to the prompt, so
            // the form then closes.
            DialogResult result = DialogResult.Cancel;
            // The prompt appears only for edits that could be saved at all: both comment and
            // ticker are non-empty.
            if (hasBeenModified && textBoxComments.Text.Length > 0 && textBoxTicker.Text.Length > 0)
            {
                if( MessageBox.Show("Would you like to save yours comments?", "Shared Comments", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                    result = SaveComment(textBoxTicker.Text);
            }
            // Yes (the user chose to correct the input) and Abort (the save failed) leave the form
            // open.
            if (result == DialogResult.Cancel || result == DialogResult.No)
                Close();
        }

        private void buttonSave_Click(object sender, EventArgs e)
        {
            DialogResult result = SaveComment(textBoxTicker.Text);
            // No means the user declined to correct missing or unknown input, so the form closes
            // as it does after a successful save.
            if (result == DialogResult.OK || result == DialogResult.No || result == DialogResult.Cancel)
            {
                Close();
                return;
            }
            // Yes means the user will correct the input, so the flag is cleared; after Abort it
            // stays true so a later close prompts again.
            hasBeenModified = result == DialogResult.Abort;
            textBoxTicker.Focus();
        }

        /// <summary>
        /// Returns OK on success, Abort when the request failed, or the user's Yes/No answer to a
        /// validation message; Yes means keep editing, No means give up.
        /// </summary>
        private DialogResult SaveComment( string ticker)
        {
            string messageStr = null;
            DialogResult messageBoxResult = DialogResult.Cancel;
            // check Ticker and Comments on empty
            if (textBoxComments.Text.Length > 0 && ticker.Length > 0)
            {
                // check Ticker on validity
                if (ValidateTicker(ticker))
                {
                    // The typed text is kept because the text box is overwritten with the encoded
                    // version before sending.
                    string typedComment = textBoxComments.Text;
                    string clearedComment = ClearComment();     // clear comment string befor save
                    textBoxComments.Text = clearedComment;      // show it on the form
                    // Set before Save because Save clears it only after a response arrives; still
                    // true afterwards means the request failed or was skipped by the exception
                    // counter.
                    hasBeenModified = true;
                    Save(ticker);                               // put it on NT3
                    if (!hasBeenModified)
                    {
                        buttonSave.Enabled = false;
                        messageBoxResult = DialogResult.OK;
                    }
                    else
                    {
                        textBoxComments.Text = typedComment;        // the typed text back, so a retry does not encode it twice
                        MessageBox.Show("The comment could not be saved.", "Shared Comments", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                        messageBoxResult = DialogResult.Abort;
                    }
                }
                else // raise message
                {
                    // The answer is returned to the caller, so Yes keeps the form open for
                    // correction and No lets it close.
                    messageStr = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", textBoxTicker.Text);
                    messageBoxResult = MessageBox.Show(messageStr, "Shared Comments", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk);
                }
            }
            else
            {
                messageStr = string.Format("Both Comment and Ticker are required.\r\nWould you like to correct the information?", textBoxTicker.Text);
                messageBoxResult = MessageBox.Show(messageStr, "Shared Comments", MessageBoxButtons.YesNo, MessageBoxIcon.Hand);
            }
            return messageBoxResult;
        }

        /// <summary>
        /// Escapes '|' before URL-encoding because '|' separates the date, author and comment
        /// fields in stored text. Example: "a|b" becomes "aVERTIKALLINEb", which FillForm restores
        /// to "a|b" after splitting.
        /// </summary>
        private string ClearComment()
        {
            // replace every vertical line with VERTIKALLINE
            string escapedComment = textBoxComments.Text.Replace("|", "VERTIKALLINE");
            return CommonFunctions.URLEncode(escapedComment);
        }

        /// <summary>
        /// Valid only when the ticker passes the format check and the company name lookup returns a
        /// non-empty name.
        /// </summary>
        private bool ValidateTicker(string ticker)
        {
            // check format
            bool result = ZBaseWrapper.CommonParts.CommonFunctions.ValidateTicker(ticker);

            if (result) // check weather ticker exists, by trying to get company name
            {
                string compName = CommonFunctions.GetCompanyName(ticker, false);
                // An empty company name is treated as an unknown ticker.
                result = compName == string.Empty ? false : true;
            }

            return result;
        }

        /*
         * Text for comments saves on the NT3 with url-parameters. It is text with customs, such as end-lines - 0xD, 0xA
         * and url-parameters.
         * To avoid trick with url-parameters add into url whole text, as one parameter, not separated into number of parameters.
         */

        private void Save(string ticker)
        {
            // After two recorded server failures, calls return at once; hasBeenModified then stays
            // true and SaveComment reports the save as failed.
            if (CommonFunctions.countOfExcNT3 > 1)
                return;

            WebRequest webRequest = null;
            WebResponse resp = null;
            try
            {
                string dateString = null;
                if (checkBoxAppendDate.Checked)
                {
                    // The same long date format is shown in textBoxDate by the checkbox and Edit
                    // handlers.
                    dateString = DateTime.Now.ToString("dddd, MMMM dd, yyyy");
                }
                else
                {
                    // An empty date leaves ":" as the first stored field, which FillForm reads as
                    // "no date" because its length is not over 3.
                    dateString = string.Empty;
                }
                // ticker date:Name:|Comment:|

                string commentText = string.Format("{0}:|{1}|{2}", dateString, textBoxAuthor.Text.Trim(), textBoxComments.Text);

                // PutComment is filled with user name, password, ticker, the flag "Y" and the full
                // comment text as one parameter. Example: no date, author "JO", comment "x" gives
                // the text ":|JO|x".
                string request = String.Format(SettingsURLs.Default.PutComment, DorteRo.Properties.Settings.Default.UserName, DorteRo.Properties.Settings.Default.Password, ticker, "Y", commentText);
                // The logged copy of the request uses "****" in place of the password.
                string logRequest = String.Format(SettingsURLs.Default.PutComment, DorteRo.Properties.Settings.Default.UserName, "****", ticker, "Y", commentText);
                CommonFunctions.WebLogReport(logRequest, null, "Save Shared Comments");
                webRequest = WebRequest.Create(request);
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // Timeout is in milliseconds: 10 seconds for writes, against 30 for ReadComments.
                webRequest.Timeout = 10000;
                resp = webRequest.GetResponse();
                CommonFunctions.WebLogReport(null, resp, "Save Shared Comments");
                resp.Close();
                // Reached only after a response arrives; clearing the flag is what SaveComment
                // reads as success.
                hasBeenModified = false;
            }
            catch (Exception e)
            {
                // Every failure increments the shared counter; the second failure disables all
                // later reads and writes through the guard above.
                CommonFunctions.countOfExcNT3++;
                if (resp != null)
                    resp.Close();
                CommonFunctions.ExceptionReport(e, "Save Shared Comments. Server NT3");
            }
        }

        /*
         * Delete shared comment.
         * Write to the NT3 dirrectory a string, which represents a text about a message is deleted.
         */
        private void SaveDeletedComment(string ticker)
        {
            if (CommonFunctions.countOfExcNT3 > 1)
                return;

            System.Net.WebRequest webRequest = null;
            WebResponse resp = null;
            try
            {

                string dateString = null;
                // A deletion always carries the date, unlike Save, which adds it only when the
                // checkbox is ticked.
                dateString = DateTime.Now.ToString("dddd, MMMM dd, yyyy");

                // ticker date:Name:|Comment:|

                string commentText = string.Format("{0}:|{1}|{2}", dateString, DorteRo.Properties.Settings.Default.UserName, DorteRo.Constants.ConstantsHolder.erasedBy);

                string request = String.Format(SettingsURLs.Default.PutComment, DorteRo.Properties.Settings.Default.UserName, DorteRo.Properties.Settings.Default.Password, ticker, "Y", commentText);
                // Deletion overwrites the stored comment with the erasedBy marker; ReadComments
                // treats any text containing that marker as no comment.
                string logText = string.Format("{0}:|{1}|{2}", dateString, DorteRo.Properties.Settings.Default.UserName, DorteRo.Constants.ConstantsHolder.erasedBy);
                string logRequest = String.Format(SettingsURLs.Default.PutComment, DorteRo.Properties.Settings.Default.UserName, "****", ticker, "Y", logText);
                CommonFunctions.WebLogReport(logRequest, null, "Save Deleted Shared Comments");
                webRequest = WebRequest.Create(request);
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                webRequest.Timeout = 10000;
                resp = webRequest.GetResponse();
                CommonFunctions.WebLogReport(null, resp, "Save Deleted Shared Comments");
                resp.Close();

                hasBeenModified = false;
                Close();
            }
            catch (Exception e)
            {
                CommonFunctions.countOfExcNT3++;
                if (resp != null)
                    resp.Close();
                CommonFunctions.ExceptionReport(e, "Save Deleted Shared Comments. Server NT3");
            }
        }

        private void textBoxTicker_TextChanged(object sender, EventArgs e)
        {
            // View needs a ticker, and clearing the ticker also clears the company name shown
            // beside it.
            buttonView.Enabled = textBoxTicker.Text.Length > 0;
            if (textBoxTicker.Text.Length == 0)
                textBoxCompany.Text = string.Empty;
        }

        private void textBoxComments_TextChanged(object sender, EventArgs e)
        {
            // Also fires when code assigns text, so loading paths reset the flag afterwards.
            hasBeenModified = true;
            buttonSave.Enabled = textBoxComments.Text.Length > 0 && textBoxTicker.Text.Length > 0;
            // Scroll bars appear only beyond 14 lines; ScrollToCaret keeps the insertion point
            // visible while typing past that.
            if (textBoxComments.Lines.Length > 14)
            {
                if (textBoxComments.ScrollBars == ScrollBars.None)
                {
                    textBoxComments.ScrollBars = ScrollBars.Vertical;
                }
                textBoxComments.ScrollToCaret();
            }
            else
            {
                textBoxComments.ScrollBars = ScrollBars.None;
            }
        }

        private void copyToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (textBoxComments.SelectionLength > 0)
                textBoxComments.Copy();
        }

        private void pasteToolStripMenuItem_Click(object sender, EventArgs e)
        {
            if (Clipboard.GetDataObject().GetDataPresent(DataFormats.Text))
            {
                // Answering No moves the selection start past the selection, so pasting adds text
                // instead of replacing the selected text.
                if (textBoxComments.SelectionLength > 0 && MessageBox.Show("Do you want to paste over current selection?", "Shared Comments", MessageBoxButtons.YesNo) == DialogResult.No)
                {
                    // insert to current position
                    textBoxComments.SelectionStart = textBoxComments.SelectionStart + textBoxComments.SelectionLength;
                }

                textBoxComments.Paste();
            }
   }

        private void selectAllToolStripMenuItem_Click(object sender, EventArgs e)
        {
            textBoxComments.SelectAll();
        }

        private void buttonView_Click(object sender, EventArgs e)
        {
            if (ValidateTicker(textBoxTicker.Text))
            {
                // Any pending edit is offered for saving under saveTicker, the ticker last loaded,
                // not the newly typed one. If PrepareForComment emptied it, SaveComment sees an
                // empty ticker and shows its required-fields prompt.
                if (hasBeenModified && textBoxComments.Text.Trim().Length > 0)
                {
                    if (MessageBox.Show("Would you like to save yours comments?", "Shared Comments", MessageBoxButtons.YesNo, MessageBoxIcon.Asterisk) == DialogResult.Yes)
                        SaveComment(saveTicker);
                }
                FillForm();
            }
            else
            {
                string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", textBoxTicker.Text);
                MessageBox.Show(message, "Shared Comments", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                // An unknown ticker leaves the form blank and editable.
                PrepareForComment();
            }
        }


        private void SharedComments_Shown(object sender, EventArgs e)
        {
            // Loading sets text, which fires the TextChanged handlers that enable Save and set the
            // flag; the lines below undo that, so a freshly loaded form counts as unmodified.
            if (needLoadOnShow)
                FillForm();
            buttonView.Enabled = false;
            buttonSave.Enabled = false;
            hasBeenModified = false;
        }

        /// <summary>
        /// Set by the comment, author and checkbox handlers and cleared after loading or a
        /// successful save.
        /// </summary>
        bool hasBeenModified = false; // to avoid opportunity to save when the form is filled

        private void FillForm()
        {
           // check the correctness of the ticker
            if (ValidateTicker(textBoxTicker.Text))
            {
                // read comments for the ticker
                string comment = ReadComments(textBoxTicker.Text);
                // if is there any comments
                if (comment != null && comment.ToUpper() != "N/A")
                {
                    // fill in check and date if necessary
                    string[] commentParts = comment.Split('|');
                    {
                        // Fewer than three parts means the text lacks the date and author fields
                        // and is shown whole. Example: ":|JO|text" splits into ":", "JO", "text".
                        int countItems = commentParts.Length;
                        if (countItems < 3)
                        {
                            checkBoxAppendDate.Checked = false;
                            textBoxComments.Text = comment.Replace("VERTIKALLINE", "|");
                        }
                        else
                        {
                            // A first part longer than 3 characters is taken to hold a date; a
                            // bare ":" from an undated save does not.
                            checkBoxAppendDate.Checked = commentParts[0].Length > 3;
                            if (checkBoxAppendDate.Checked)
                            {
                                textBoxDate.Text = commentParts[0];
                            }
                            textBoxAuthor.Text = commentParts[1];
                            textBoxComments.Text = commentParts[2].Replace("VERTIKALLINE", "|");
                        }
                    }
                    // disallow edit of comments and author
                    textBoxComments.ReadOnly = true;
                    textBoxAuthor.ReadOnly = true;
                    checkBoxAppendDate.Enabled = false;
                }
                else
                {
                    // No stored comment (null after ReadComments filtering, or "N/A") opens an
                    // empty editable form.
                    PrepareForComment();
                }
                  // The company name is fetched again here, after the same lookup inside
                  // ValidateTicker.
                  textBoxCompany.Text = CommonFunctions.GetCompanyName(textBoxTicker.Text, false);
                // Recorded only after a successful validation, so buttonView_Click saves pending
                // edits against the ticker that was actually loaded.
                saveTicker = textBoxTicker.Text;
            }
            else
            {
                PrepareForComment();
            }
            // Cleared last, after all text assignments that set it through TextChanged.
            hasBeenModified = false;
        }

        private string saveTicker;

        /// <summary>
        /// Returns the raw stored text, null when there is none, "N/A", the erased marker or a
        /// failed request, and an empty string when the failure counter disables network access.
        /// </summary>
        public static string ReadComments(string ticker)
        {
            if (CommonFunctions.countOfExcNT3 > 1)
                return string.Empty;

            WebRequest webRequest = null;
            WebResponse resp = null;
            string returnStr = null;
            try
            {
                string request = String.Format(SettingsURLs.Default.GetComments, DorteRo.Properties.Settings.Default.UserName, ticker);
                CommonFunctions.WebLogReport(request, null, "Read Shared Comments");
                webRequest = WebRequest.Create(request);
                webRequest.UseDefaultCredentials = true;
                webRequest.Proxy.Credentials = CredentialCache.DefaultCredentials;
                // Reads get 30 seconds, three times the write timeout.
                webRequest.Timeout = 30000;
                resp = webRequest.GetResponse();
                CommonFunctions.WebLogReport(null, resp, "Read Shared Comments");
                const int bufSize = 8192;
                StringBuilder sb = new StringBuilder();
                // Only bufSize bytes are read per call, so the extra 100 bytes are never filled.
                byte[] readBuffer = new byte[bufSize + 100];
                Stream respStream = resp.GetResponseStream();
                string chunk = null;
                for (; ; )
                {
                    int len = respStream.Read(readBuffer, 0, bufSize);
                    if (len == 0)
                        break;
                    else
                    {
                        // Each chunk is decoded as ASCII, one byte per character, so no character
                        // can span two chunks.
                        chunk = Encoding.ASCII.GetString(readBuffer, 0, len);
                        sb.Append(chunk);
                    }
                }

                resp.Close();
                returnStr = sb.ToString();

                // the erased marker means that the message was deleted

                if (returnStr != null)
                {
                    // The check is case-insensitive for "N/A" and matches the erased marker
                    // anywhere in the text.
                    if( returnStr.ToUpper() == "N/A" || 
                      returnStr.IndexOf(DorteRo.Constants.ConstantsHolder.erasedBy) != -1 )
                        returnStr = null;
                }
            }
            catch (Exception e)
            {
                CommonFunctions.countOfExcNT3++;
                if (resp != null)
                    resp.Close();
                CommonFunctions.ExceptionReport(e, "Read Shared Comments. Server NT3");
            }

            return returnStr;
        }

        private void buttonEdit_Click(object sender, EventArgs e)
        {
            textBoxComments.ReadOnly = false;
            textBoxAuthor.ReadOnly = false;
            checkBoxAppendDate.Enabled = true;
            if (checkBoxAppendDate.Checked)
                textBoxDate.Text = DateTime.Now.ToString("dddd, MMMM dd, yyyy") +":";
            textBoxComments.Select();

        }

        private void buttonNew_Click(object sender, EventArgs e)
        {
            PrepareForComment();
        }

        /// <summary>
        /// Unlocks and empties the comment and author fields and ticks the date checkbox; the
        /// cleared saveTicker keeps buttonView_Click from saving under the previous ticker.
        /// </summary>
        private void PrepareForComment()
        {
            textBoxComments.ReadOnly = false;
            textBoxAuthor.ReadOnly = false;
            checkBoxAppendDate.Enabled = true;
            // Setting Checked fires checkBoxAppendDate_CheckedChanged when the value changes,
            // which shows today's date and sets hasBeenModified.
            checkBoxAppendDate.Checked = true;
            textBoxComments.Clear();
            textBoxAuthor.Clear();
            textBoxComments.Select();
            saveTicker = string.Empty;
        }

        private void textBoxComments_ReadOnlyChanged(object sender, EventArgs e)
        {
            buttonEdit.Enabled = textBoxComments.ReadOnly;
        }

        private void textBoxAuthor_TextChanged(object sender, EventArgs e)
        {
            hasBeenModified = true;
            buttonSave.Enabled = textBoxComments.Text.Length > 0 && textBoxTicker.Text.Length > 0;
        }

        private void checkBoxAppendDate_CheckedChanged(object sender, EventArgs e)
        {
            // The date box is hidden when unticked, and its text is only a preview; Save builds
            // its own date string.
            textBoxDate.Visible = checkBoxAppendDate.Checked;
            if (checkBoxAppendDate.Checked)
                textBoxDate.Text = DateTime.Now.ToString("dddd, MMMM dd, yyyy") + ":";
            else
                textBoxDate.Clear();
            // The checkbox changes saved content, so it enables Save exactly as a text edit would.
            buttonSave.Enabled = textBoxComments.Text.Length > 0 && textBoxTicker.Text.Length > 0;
            hasBeenModified = true;
        }
        #endregion

        private void buttonDelete_Click(object sender, EventArgs e)
        {
            if (ValidateTicker(textBoxTicker.Text))
            {
                // After a successful write, SaveDeletedComment already closes the form; on failure
                // it only logs, and this Close still runs.
                SaveDeletedComment( textBoxTicker.Text );
                Close();
            }
            else
            {
                string message = string.Format("Stock {0} is not in system, if you believe the ticker is correct\r\nplease contact Dorvera Support (800-555-0100), or if you are\r\n          not sure of the ticker use the \"Ticker Look Up\".", textBoxTicker.Text);
                MessageBox.Show(message, "Shared Comments", MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
        }

        private void SharedComments_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
                Close();
        }

    } // end class
} // end of namespace
