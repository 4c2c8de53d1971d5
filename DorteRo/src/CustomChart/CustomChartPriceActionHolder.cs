/*
 * Builds the fixed transformation lists for the price-action chart, assigns a line colour to each
 * series checkbox, and keeps a logarithmic axis in step when the chart is resized. Each Complite
 * method fills an empty DataTable with ID, Index and Name columns and a fixed set of rows; Index
 * gives display order while ID is a separate key. FillColorsList rebuilds collorsList, keyed by
 * checkbox name, from a user XML file when one exists and from built-in colours otherwise, picking
 * the light or dark palette the same way in both paths. The resize handler reapplies the
 * logarithmic scale and then forwards the event to panelAddLine_VisibleChanged.
 */
using Steema.TeeChart;
using Steema.TeeChart.Export;
using Steema.TeeChart.Styles;
using System;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Windows.Forms;
using DorteRo.BaseControls;
using DorteRo.Constants;

using System.IO;
using System.Xml;
using DorteRo.commonManagement;
using System.IO.Compression;

namespace DorteRo.CustomChart {
    public partial class CustomChartPriceActionHolder : BaseCustomChartHolderControl {

        /// <summary>
        /// Adds ID, Index and Name columns, so the table passed in must not already have a column
        /// with any of these names, or DataColumnCollection.Add throws. Index runs 0 to 8 in
        /// display order while ID follows its own numbering; for example, "3-Mo Diff" is at Index 2
        /// but has ID 4.
        /// </summary>
        void CompliteAbsTable( DataTable dataTransfAbsoluteTable ) {
            dataTransfAbsoluteTable.Columns.Add( "ID", typeof(int) );
            dataTransfAbsoluteTable.Columns.Add( "Index", typeof(int) );
            dataTransfAbsoluteTable.Columns.Add( "Name", typeof( string ) );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 0, 0, "Performance" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 1, 1, "Raw Value" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 4, 2, "3-Mo Diff" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 2, 3, "3-Mo % Chg" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 16, 4, "Excess 3-Mo % Change" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 5, 5, "1-Yr Diff" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 3, 6, "1-Yr % Chg" } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 17, 7, "Excess 1-Yr % Change" 
            } );
            dataTransfAbsoluteTable.Rows.Add( new object[] { 20, 8, "Total Return Performance" } );
        }

        /// <summary>
        /// Puts the same nine rows, with the same IDs, indexes and names as CompliteAbsTable, into
        /// a separate table.
        /// </summary>
        void CompliteForCompanyAbsTable( DataTable dataTransfForCompanyAbsoluteTable ) {
            dataTransfForCompanyAbsoluteTable.Columns.Add( "ID", typeof(int) );
            dataTransfForCompanyAbsoluteTable.Columns.Add( "Index", typeof(int) );
            dataTransfForCompanyAbsoluteTable.Columns.Add( "Name", typeof( string ) );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 0, 0, "Performance" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 1, 1, "Raw Value" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 4, 2, "3-Mo Diff" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 2, 3, "3-Mo % Chg" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 16, 4, "Excess 3-Mo % Change" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 5, 5, "1-Yr Diff" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 3, 6, "1-Yr % Chg" } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 17, 7, "Excess 1-Yr % Change" 
            } );
            dataTransfForCompanyAbsoluteTable.Rows.Add( new object[] { 20, 8, "Total Return Performance" } );
        }

        /// <summary>
        /// Relative-named counterparts of the absolute list that reuse its IDs 0 to 5, 16 and 17.
        /// There is no row with ID 20, so this table has eight rows, Index 0 to 7.
        /// </summary>
        void CompliteAbsPseudoRelativeTable( DataTable dataTransfAbsolute_PseudoRelativeTable ) {
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add( "ID", typeof(int) );
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add( "Index", typeof(int) );
            dataTransfAbsolute_PseudoRelativeTable.Columns.Add( "Name", typeof( string ) );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 0, 0, "Relative Performance" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 1, 1, "Relative Ratio" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 4, 2, "Relative 3-Mo Diff" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 2, 3, "Relative 3-Mo % Chg" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 16, 4, "Relative Excess 3-Mo % Change" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 5, 5, "Relative 1-Yr Diff" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 3, 6, "Relative 1-Yr % Chg" } );
            dataTransfAbsolute_PseudoRelativeTable.Rows.Add( new object[] { 17, 7, "Relative Excess 1-Yr % Change" } );
        }

        /// <summary>
        /// The display list while a benchmark is chosen (ConvertPresentationToRelative selects its rows by
        /// ID): the relative transformations, IDs 7 to 15 and 19, as in the other custom charts.
        /// </summary>
        void CompliteRelativeTable( DataTable dataTransfRelativeTable ) {
            dataTransfRelativeTable.Columns.Add( "ID", typeof(int) );
            dataTransfRelativeTable.Columns.Add( "Index", typeof(int) );
            dataTransfRelativeTable.Columns.Add( "Name", typeof( string ) );
            // Index order differs from ID order here as well: ID 19 sits at Index 2, between IDs 8
            // and 9.
            dataTransfRelativeTable.Rows.Add( new object[] { 7, 0, "Relative Ratio" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 8, 1, "Relative Difference" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 19, 2, "Relative % Difference" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 9, 3, "Relative Performance" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 10, 4, "Relative 3-Mo % Change" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 11, 5, "Relative 3-Mo Diff" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 12, 6, "Relative Excess 3-Mo % Change" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 14, 7, "Relative 1-Yr Diff" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 13, 8, "Relative 1-Yr % Change" } );
            dataTransfRelativeTable.Rows.Add( new object[] { 15, 9, "Relative Excess 1-Yr % Change" } );
        }

        private void FillColorsList() {
            // A new dictionary is created on every call, so colours from an earlier call are
            // dropped. Keys are checkbox control names.
            collorsList = new Dictionary<string, Color>();
            var path = ConstantsHolder.userCommandDir + "\\InteractiveChartLinePlotColor.xml";
            if ( File.Exists( path ) ) {
                var fileContent = File.ReadAllText( path );
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.LoadXml( fileContent );
                XmlNode node = null;
                XmlNodeList elemList = null;
                // The light palette is chosen when whoI is partOfReport, whatever the current
                // palette name, or when the palette is named lightDefault. Otherwise the dark
                // palette's color elements are read.
                if ( whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                    elemList = xmlDoc.SelectNodes( "root/lightPallete/color" );
                } else {
                    elemList = xmlDoc.SelectNodes( "root/darkPallete/color" );
                }
                // Maps position to checkbox name in the order that panelPriceAction.Controls
                // yields them, skipping any checkbox whose name contains Peer. The n-th color
                // element in the XML is then given to the n-th such checkbox, so the file's order
                // must follow the panel's control order.
                var namestList = new Dictionary<int, string>();
                foreach ( var control in panelPriceAction.Controls ) {
                    if ( control is CheckBox && ( (Control)control ).Name.IndexOf( "Peer" ) == -1 ) {
                        namestList.Add( namestList.Count, ( ( Control )control ).Name );
                    }
                }
               
                for ( var i = 0; i < elemList.Count; i++ ) {
                    node = elemList[i];
                    // Each color element holds comma-separated red, green and blue integers; for
                    // example, "255,165,74" gives Color.FromArgb(255, 165, 74). Convert.ToInt32
                    // throws FormatException on non-numeric text, and FromArgb throws
                    // ArgumentException for a value outside 0 to 255.
                    var arrRes = node.InnerText.Split( ',' );
                    int red = Convert.ToInt32( arrRes[0] );
                    int green = Convert.ToInt32( arrRes[1] );
                    int blue = Convert.ToInt32( arrRes[2] );
                    System.Drawing.Color color =
                        System.Drawing.Color.FromArgb( red, green, blue );
                    collorsList.Add( namestList[i], color );
                }
                // Returning here means the file's colours fully replace the built-in ones below. A
                // checkbox with no matching color element gets no entry.
                return;
            }

            // Built-in colours are used only when the XML file is absent. The main price, ZI and
            // CF compare lines get a darker colour for the light palette and a paler one for the
            // dark palette; every other line has the same colour in both palettes.
            if ( whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                collorsList.Add( checkBoxPriceMain.Name, Color.FromArgb( 255, 165, 74 ) );
            } else {
                collorsList.Add( checkBoxPriceMain.Name, Color.FromArgb( 206, 206, 0 ) );
            }
            
            collorsList.Add( checkBoxGS.Name, Color.GreenYellow );
            collorsList.Add( checkBoxZSI.Name, Color.Firebrick );
            if ( whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                collorsList.Add(checkBoxZI.Name, Color.DarkViolet);
            } else {
                collorsList.Add(checkBoxZI.Name, Color.Thistle);
            }
            collorsList.Add( checkBoxZS.Name, Color.Fuchsia );
            collorsList.Add( checkBoxDividend.Name, Color.Gold );
            collorsList.Add( checkBoxCashFlow.Name, Color.Aquamarine );
            collorsList.Add( checkBoxEarnings.Name, Color.Red );
            collorsList.Add( checkBoxRevenue.Name, Color.Green );
            collorsList.Add( checkBoxPriceCompare.Name, Color.Purple );
            collorsList.Add( checkBoxGSCompare.Name, Color.LightSteelBlue );
            collorsList.Add( checkBoxEarningsCompare.Name, Color.ForestGreen );
            collorsList.Add( checkBoxRevenueCompare.Name, Color.Cyan );
            collorsList.Add( checkBoxZSICompare.Name, Color.DeepSkyBlue );
            collorsList.Add( checkBoxZICompare.Name, Color.Peru );
            collorsList.Add( checkBoxZSCompare.Name, Color.Lime );
            collorsList.Add( checkBoxDividendCompare.Name, Color.LightSalmon );
            if ( whoI == whoIam.partOfReport || CommonFunctions.commonPalete.paletteName == "lightDefault") {
                collorsList.Add(checkBoxCFCompare.Name, Color.MediumBlue);
            } else {
                collorsList.Add(checkBoxCFCompare.Name, Color.Lavender);
            }
            collorsList.Add( checkBoxTotalReturn.Name, Color.LawnGreen);
            collorsList.Add( checkBoxTotalReturnCompare.Name, Color.MediumSeaGreen);
        }

        private void topChart_SizeChanged( object sender, EventArgs e ) {
            // Only a logarithmic axis is touched on resize; a linear axis is left as it is.
            var isLogScale = GetScale() == TypeOfScale.isLogarithmicE;
            if ( isLogScale ) {
                // Switches to linear and then back to logarithmic with the same other arguments,
                // so the logarithmic scale is set again for the chart's new size.
                SetScale( topChart, TypeOfScale.isLinear, true, true, false, false, 1 );
                SetScale( topChart, TypeOfScale.isLogarithmicE, true, true, false, false, 1 );
            }
            // Forwards the same sender and event arguments, so the add-line panel handler runs on
            // every resize, whether or not the scale is logarithmic.
            panelAddLine_VisibleChanged( sender, e );
        }

        /// <summary> 
        /// Clean up any resources being used.
        /// </summary>
        /// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
        protected override void Dispose(bool disposing) {
            // components is disposed only on an explicit Dispose call, where disposing is true,
            // and only when it was created; base.Dispose runs in both cases.
            if (disposing && (components != null)) {
                components.Dispose();
            }
            base.Dispose(disposing);
        }
    }
}
