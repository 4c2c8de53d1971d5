/*
 * Styles the EPS guide sheet's locked header row, column widths and print settings, then lays out
 * its filter, date-navigation and mode controls.
 */
namespace DorteRo.KeyStats.Surprise.SurpriseActivity.EpsActivity
{
	using FarPoint.Win;
	using FarPoint.Win.Spread;
	using FarPoint.Win.Spread.CellType;
	using FarPoint.Win.Spread.Model;
	using System;
	using DorteRo.BaseControls;
	public partial class SurpriseActivity : BaseHolderControl
	{
        private void InitializeComponentPart8() {
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).Font = new System.Drawing.Font("Arial", 12F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).Value = "      ";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(2, 24).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType();
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).Value = "TIME";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).Value = "TICKER";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).Value = "COMPANY";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).Value = "MARKET CAP  ($M)";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 3).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).Value = "PRI";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).Value = "   QE   (mm/yy)";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).Value = "ESTIMATE (#)";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).Value = "ESTIMATE";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 7).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).Value = "ACTUAL";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).Value = "ST DEV";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 9).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).Value = "YR AGO";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).Value = "Y-O-Y (%)";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).Value = "SUE FACTOR";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).Value = "SURPRISE (%)";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).Value = "Q1 EST";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).Value = "Q1 GUIDE";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 15).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).Value = "Q1 SURP%";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 16).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).Value = "ST DEV Q1";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 17).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).Value = "SUE Q1";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 18).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).Value = "F1 EST";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 19).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).Value = "F1 GUIDE";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 20).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).Value = "F1 SURP%";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 21).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).Value = "ST DEV F1";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1STD).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).Value = "SUE F1";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, columnGUI_F1SUE).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).BackColor = System.Drawing.Color.FromArgb(236, 242, 248);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).Border = new FarPoint.Win.LineBorder(System.Drawing.SystemColors.WindowFrame);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).CellType = new FarPoint.Win.Spread.CellType.GeneralCellType() {
        WordWrap=true};
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).Font = new System.Drawing.Font("Arial Narrow", 9F, System.Drawing.FontStyle.Bold);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).ForeColor = System.Drawing.Color.FromArgb(0, 0, 0);
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).Locked = true;
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).Value = "       ";
this.fpSpread_EPS_Guide_Sheet1.Cells.Get(3, 24).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
this.fpSpread_EPS_Guide_Sheet1.ColumnFooter.Columns.Default.Width = 64F;
this.fpSpread_EPS_Guide_Sheet1.ColumnHeader.Visible = false;
this.fpSpread_EPS_Guide_Sheet1.Columns.Default.Width = 64F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(2).Width = 161F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(3).Width = 78F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(4).Width = 50F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(5).Width = 58F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(6).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(7).Width = 100F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(8).Width = 100F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(9).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(10).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(11).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(12).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(13).Width = 70F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(14).Width = 100F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(15).Width = 90F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(16).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(17).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(18).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(19).Width = 100F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(20).Width = 110F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(21).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(columnGUI_F1STD).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(columnGUI_F1SUE).Width = 80F;
this.fpSpread_EPS_Guide_Sheet1.Columns.Get(24).Width = 1F;
this.fpSpread_EPS_Guide_Sheet1.DefaultStyleName = "x-1-15-Sheet1";
this.fpSpread_EPS_Guide_Sheet1.FrozenRowCount = 4;
this.fpSpread_EPS_Guide_Sheet1.GrayAreaBackColor = System.Drawing.Color.White;
this.fpSpread_EPS_Guide_Sheet1.HorizontalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
this.fpSpread_EPS_Guide_Sheet1.MaximumIterations = 100;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Bottom = 72;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Footer = 28;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Header = 28;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Left = 67;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Right = 67;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.Margin.Top = 72;
FarPoint.Win.Spread.NoPrinterPrintInfo noPrinterPrintInfo1 = new FarPoint.Win.Spread.NoPrinterPrintInfo();
noPrinterPrintInfo1.Bounds = new System.Drawing.Rectangle(0, 0, 816, 1056);
noPrinterPrintInfo1.HardMarginX = 0F;
noPrinterPrintInfo1.HardMarginY = 0F;
noPrinterPrintInfo1.SupportColor = true;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.NoPrinterSetting = noPrinterPrintInfo1;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.PageOrder = FarPoint.Win.Spread.PrintPageOrder.DownThenOver;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.ShowBorder = false;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.ShowColor = true;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.ShowColumnHeader = FarPoint.Win.Spread.PrintHeader.Hide;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.ShowGrid = false;
this.fpSpread_EPS_Guide_Sheet1.PrintInfo.ShowRowHeader = FarPoint.Win.Spread.PrintHeader.Hide;
this.fpSpread_EPS_Guide_Sheet1.Protect = false;
this.fpSpread_EPS_Guide_Sheet1.RowHeader.Columns.Default.Resizable = false;
this.fpSpread_EPS_Guide_Sheet1.RowHeader.Visible = false;
this.fpSpread_EPS_Guide_Sheet1.Rows.Get(0).Height = 30F;
this.fpSpread_EPS_Guide_Sheet1.Rows.Get(1).Height = 1F;
this.fpSpread_EPS_Guide_Sheet1.Rows.Get(2).Height = 31F;
this.fpSpread_EPS_Guide_Sheet1.Rows.Get(3).Height = 40F;
this.fpSpread_EPS_Guide_Sheet1.SelectionPolicy = FarPoint.Win.Spread.Model.SelectionPolicy.Single;
this.fpSpread_EPS_Guide_Sheet1.VerticalGridLine = new FarPoint.Win.Spread.GridLine(FarPoint.Win.Spread.GridLineType.Flat, System.Drawing.Color.LightGray, System.Drawing.SystemColors.ControlLightLight, System.Drawing.SystemColors.ControlDark, 0);
this.fpSpread_EPS_Guide_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.A1;


            this.panelManagement.BackColor = System.Drawing.Color.White;
            this.panelManagement.Controls.Add(this.panelTitlePad);
            this.panelManagement.Dock = System.Windows.Forms.DockStyle.Top;
            this.panelManagement.Location = new System.Drawing.Point(0, 0);
            this.panelManagement.Name = "panelManagement";
            this.panelManagement.Size = new System.Drawing.Size(2014, 24);
            this.panelManagement.TabIndex = 21;
            // 
            // panelTitlePad
            // 
            this.panelTitlePad.Controls.Add(this.labelFilter);
            this.panelTitlePad.Controls.Add(this.rbEPS);
            this.panelTitlePad.Controls.Add(this.rbSales);
            this.panelTitlePad.Controls.Add(this.rbConsolidated);
            this.panelTitlePad.Controls.Add(this.rbNFM);
            this.panelTitlePad.Controls.Add(this.panelDateNavigationPad);
            this.panelTitlePad.Controls.Add(this.panelFiltersPad);
            this.panelTitlePad.Dock = System.Windows.Forms.DockStyle.Fill;
            this.panelTitlePad.Location = new System.Drawing.Point(0, 0);
            this.panelTitlePad.Name = "panelTitlePad";
            this.panelTitlePad.Size = new System.Drawing.Size(2014, 24);
            this.panelTitlePad.TabIndex = 10;
            this.panelTitlePad.Paint += new System.Windows.Forms.PaintEventHandler(this.panelTitlePad_Paint);
            this.panelTitlePad.Resize += new System.EventHandler(this.panelTitlePad_Resize);
            // 
            // labelFilter
            // 
            this.labelFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.labelFilter.Location = new System.Drawing.Point(105, 3);
            this.labelFilter.Name = "labelFilter";
            this.labelFilter.Size = new System.Drawing.Size(43, 19);
            this.labelFilter.TabIndex = 67;
            this.labelFilter.Text = "Filter: ";
            this.labelFilter.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
            // 
            // rbEPS
            // 
            this.rbEPS.AutoSize = true;
            this.rbEPS.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbEPS.Location = new System.Drawing.Point(1578, 0);
            this.rbEPS.Name = "rbEPS";
            this.rbEPS.Size = new System.Drawing.Size(56, 24);
            this.rbEPS.TabIndex = 6;
            this.rbEPS.TabStop = true;
            this.rbEPS.Text = "EPS";
            this.rbEPS.UseVisualStyleBackColor = true;
            this.rbEPS.CheckedChanged += new System.EventHandler(this.rbEPS_CheckedChanged);
            // 
            // rbSales
            // 
            this.rbSales.AutoSize = true;
            this.rbSales.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbSales.Location = new System.Drawing.Point(1634, 0);
            this.rbSales.Name = "rbSales";
            this.rbSales.Size = new System.Drawing.Size(64, 24);
            this.rbSales.TabIndex = 5;
            this.rbSales.TabStop = true;
            this.rbSales.Text = "Sales";
            this.rbSales.UseVisualStyleBackColor = true;
            this.rbSales.CheckedChanged += new System.EventHandler(this.rbSales_CheckedChanged);
            // 
            // rbConsolidated
            // 
            this.rbConsolidated.AutoSize = true;
            this.rbConsolidated.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbConsolidated.Location = new System.Drawing.Point(1698, 0);
            this.rbConsolidated.Name = "rbConsolidated";
            this.rbConsolidated.Size = new System.Drawing.Size(111, 24);
            this.rbConsolidated.TabIndex = 7;
            this.rbConsolidated.TabStop = true;
            this.rbConsolidated.Text = "Consolidated";
            this.rbConsolidated.UseVisualStyleBackColor = true;
            this.rbConsolidated.CheckedChanged += new System.EventHandler(this.rbConsolidated_CheckedChanged);
            // 
            // rbNFM
            // 
            this.rbNFM.AutoSize = true;
            this.rbNFM.Dock = System.Windows.Forms.DockStyle.Right;
            this.rbNFM.Location = new System.Drawing.Point(1809, 0);
            this.rbNFM.Name = "rbNFM";
            this.rbNFM.Size = new System.Drawing.Size(205, 24);
            this.rbNFM.TabIndex = 69;
            this.rbNFM.TabStop = true;
            this.rbNFM.Text = "Non-Financial Metrics          ";
            this.rbNFM.UseVisualStyleBackColor = true;
            this.rbNFM.CheckedChanged += new System.EventHandler(this.rbNFM_CheckedChanged);
            // 
            // panelDateNavigationPad
            // 
            this.panelDateNavigationPad.Controls.Add(this.checkBoxStreetConsencus);
            this.panelDateNavigationPad.Controls.Add(this.panelEPSSwitch);
            this.panelDateNavigationPad.Controls.Add(this.labelDisplayDate);
            this.panelDateNavigationPad.Controls.Add(this.buttonNextDate);
            this.panelDateNavigationPad.Controls.Add(this.buttonPrevDate);
            this.panelDateNavigationPad.Controls.Add(this.dateTimePickerSurprise);
            this.panelDateNavigationPad.Location = new System.Drawing.Point(401, 0);
            this.panelDateNavigationPad.Name = "panelDateNavigationPad";
            this.panelDateNavigationPad.Size = new System.Drawing.Size(201, columnGUI_F1STD);
            this.panelDateNavigationPad.TabIndex = 4;
            this.panelDateNavigationPad.Paint += new System.Windows.Forms.PaintEventHandler(this.panelDateNavigationPad_Paint);
            // 
            // checkBoxStreetConsencus
            // 
            this.checkBoxStreetConsencus.AutoSize = true;
            this.checkBoxStreetConsencus.Location = new System.Drawing.Point(207, 4);
            this.checkBoxStreetConsencus.Name = "checkBoxStreetConsencus";
            this.checkBoxStreetConsencus.Size = new System.Drawing.Size(165, 21);
            this.checkBoxStreetConsencus.TabIndex = 60;
            this.checkBoxStreetConsencus.Text = "Consensus Estimates";
            this.toolTip1.SetToolTip(this.checkBoxStreetConsencus, "Exclude expensing of stock options in consensus estimates");
            this.checkBoxStreetConsencus.UseVisualStyleBackColor = true;
            this.checkBoxStreetConsencus.Visible = false;
            this.checkBoxStreetConsencus.CheckedChanged += new System.EventHandler(this.checkBoxStreetConsencus_CheckedChanged);
            // 
            // panelEPSSwitch
            // 
            this.panelEPSSwitch.Controls.Add(this.rbSurpriseStreet);
            this.panelEPSSwitch.Controls.Add(this.rbSurpriseBNRI);
            this.panelEPSSwitch.Location = new System.Drawing.Point(203, 0);
            this.panelEPSSwitch.Name = "panelEPSSwitch";
            this.panelEPSSwitch.Size = new System.Drawing.Size(130, columnGUI_F1STD);
            this.panelEPSSwitch.TabIndex = 5;
            // 
            // rbSurpriseStreet
            // 
            this.rbSurpriseStreet.AutoSize = true;
            this.rbSurpriseStreet.Location = new System.Drawing.Point(69, 2);
            this.rbSurpriseStreet.Name = "rbSurpriseStreet";
            this.rbSurpriseStreet.Size = new System.Drawing.Size(67, 21);
            this.rbSurpriseStreet.TabIndex = 1;
            this.rbSurpriseStreet.Text = "Street";
            this.rbSurpriseStreet.UseVisualStyleBackColor = true;
            this.rbSurpriseStreet.CheckedChanged += new System.EventHandler(this.rbSurpriseStreet_CheckedChanged);
            // 
            // rbSurpriseBNRI
            // 
            this.rbSurpriseBNRI.AutoSize = true;
            this.rbSurpriseBNRI.Checked = true;
            this.rbSurpriseBNRI.Location = new System.Drawing.Point(5, 3);
            this.rbSurpriseBNRI.Name = "rbSurpriseBNRI";
            this.rbSurpriseBNRI.Size = new System.Drawing.Size(61, 21);
            this.rbSurpriseBNRI.TabIndex = 0;
            this.rbSurpriseBNRI.TabStop = true;
            this.rbSurpriseBNRI.Text = "BNRI";
            this.rbSurpriseBNRI.UseVisualStyleBackColor = true;
            this.rbSurpriseBNRI.CheckedChanged += new System.EventHandler(this.rbSurpriseBNRI_CheckedChanged);
            // 
            // labelDisplayDate
            // 
            this.labelDisplayDate.BackColor = System.Drawing.Color.White;
            this.labelDisplayDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.labelDisplayDate.Location = new System.Drawing.Point(32, 5);
            this.labelDisplayDate.Name = "labelDisplayDate";
            this.labelDisplayDate.Size = new System.Drawing.Size(101, 14);
            this.labelDisplayDate.TabIndex = 4;
            // 
            // buttonNextDate
            // 
            this.buttonNextDate.Enabled = false;
            this.buttonNextDate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.buttonNextDate.FlatAppearance.BorderSize = 0;
            this.buttonNextDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.buttonNextDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonNextDate.ImageIndex = 0;
            this.buttonNextDate.ImageList = this.imageList1;
            this.buttonNextDate.Location = new System.Drawing.Point(168, -2);
            this.buttonNextDate.Name = "buttonNextDate";
            this.buttonNextDate.Size = new System.Drawing.Size(25, 25);
            this.buttonNextDate.TabIndex = 3;
            this.buttonNextDate.UseVisualStyleBackColor = true;
            this.buttonNextDate.Click += new System.EventHandler(this.buttonNextDate_Click);
            // 
            // imageList1
            // 
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(SurpriseActivity));
            this.imageList1.ImageStream = ((System.Windows.Forms.ImageListStreamer)(resources.GetObject("imageList1.ImageStream")));
            this.imageList1.TransparentColor = System.Drawing.Color.Transparent;
            this.imageList1.Images.SetKeyName(0, "NewRunRep.png");
            this.imageList1.Images.SetKeyName(1, "NewRunRepDisabled.png");
            this.imageList1.Images.SetKeyName(2, "NewRunRepDisabledBack.png");
            this.imageList1.Images.SetKeyName(3, "NewRunReportBack.png");
            // 
            // buttonPrevDate
            // 
            this.buttonPrevDate.FlatAppearance.BorderColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.buttonPrevDate.FlatAppearance.BorderSize = 0;
            this.buttonPrevDate.FlatAppearance.CheckedBackColor = System.Drawing.Color.FromArgb(235, 235, 241);
            this.buttonPrevDate.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.buttonPrevDate.ImageIndex = 3;
            this.buttonPrevDate.ImageList = this.imageList1;
            this.buttonPrevDate.Location = new System.Drawing.Point(2, -2);
            this.buttonPrevDate.Name = "buttonPrevDate";
            this.buttonPrevDate.RightToLeft = System.Windows.Forms.RightToLeft.Yes;
            this.buttonPrevDate.Size = new System.Drawing.Size(25, 25);
            this.buttonPrevDate.TabIndex = 2;
            this.buttonPrevDate.UseVisualStyleBackColor = true;
            this.buttonPrevDate.Click += new System.EventHandler(this.buttonPrevDate_Click);
            // 
            // dateTimePickerSurprise
            // 
            this.dateTimePickerSurprise.CustomFormat = "ddd, MMM dd, yyyy";
            this.dateTimePickerSurprise.Format = System.Windows.Forms.DateTimePickerFormat.Custom;
            this.dateTimePickerSurprise.Location = new System.Drawing.Point(30, 2);
            this.dateTimePickerSurprise.Name = "dateTimePickerSurprise";
            this.dateTimePickerSurprise.Size = new System.Drawing.Size(137, columnGUI_F1STD);
            this.dateTimePickerSurprise.TabIndex = 1;
            this.dateTimePickerSurprise.Value = new System.DateTime(2013, 7, 2, 0, 0, 0, 0);
            this.dateTimePickerSurprise.CloseUp += new System.EventHandler(this.dateTimePickerSurprise_CloseUp);
            this.dateTimePickerSurprise.ValueChanged += new System.EventHandler(this.dateTimePickerSurprise_ValueChanged);
            this.dateTimePickerSurprise.DropDown += new System.EventHandler(this.dateTimePickerSurprise_DropDown);
            this.dateTimePickerSurprise.GotFocus += new System.EventHandler(this.dateTimePickerSurprise_GotFocus);
            // 
            // panelFiltersPad
            // 
            this.panelFiltersPad.BorderStyle = System.Windows.Forms.BorderStyle.FixedSingle;
            this.panelFiltersPad.Controls.Add(this.comboBoxAggFilter);
            this.panelFiltersPad.Location = new System.Drawing.Point(151, 0);
            this.panelFiltersPad.Name = "panelFiltersPad";
            this.panelFiltersPad.Size = new System.Drawing.Size(247, 24);
            this.panelFiltersPad.TabIndex = 68;
            // 
            // comboBoxAggFilter
            // 
            this.comboBoxAggFilter.BackColor = System.Drawing.Color.White;
            this.comboBoxAggFilter.DataSource = this.dataSet;
            this.comboBoxAggFilter.DisplayMember = "TableFilters.NameOfFilter";
            this.comboBoxAggFilter.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
            this.comboBoxAggFilter.FlatStyle = System.Windows.Forms.FlatStyle.Flat;
            this.comboBoxAggFilter.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.comboBoxAggFilter.ItemHeight = 17;
            this.comboBoxAggFilter.Location = new System.Drawing.Point(0, 1);
            this.comboBoxAggFilter.MaxDropDownItems = 30;
            this.comboBoxAggFilter.Name = "comboBoxAggFilter";
            this.comboBoxAggFilter.Size = new System.Drawing.Size(247, 25);
            this.comboBoxAggFilter.TabIndex = 66;
            this.comboBoxAggFilter.ValueMember = "TableFilters.Code";
            this.comboBoxAggFilter.DrawItem += new System.Windows.Forms.DrawItemEventHandler(this.comboBoxAggFilter_DrawItem);
            this.comboBoxAggFilter.DropDown += new System.EventHandler(this.comboBoxAggFilter_DropDown);
            this.comboBoxAggFilter.SelectedIndexChanged += new System.EventHandler(this.comboBoxAggFilter_SelectedIndexChanged);
            // 
            // dataSet
            // 
            this.dataSet.DataSetName = "NewDataSet";
            this.dataSet.Tables.AddRange(new System.Data.DataTable[] {
            this.dataSort,
            this.TableFilters,
            this.TableFiltersEx});
            // 
            // dataSort
            // 
            this.dataSort.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumn1,
            this.dataColumn2,
            this.dataColumn3});
            this.dataSort.TableName = "TableSort";
            // 
            // dataColumn1
            // 
            this.dataColumn1.ColumnName = "SortDouble";
            this.dataColumn1.DataType = typeof(double);
            // 
            // dataColumn2
            // 
            this.dataColumn2.ColumnName = "SortString";
            // 
            // dataColumn3
            // 
            this.dataColumn3.ColumnName = "Value";
            // 
            // TableFilters
            // 
            this.TableFilters.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNameOfFilter,
            this.dataColumnFileOfMembers,
            this.dataColumnCode});
            this.TableFilters.TableName = "TableFilters";
            // 
            // dataColumnNameOfFilter
            // 
            this.dataColumnNameOfFilter.ColumnName = "NameOfFilter";
            // 
            // dataColumnFileOfMembers
            // 
            this.dataColumnFileOfMembers.ColumnName = "FileOfMembers";
            // 
            // dataColumnCode
            // 
            this.dataColumnCode.ColumnName = "Code";
            // 
            // TableFiltersEx
            // 
            this.TableFiltersEx.Columns.AddRange(new System.Data.DataColumn[] {
            this.dataColumnNameOfFilterEx,
            this.dataColumnFileOfMembersEx,
            this.dataColumnCodeEx});
            this.TableFiltersEx.TableName = "TableFiltersEx";
            // 
            // dataColumnNameOfFilterEx
            // 
            this.dataColumnNameOfFilterEx.ColumnName = "NameOfFilter";
            // 
            // dataColumnFileOfMembersEx
            // 
            this.dataColumnFileOfMembersEx.ColumnName = "FileOfMembers";
            // 
            // dataColumnCodeEx
            // 
            this.dataColumnCodeEx.ColumnName = "Code";
            // 
            // fpSpread_Consolidated
            // 
            this.fpSpread_Consolidated.AccessibleDescription = "fpSpread_Consolidated, Sheet1, Row 0, Column 0, Consolidated Surprise Activity";
            this.fpSpread_Consolidated.AllowCellOverflow = true;
            this.fpSpread_Consolidated.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
            | System.Windows.Forms.AnchorStyles.Left) 
            | System.Windows.Forms.AnchorStyles.Right)));
            this.fpSpread_Consolidated.BackColor = System.Drawing.Color.White;
            this.fpSpread_Consolidated.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpread_Consolidated.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread_Consolidated.ButtonDrawMode = FarPoint.Win.Spread.ButtonDrawModes.CurrentCell;
        }
    }
}
