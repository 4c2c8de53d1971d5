/*
 * Builds a lookup table of relative-transform choices, the list of line colors for the chart, a
 * resize handler and disposal. The colors come from an XML file in the user command folder when it
 * exists. Otherwise a fixed list of 16 colors is used. Either way, the light or dark set is picked
 * the same way: a report instance or the "lightDefault" palette selects light. The size handler
 * re-applies a logarithmic scale after each resize and then re-runs the add-line panel's
 * visibility handling.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.IO;
using System.Xml;
using Steema.TeeChart;
using DorteRo.BaseControls;
using DorteRo.Constants;
using DorteRo.commonManagement;

namespace DorteRo.CustomChart
{
    public partial class CustomChartIAFundamentalHistoryHolder : BaseCustomChartHolderControl
    {
        /// <summary>
        /// Adds three columns and eight rows, so the table passed in must not already have these
        /// columns. Otherwise Columns.Add throws on a duplicate name.
        /// </summary>
        private void CompliteAbsPseudoRelativeTable(DataTable dataTransfAbsolute_PseudoRelativeTable)
        {
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("ID", typeof(Int32));
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("Index", typeof(Int32));
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add("Name", typeof(String));
            // ID and Index differ from row 2 on. For example, "Relative 3-Mo Diff" has ID 4 but
            // Index 2, and the two "Excess" rows have IDs 16 and 17. Lookups must use the right
            // column.
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 0, 0, "Relative Performance" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 1, 1, "Relative Ratio" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 4, 2, "Relative 3-Mo Diff" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 2, 3, "Relative 3-Mo % Chg" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 16, 4, "Relative Excess 3-Mo % Change" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 5, 5, "Relative 1-Yr Diff" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 3, 6, "Relative 1-Yr % Chg" });
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add(new Object[] { 17, 7, "Relative Excess 1-Yr % Change" });
        }
        
        private void FillColorsList()
        {
            // Replaces any previous list, so each call starts from an empty palette.
            collorsList = new List<Color>();

            string filePath = ConstantsHolder.userCommandDir + "\\InteractiveChartLinePlotColor.xml";
            if (File.Exists(filePath))
            {
                string stringRepr = File.ReadAllText(filePath);
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml(stringRepr);
                XmlNode rootNode = null;
                XmlNodeList colorNodesList = null;
                // The light palette is used for report instances or when the shared palette is
                // named "lightDefault". Every other case reads the dark palette.
                if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
                {
                    
                    colorNodesList = xmlDoc.SelectNodes("root/lightPallete/color");
                }
                else
                {
                    colorNodesList = xmlDoc.SelectNodes("root/darkPallete/color");
                }

                for (Int32 i = 0; i < colorNodesList.Count; i++)
                {
                    rootNode = colorNodesList[i];
                    // Each node's text must be "r,g,b", such as "255,165,74". Fewer than three
                    // parts throws on indexing, and values outside 0–255 make Color.FromArgb
                    // throw.
                    string[] rgbVals = rootNode.InnerText.Split(",".ToCharArray());
                    Int32 r = Convert.ToInt32(rgbVals[0]);
                    Int32 g = Convert.ToInt32(rgbVals[1]);
                    Int32 b = Convert.ToInt32(rgbVals[2]);
                    collorsList.Add(Color.FromArgb(r, g, b));
                    
                }
                // Returning here skips the built-in list even when the file had no nodes for the
                // chosen palette, which leaves the list empty.
                return;
            }
            // The fallback always holds 16 colors. Only the first, fourth and last depend on light
            // versus dark.
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                collorsList.Add(Color.FromArgb(255, 165, 74));
            }
            else
            {
                collorsList.Add(Color.FromArgb(206, 206, 0));
            }
            collorsList.Add(Color.GreenYellow);
            collorsList.Add(Color.Firebrick);
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                collorsList.Add(Color.DarkViolet);
            }
            else
            {
                collorsList.Add(Color.Thistle);
            }
            collorsList.Add(Color.Fuchsia);
            collorsList.Add(Color.Gold);
            collorsList.Add(Color.Aquamarine);
            collorsList.Add(Color.Red);
            collorsList.Add(Color.Green);
            collorsList.Add(Color.Purple);
            collorsList.Add(Color.LightSteelBlue);
            collorsList.Add(Color.DeepSkyBlue);
            collorsList.Add(Color.Peru);
            collorsList.Add(Color.Lime);
            collorsList.Add(Color.LightSalmon);
            if (whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault")
            {
                collorsList.Add(Color.MediumBlue);
            }
            else
            {
                collorsList.Add(Color.Lavender);
            }
        }
        private void topChart_SizeChanged(object sender, EventArgs e)
        {
            // While the log scale is active, the chart goes to linear and then back to log. This
            // reapplies the logarithmic setting through SetScale after the size change.
            bool isLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            if (isLogScale)
            {
                SetScale(topChart, TypeOfScale.isLinear, true, true, false, false, 1);
                SetScale(topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1);
            }
            
            // Runs on every resize, whatever the scale, so the add-line panel's handling follows
            // the new size.
            panelAddLine_VisibleChanged(sender,e);
        }
        protected override void Dispose(bool disposing)
        {
            // The designer container is disposed only on an explicit dispose, not from the
            // finalizer path. Base cleanup always runs.
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
