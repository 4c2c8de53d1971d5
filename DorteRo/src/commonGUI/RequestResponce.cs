/*
 * Shows the request and response data of the current action in two grids, and offers buttons that
 * open configuration files in Notepad. On load, the upper grid first gets the keyed standard pairs
 * from StatisticsManager.currentAction. It then gets raw file lines from the current context
 * holder, chosen by the holder's type. The lower grid gets the rows of every zlr table, with
 * columns built from the first table that has rows. Each button handler builds a path under
 * ConstantsHolder.commandDir and starts Notepad with that path as its argument.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
using System.Diagnostics;
using DorteRo.Constants;
using DorteRo.commonManagement;

namespace DorteRo.commonGUI
{
    public partial class RequestResponce : Form
    {
        public MainForm mainform;
        public RequestResponce()
        {
            // Creates the grids, buttons and event wiring; it must run before Load fills the
            // grids.
            InitializeComponent();
        }

        private void groupBox1_Enter(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// The button's DialogResult is Cancel in the designer, so a caller using ShowDialog gets
        /// Cancel back.
        /// </summary>
        private void buttonClose_Click(object sender, EventArgs e)
        {
            Close();
        }

        /// <summary>
        /// Fills both grids each time the form loads; rows are only added, never cleared, so the
        /// grids start empty only because the form is new.
        /// </summary>
        private void RequestResponce_Load(object sender, EventArgs e)
        {
            // The title is the action name with underscores turned into spaces, so
            // "Get_Stock_Data" shows as "Get Stock Data".
            Text = StatisticsManager.currentAction.actionName.Replace('_', ' ');
            if (StatisticsManager.currentAction.standardRequestResponce != null)
            {
                foreach (KeyValuePair<string, standardRequestResponce> vp in StatisticsManager.currentAction.standardRequestResponce)
                {
                    int index = dataGridViewStandard.Rows.Add();
                    dataGridViewStandard.Rows[index].Cells[0].Value = vp.Key;
                    // A null response leaves the cell empty; longer than 2000 characters keeps the
                    // first 1995 plus "...", so a 3000-character response shows as 1998
                    // characters.
                    if (vp.Value.responce != null)
                        dataGridViewStandard.Rows[index].Cells[1].Value = vp.Value.responce.Length > 2000 ? vp.Value.responce.Substring(0, 1995) + "..." : vp.Value.responce;
                }
            }
            // The as-cast yields null when the holder is some other type, which sends control to
            // the NFM branch instead.
            var sq = CommonFunctions.main.executeManager.GetContextControl().holder as Financials.DatailedStandardized.FinancialsDatailedStandardized;
            if (sq != null)
            {
                // A null path gives an empty array so its loop adds nothing; the four files are
                // appended in the order Q, QEst, A, AEst.
                string[] linesQ = sq.pathQ != null ? File.ReadAllLines(sq.pathQ) : new string[0];
                string[] linesQEst = sq.pathQEst != null ? File.ReadAllLines(sq.pathQEst) : new string[0];
                string[] linesA = sq.pathA != null ? File.ReadAllLines(sq.pathA) : new string[0];
                string[] linesAEst = sq.pathAEst != null ? File.ReadAllLines(sq.pathAEst) : new string[0];
                foreach (var lineQ in linesQ)
                {
                    int indexq = dataGridViewStandard.Rows.Add();
                    // An empty first cell marks these as raw file lines, unlike the keyed standard
                    // pairs above.
                    dataGridViewStandard.Rows[indexq].Cells[0].Value = "";
                    dataGridViewStandard.Rows[indexq].Cells[1].Value = lineQ;
                }
                foreach (var lineQEst in linesQEst)
                {
                    int indexq = dataGridViewStandard.Rows.Add();
                    dataGridViewStandard.Rows[indexq].Cells[0].Value = "";
                    dataGridViewStandard.Rows[indexq].Cells[1].Value = lineQEst;
                }
                foreach (var lineA in linesA)
                {
                    int indexq = dataGridViewStandard.Rows.Add();
                    dataGridViewStandard.Rows[indexq].Cells[0].Value = "";
                    dataGridViewStandard.Rows[indexq].Cells[1].Value = lineA;
                }
                foreach (var lineAEst in linesAEst)
                {
                    int indexq = dataGridViewStandard.Rows.Add();
                    dataGridViewStandard.Rows[indexq].Cells[0].Value = "";
                    dataGridViewStandard.Rows[indexq].Cells[1].Value = lineAEst;
                }
            }
            else
            {
                // Any exception here, including one from reading the file, is swallowed, and the
                // grid keeps only the standard rows.
                try
                {
                    // Reached only when the holder is not the financials type; one file of raw
                    // lines is appended the same way.
                    var nfmsu = CommonFunctions.main.executeManager.GetContextControl().holder as KeyStats.Surprise.NFMSurprise.NFMSurpriseHolderControl;
                    if (nfmsu != null)
                    {
                        string[] linesQ = nfmsu.pathToNFMrawdata != null ? File.ReadAllLines(nfmsu.pathToNFMrawdata) : new string[0];
                        foreach (var lineQ in linesQ)
                        {
                            int indexq = dataGridViewStandard.Rows.Add();
                            dataGridViewStandard.Rows[indexq].Cells[0].Value = "";
                            dataGridViewStandard.Rows[indexq].Cells[1].Value = lineQ;
                        }
                    }
                }
                catch { }
            }
            // Holds the name of the column being added; it is only needed inside the
            // column-building loop.
            string nm = null;
            if (StatisticsManager.currentAction.zlrRequestResponce != null)
            {
                foreach (KeyValuePair<string, zlrRequestResponce> vp in StatisticsManager.currentAction.zlrRequestResponce)
                {

                    if (vp.Value.requestResponce != null)
                    {

                        // A table with no rows adds neither columns nor rows, so columns come from
                        // the first table that has at least one row.
                        for (int i = 0; i < vp.Value.requestResponce.Rows.Count; i++)
                        {
                            // Columns are created once; later tables' rows are placed into these
                            // columns by position, whatever their own column names are.
                            if (dataGridViewZrl.ColumnCount == 0)
                            {
                                for (int j = 0; j < vp.Value.requestResponce.Columns.Count; j++)
                                {
                                    nm = vp.Value.requestResponce.Columns[j].ColumnName;
                                    dataGridViewZrl.Columns.Add(nm, nm);
                                }
                            }
                            // ItemArray gives the row's values in column order, and Rows.Add fills
                            // cells left to right from it.
                            dataGridViewZrl.Rows.Add(vp.Value.requestResponce.Rows[i].ItemArray);
                        }
                    }
                }
            }

        }

        /// <summary>
        /// Opens commandDir\STOCKOVL.CFG in Notepad; a missing file is handled by Notepad, not by
        /// this code.
        /// </summary>
        private void buttonStockFiles_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\STOCKOVL.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Same as the stock handler for AGGOVL.CFG, but without setting the verb.
        /// </summary>
        private void buttonAggCnfFile_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\AGGOVL.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.Start();
        }

        /// <summary>
        /// Opens ADROVL.CFG from the command directory in Notepad.
        /// </summary>
        private void buttonADRCnfFile_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\ADROVL.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens ZRATIOS.CFG, the only file in the Ratios group.
        /// </summary>
        private void buttonZRATIOS_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\ZRATIOS.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens DBDQ.CFG without setting the verb, as the AGG handler does.
        /// </summary>
        private void buttonDBDQ_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\DBDQ.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.Start();
        }

        /// <summary>
        /// Opens DBCMHIST.CFG from the command directory in Notepad.
        /// </summary>
        private void buttonDBCMHIST_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\DBCMHIST.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens DBDA.CFG from the command directory in Notepad.
        /// </summary>
        private void buttonDBDA_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\DBDA.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens DBCM.CFG from the command directory in Notepad.
        /// </summary>
        private void buttonDBCM_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\DBCM.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens DBZHE.CFG from the command directory in Notepad.
        /// </summary>
        private void buttonDBZHE_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\DBZHE.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Wired to the Enter event of the Standard group box in the designer; it does nothing.
        /// </summary>
        private void groupBox1_Enter_1(object sender, EventArgs e)
        {

        }

        /// <summary>
        /// Opens the description file behind the INDICES button, whose name differs from the .CFG
        /// overlay files.
        /// </summary>
        private void buttonIndicies_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\INDEXES_DBS_Description.cfg", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens the economics description file from the command directory in Notepad.
        /// </summary>
        private void buttonEconomics_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\EconOvlList_Description.cfg", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// KeyPreview is on in the designer, so Escape reaches this handler even when a grid or
        /// button has focus.
        /// </summary>
        private void RequestResponce_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode == Keys.Escape)
            {
                this.Close();
            }
        }

        /// <summary>
        /// Opens mf.CFG; the lowercase name matters only on a case-sensitive file system.
        /// </summary>
        private void buttonMFCnfFile_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\mf.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }

        /// <summary>
        /// Opens CCOVL.CFG for the COMPOSITE button.
        /// </summary>
        private void buttonCompositeCFGfile_Click(object sender, EventArgs e)
        {
            var proc = new Process();
            string filename = string.Format("{0}\\CCOVL.CFG", ConstantsHolder.commandDir);
            proc.StartInfo = new ProcessStartInfo("Notepad.exe", filename);
            proc.StartInfo.Verb = "open";
            proc.Start();
        }
    }
}
