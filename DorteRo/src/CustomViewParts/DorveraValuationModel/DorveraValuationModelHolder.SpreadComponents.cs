namespace DorteRo.CustomViewParts.DorveraValuationModel
{
    public partial class DorveraValuationModelHolder : DorteRo.BaseControls.BaseHolderControl
    {
        /// <summary> 
        /// Required method for Designer support - do not modify 
        /// the contents of this method with the code editor.
        /// </summary>
        private void InitializeComponentPart2()
        {
            FarPoint.Win.Spread.NamedStyle namedStyle13 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15", "DataAreaDefault");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType1 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle14 = new FarPoint.Win.Spread.NamedStyle("Excel-0-16");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType2 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle15 = new FarPoint.Win.Spread.NamedStyle("Excel-0-17");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType3 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle16 = new FarPoint.Win.Spread.NamedStyle("Excel-0-18");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType4 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle17 = new FarPoint.Win.Spread.NamedStyle("Excel-0-19");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType5 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle18 = new FarPoint.Win.Spread.NamedStyle("Excel-0-20");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType6 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle20 = new FarPoint.Win.Spread.NamedStyle("Excel-0-21");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType8 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle21 = new FarPoint.Win.Spread.NamedStyle("Excel-0-22");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType9 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle22 = new FarPoint.Win.Spread.NamedStyle("Excel-0-23");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType10 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle23 = new FarPoint.Win.Spread.NamedStyle("Excel-0-24");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType11 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle24 = new FarPoint.Win.Spread.NamedStyle("Excel-0-25");
            FarPoint.Win.Spread.CellType.TextCellType textCellType1 = new FarPoint.Win.Spread.CellType.TextCellType();
            FarPoint.Win.Spread.NamedStyle namedStyle25 = new FarPoint.Win.Spread.NamedStyle("Excel-0-15-Sheet1");
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType12 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder1 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType13 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder2 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType14 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder3 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType15 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder4 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType16 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder5 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType17 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType18 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType19 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType20 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder6 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType21 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder7 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType22 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType23 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder8 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType24 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder9 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType25 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder10 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType26 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            FarPoint.Win.ComplexBorder complexBorder11 = new FarPoint.Win.ComplexBorder(new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.None), new FarPoint.Win.ComplexBorderSide(FarPoint.Win.ComplexBorderSideStyle.Dashed, System.Drawing.Color.FromArgb(((int)(((byte)(89)))), ((int)(((byte)(166)))), ((int)(((byte)(166)))))));
            FarPoint.Win.Spread.CellType.GeneralCellType generalCellType27 = new FarPoint.Win.Spread.CellType.GeneralCellType();
            ((Steema.TeeChart.Styles.Series)line3).Color = System.Drawing.Color.Empty;
            ((Steema.TeeChart.Styles.Series)line3).ColorEach = false;
            ((Steema.TeeChart.Styles.BaseLine)line3).LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(34)))), ((int)(((byte)(51)))), ((int)(((byte)(82)))));
            ((Steema.TeeChart.Styles.BaseLine)line3).LinePen.Width = 2;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks.Symbol).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks.Symbol).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks.Symbol).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)line3).Marks.Symbol).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.Brush.Gradient.Transparency = ((byte)(100));
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.Draw3D = false;
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.HorizSize = 1;
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.Pen.Visible = false;
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Circle;
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.VertSize = 1;
            ((Steema.TeeChart.Styles.CustomPoint)line3).Pointer.Visible = true;
            ((Steema.TeeChart.Styles.Series)line3).Title = "line3";
            ((Steema.TeeChart.Styles.Series)line3).VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            ((Steema.TeeChart.Styles.Series)line3).Visible = false;
            ((Steema.TeeChart.Styles.Series)line3).XValues.DataMember = "X";
            ((Steema.TeeChart.Styles.Series)line3).XValues.DateTime = true;
            ((Steema.TeeChart.Styles.Series)line3).XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            ((Steema.TeeChart.Styles.Series)line3).YValues.DataMember = "Y";
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(192)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.HorizSize = 6;
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(115)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.Pen.Width = 3;
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.DiagCross;
            ((Steema.TeeChart.Styles.CustomPoint)points2).Pointer.VertSize = 6;
            ((Steema.TeeChart.Styles.Series)points2).Title = "Model Price";
            ((Steema.TeeChart.Styles.Series)points2).VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            ((Steema.TeeChart.Styles.Series)points2).Visible = false;
            ((Steema.TeeChart.Styles.Series)points2).XValues.DataMember = "X";
            ((Steema.TeeChart.Styles.Series)points2).XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            ((Steema.TeeChart.Styles.Series)points2).YValues.DataMember = "Y";
            ((Steema.TeeChart.Styles.Series)points1).Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.Series)points1).ColorEach = false;
            points1.LinePen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(115)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.Series)points1).Marks.Arrow.Visible = false;
            ((Steema.TeeChart.Styles.Series)points1).Marks.ArrowLength = 12;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Pen.Visible = false;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks).Shadow.Visible = false;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks.Symbol).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks.Symbol).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks.Symbol).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Styles.Series)points1).Marks.Symbol).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.Brush.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.Brush.Gradient.StartColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.HorizSize = 6;
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(192)))), ((int)(((byte)(0)))));
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.Style = Steema.TeeChart.Styles.PointerStyles.Diamond;
            ((Steema.TeeChart.Styles.CustomPoint)points1).Pointer.VertSize = 6;
            ((Steema.TeeChart.Styles.Series)points1).ShowInLegend = false;
            ((Steema.TeeChart.Styles.Series)points1).Title = "Model F12M EPS";
            ((Steema.TeeChart.Styles.Series)points1).VertAxis = Steema.TeeChart.Styles.VerticalAxis.Both;
            ((Steema.TeeChart.Styles.Series)points1).Visible = false;
            ((Steema.TeeChart.Styles.Series)points1).XValues.DataMember = "X";
            ((Steema.TeeChart.Styles.Series)points1).XValues.DateTime = true;
            ((Steema.TeeChart.Styles.Series)points1).XValues.Order = Steema.TeeChart.Styles.ValueListOrder.Ascending;
            ((Steema.TeeChart.Styles.Series)points1).YValues.DataMember = "Y";
            ((Steema.TeeChart.Tools.Tool)cursorTool1).Active = false;
            cursorTool1.FollowMouse = true;
            cursorTool1.Pen.Color = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            cursorTool1.Change += new Steema.TeeChart.Tools.CursorChangeEventHandler(this.cursorTool1_Change);
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).AutoSize = true;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).ArrowHeadDirection = Steema.TeeChart.Styles.ArrowHeadDirection.Up;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).ArrowHeadSize = 8;
            ((Steema.TeeChart.Styles.SeriesPointer)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).Brush.Color = System.Drawing.Color.Black;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).Distance = 0;
            ((Steema.TeeChart.Styles.SeriesPointer)((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout).Draw3D = false;
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout.XPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout.YPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).Callout.ZPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).ClipText = false;
            ((Steema.TeeChart.Tools.Annotation)pageNumber1).Cursor = System.Windows.Forms.Cursors.Default;
            pageNumber1.Format = "";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Drawing.TextShape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Font.Brush.Color = System.Drawing.Color.Green;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber1).Shape).Transparent = true;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).AutoSize = true;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).ArrowHead = Steema.TeeChart.Styles.ArrowHeadStyles.None;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).ArrowHeadDirection = Steema.TeeChart.Styles.ArrowHeadDirection.Up;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).ArrowHeadSize = 8;
            ((Steema.TeeChart.Styles.SeriesPointer)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).Brush.Color = System.Drawing.Color.Black;
            ((Steema.TeeChart.Styles.Callout)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).Distance = 0;
            ((Steema.TeeChart.Styles.SeriesPointer)((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout).Draw3D = false;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout.XPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout.YPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).Callout.ZPosition = 0;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).ClipText = false;
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).Cursor = System.Windows.Forms.Cursors.Default;
            pageNumber2.Format = "";
            ((Steema.TeeChart.Tools.Annotation)pageNumber2).Position = Steema.TeeChart.Tools.AnnotationPositions.RightTop;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Bevel.ColorOne = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Bevel.ColorTwo = System.Drawing.Color.FromArgb(((int)(((byte)(128)))), ((int)(((byte)(128)))), ((int)(((byte)(128)))));
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Bevel.StringColorOne = "FFFFFFFF";
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Bevel.StringColorTwo = "FF808080";
            ((Steema.TeeChart.Drawing.TextShape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Font.Brush.Color = System.Drawing.Color.Yellow;
            ((Steema.TeeChart.Drawing.Shape)((Steema.TeeChart.Tools.Annotation)pageNumber2).Shape).Transparent = true;
            // 
            // splitterStatistic
            // 
            this.splitterStatistic.BackColor = System.Drawing.Color.LightSlateGray;
            this.splitterStatistic.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.splitterStatistic.Location = new System.Drawing.Point(0, 444);
            this.splitterStatistic.MinSize = 0;
            this.splitterStatistic.Name = "splitterStatistic";
            this.splitterStatistic.Size = new System.Drawing.Size(913, 3);
            this.splitterStatistic.TabIndex = 33;
            this.splitterStatistic.TabStop = false;
            this.splitterStatistic.Visible = false;
            // 
            // seriesStatistics
            // 
            this.seriesStatistics.Dock = System.Windows.Forms.DockStyle.Bottom;
            this.seriesStatistics.Location = new System.Drawing.Point(0, 447);
            this.seriesStatistics.Name = "seriesStatistics";
            this.seriesStatistics.Size = new System.Drawing.Size(913, 58);
            this.seriesStatistics.TabIndex = 32;
            this.seriesStatistics.Visible = false;
            // 
            // frequencyToolStripMenuItem
            // 
            this.frequencyToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.monthlyToolStripMenuItem});
            this.frequencyToolStripMenuItem.Name = "frequencyToolStripMenuItem";
            this.frequencyToolStripMenuItem.Size = new System.Drawing.Size(152, 22);
            this.frequencyToolStripMenuItem.Text = "Frequency";
            this.frequencyToolStripMenuItem.Visible = false;
            // 
            // monthlyToolStripMenuItem
            // 
            this.monthlyToolStripMenuItem.Checked = true;
            this.monthlyToolStripMenuItem.CheckState = System.Windows.Forms.CheckState.Checked;
            this.monthlyToolStripMenuItem.Name = "monthlyToolStripMenuItem";
            this.monthlyToolStripMenuItem.Size = new System.Drawing.Size(119, 22);
            this.monthlyToolStripMenuItem.Text = "Monthly";
            // 
            // BaseHolderControl_Fill_Panel
            // 
            this.BaseHolderControl_Fill_Panel.Controls.Add(this.splitContainer1);
            this.BaseHolderControl_Fill_Panel.Cursor = System.Windows.Forms.Cursors.Default;
            this.BaseHolderControl_Fill_Panel.Dock = System.Windows.Forms.DockStyle.Fill;
            this.BaseHolderControl_Fill_Panel.Location = new System.Drawing.Point(0, 0);
            this.BaseHolderControl_Fill_Panel.Name = "BaseHolderControl_Fill_Panel";
            this.BaseHolderControl_Fill_Panel.Size = new System.Drawing.Size(913, 728);
            this.BaseHolderControl_Fill_Panel.TabIndex = 0;
            // 
            // splitContainer1
            // 
            this.splitContainer1.Dock = System.Windows.Forms.DockStyle.Fill;
            this.splitContainer1.Location = new System.Drawing.Point(0, 0);
            this.splitContainer1.Name = "splitContainer1";
            this.splitContainer1.Orientation = System.Windows.Forms.Orientation.Horizontal;
            // 
            // splitContainer1.Panel1
            // 
            this.splitContainer1.Panel1.Controls.Add(this.topPanel);
            // 
            // splitContainer1.Panel2
            // 
            this.splitContainer1.Panel2.Controls.Add(this.bottomPanelTable);
            this.splitContainer1.Size = new System.Drawing.Size(913, 728);
            this.splitContainer1.SplitterDistance = 505;
            this.splitContainer1.TabIndex = 19;
            this.splitContainer1.SplitterMoved += new System.Windows.Forms.SplitterEventHandler(this.splitContainer1_SplitterMoved);
            this.splitContainer1.Resize += new System.EventHandler(this.splitContainer1_Resize);
            // 
            // bottomPanelTable
            // 
            this.bottomPanelTable.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.bottomPanelTable.Controls.Add(this.fpSpread1);
            this.bottomPanelTable.Dock = System.Windows.Forms.DockStyle.Fill;
            this.bottomPanelTable.Location = new System.Drawing.Point(0, 0);
            this.bottomPanelTable.Name = "bottomPanelTable";
            this.bottomPanelTable.Size = new System.Drawing.Size(913, 219);
            this.bottomPanelTable.TabIndex = 20;
            this.bottomPanelTable.Resize += new System.EventHandler(this.bottomPanel_Resize);
            // 
            // fpSpread1
            // 
            this.fpSpread1.AccessibleDescription = "fpSpread1, Sheet1, Row 0, Column 0, Dorvera Valuation Model";
            this.fpSpread1.AllowCellOverflow = true;
            this.fpSpread1.AllowUserFormulas = true;
            this.fpSpread1.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            this.fpSpread1.BorderCollapse = FarPoint.Win.Spread.BorderCollapse.Collapse;
            this.fpSpread1.BorderStyle = System.Windows.Forms.BorderStyle.None;
            this.fpSpread1.EditModePermanent = true;
            this.fpSpread1.HorizontalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Location = new System.Drawing.Point(0, 3);
            this.fpSpread1.Name = "fpSpread1";
            namedStyle13.CellType = generalCellType1;
            namedStyle13.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle13.Locked = false;
            namedStyle13.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle13.Parent = "DataAreaDefault";
            namedStyle13.Renderer = generalCellType1;
            namedStyle13.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            generalCellType2.FormatString = "#,##0.00;(#,##0.00);-  ";
            generalCellType2.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType2.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType2.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType2.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType2.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType2.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType2.NumberFormat.CurrencySymbol = "$";
            generalCellType2.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType2.NumberFormat.NaNSymbol = "NaN";
            generalCellType2.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType2.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType2.NumberFormat.NegativeSign = "-";
            generalCellType2.NumberFormat.NumberDecimalDigits = 2;
            generalCellType2.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType2.NumberFormat.NumberGroupSeparator = ",";
            generalCellType2.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.NumberNegativePattern = 1;
            generalCellType2.NumberFormat.PercentDecimalDigits = 2;
            generalCellType2.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType2.NumberFormat.PercentGroupSeparator = ",";
            generalCellType2.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType2.NumberFormat.PercentNegativePattern = 0;
            generalCellType2.NumberFormat.PercentPositivePattern = 0;
            generalCellType2.NumberFormat.PercentSymbol = "%";
            generalCellType2.NumberFormat.PerMilleSymbol = "‰";
            generalCellType2.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType2.NumberFormat.PositiveSign = "+";
            namedStyle14.CellType = generalCellType2;
            namedStyle14.Locked = false;
            namedStyle14.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle14.Renderer = generalCellType2;
            namedStyle14.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType3.FormatString = "#,##0;(#,##0);-";
            generalCellType3.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType3.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType3.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType3.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType3.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType3.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType3.NumberFormat.CurrencySymbol = "$";
            generalCellType3.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType3.NumberFormat.NaNSymbol = "NaN";
            generalCellType3.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType3.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType3.NumberFormat.NegativeSign = "-";
            generalCellType3.NumberFormat.NumberDecimalDigits = 2;
            generalCellType3.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType3.NumberFormat.NumberGroupSeparator = ",";
            generalCellType3.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.NumberNegativePattern = 1;
            generalCellType3.NumberFormat.PercentDecimalDigits = 2;
            generalCellType3.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType3.NumberFormat.PercentGroupSeparator = ",";
            generalCellType3.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType3.NumberFormat.PercentNegativePattern = 0;
            generalCellType3.NumberFormat.PercentPositivePattern = 0;
            generalCellType3.NumberFormat.PercentSymbol = "%";
            generalCellType3.NumberFormat.PerMilleSymbol = "‰";
            generalCellType3.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType3.NumberFormat.PositiveSign = "+";
            namedStyle15.CellType = generalCellType3;
            namedStyle15.Locked = false;
            namedStyle15.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle15.Renderer = generalCellType3;
            namedStyle15.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType4.FormatString = "$ #,##0.00;$ (#,##0.00);$ -";
            generalCellType4.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType4.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType4.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType4.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType4.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType4.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType4.NumberFormat.CurrencySymbol = "$";
            generalCellType4.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType4.NumberFormat.NaNSymbol = "NaN";
            generalCellType4.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType4.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType4.NumberFormat.NegativeSign = "-";
            generalCellType4.NumberFormat.NumberDecimalDigits = 2;
            generalCellType4.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType4.NumberFormat.NumberGroupSeparator = ",";
            generalCellType4.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.NumberNegativePattern = 1;
            generalCellType4.NumberFormat.PercentDecimalDigits = 2;
            generalCellType4.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType4.NumberFormat.PercentGroupSeparator = ",";
            generalCellType4.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType4.NumberFormat.PercentNegativePattern = 0;
            generalCellType4.NumberFormat.PercentPositivePattern = 0;
            generalCellType4.NumberFormat.PercentSymbol = "%";
            generalCellType4.NumberFormat.PerMilleSymbol = "‰";
            generalCellType4.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType4.NumberFormat.PositiveSign = "+";
            namedStyle16.CellType = generalCellType4;
            namedStyle16.Locked = false;
            namedStyle16.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle16.Renderer = generalCellType4;
            namedStyle16.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType5.FormatString = "$ #,##0;$ (#,##0);$ -";
            generalCellType5.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType5.NumberFormat.CurrencyDecimalDigits = 2;
            generalCellType5.NumberFormat.CurrencyDecimalSeparator = ".";
            generalCellType5.NumberFormat.CurrencyGroupSeparator = ",";
            generalCellType5.NumberFormat.CurrencyGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.CurrencyNegativePattern = 0;
            generalCellType5.NumberFormat.CurrencyPositivePattern = 0;
            generalCellType5.NumberFormat.CurrencySymbol = "$";
            generalCellType5.NumberFormat.DigitSubstitution = System.Globalization.DigitShapes.None;
            generalCellType5.NumberFormat.NaNSymbol = "NaN";
            generalCellType5.NumberFormat.NativeDigits = new string[] { "0", "1", "2", "3", "4", "5", "6", "7", "8", "9" };
            generalCellType5.NumberFormat.NegativeInfinitySymbol = "-Infinity";
            generalCellType5.NumberFormat.NegativeSign = "-";
            generalCellType5.NumberFormat.NumberDecimalDigits = 2;
            generalCellType5.NumberFormat.NumberDecimalSeparator = ".";
            generalCellType5.NumberFormat.NumberGroupSeparator = ",";
            generalCellType5.NumberFormat.NumberGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.NumberNegativePattern = 1;
            generalCellType5.NumberFormat.PercentDecimalDigits = 2;
            generalCellType5.NumberFormat.PercentDecimalSeparator = ".";
            generalCellType5.NumberFormat.PercentGroupSeparator = ",";
            generalCellType5.NumberFormat.PercentGroupSizes = new int[] { 3 };
            generalCellType5.NumberFormat.PercentNegativePattern = 0;
            generalCellType5.NumberFormat.PercentPositivePattern = 0;
            generalCellType5.NumberFormat.PercentSymbol = "%";
            generalCellType5.NumberFormat.PerMilleSymbol = "‰";
            generalCellType5.NumberFormat.PositiveInfinitySymbol = "Infinity";
            generalCellType5.NumberFormat.PositiveSign = "+";
            namedStyle17.CellType = generalCellType5;
            namedStyle17.Locked = false;
            namedStyle17.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle17.Renderer = generalCellType5;
            namedStyle17.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            generalCellType6.FormatString = "0%";
            generalCellType6.NumberFormat = ((System.Globalization.NumberFormatInfo)(new System.Globalization.CultureInfo("en-US", false).NumberFormat.Clone()));
            generalCellType6.NumberFormat.PercentDecimalDigits = 0;
            namedStyle18.CellType = generalCellType6;
            namedStyle18.Locked = false;
            namedStyle18.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle18.Renderer = generalCellType6;
            namedStyle18.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Bottom;
            namedStyle20.CellType = generalCellType8;
            namedStyle20.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            namedStyle20.Locked = false;
            namedStyle20.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle20.Renderer = generalCellType8;
            namedStyle20.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            namedStyle21.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle21.CellType = generalCellType9;
            namedStyle21.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle21.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle21.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle21.Locked = true;
            namedStyle21.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle21.Renderer = generalCellType9;
            namedStyle21.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle22.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle22.CellType = generalCellType10;
            namedStyle22.Font = new System.Drawing.Font("Arial", 8.25F);
            namedStyle22.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle22.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle22.Locked = false;
            namedStyle22.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle22.Renderer = generalCellType10;
            namedStyle22.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle23.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle23.CellType = generalCellType11;
            namedStyle23.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Underline);
            namedStyle23.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(255)))));
            namedStyle23.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            namedStyle23.Locked = false;
            namedStyle23.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle23.Renderer = generalCellType11;
            namedStyle23.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle24.BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(0)))), ((int)(((byte)(51)))), ((int)(((byte)(102)))));
            namedStyle24.CellType = textCellType1;
            namedStyle24.Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold);
            namedStyle24.ForeColor = System.Drawing.Color.FromArgb(((int)(((byte)(255)))), ((int)(((byte)(255)))), ((int)(((byte)(0)))));
            namedStyle24.HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            namedStyle24.Locked = true;
            namedStyle24.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle24.Renderer = textCellType1;
            namedStyle24.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            namedStyle25.CellType = generalCellType12;
            namedStyle25.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F);
            namedStyle25.Locked = false;
            namedStyle25.NoteIndicatorColor = System.Drawing.Color.Red;
            namedStyle25.Renderer = generalCellType12;
            namedStyle25.VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Center;
            this.fpSpread1.NamedStyles.AddRange(new FarPoint.Win.Spread.NamedStyle[] {
            namedStyle13,
            namedStyle14,
            namedStyle15,
            namedStyle16,
            namedStyle17,
            namedStyle18,
            namedStyle20,
            namedStyle21,
            namedStyle22,
            namedStyle23,
            namedStyle24,
            namedStyle25});
            this.fpSpread1.SelectionBlockOptions = FarPoint.Win.Spread.SelectionBlockOptions.None;
            this.fpSpread1.Sheets.AddRange(new FarPoint.Win.Spread.SheetView[] {
            this.fpSpread1_Sheet1});
            this.fpSpread1.Size = new System.Drawing.Size(913, 211);
            this.fpSpread1.TabIndex = 19;
            this.fpSpread1.TabStrip.ActiveSheetTab.Font = new System.Drawing.Font("Tahoma", 8F, System.Drawing.FontStyle.Bold);
            this.fpSpread1.TabStrip.DefaultSheetTab.Font = new System.Drawing.Font("Tahoma", 8F);
            this.fpSpread1.TabStripPolicy = FarPoint.Win.Spread.TabStripPolicy.Never;
            this.fpSpread1.VerticalScrollBarPolicy = FarPoint.Win.Spread.ScrollBarPolicy.AsNeeded;
            this.fpSpread1.Change += new FarPoint.Win.Spread.ChangeEventHandler(this.fpSpread1_Change);
            this.fpSpread1.LeaveCell += new FarPoint.Win.Spread.LeaveCellEventHandler(this.fpSpread1_LeaveCell);
            this.fpSpread1.CellClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellClick);
            this.fpSpread1.CellDoubleClick += new FarPoint.Win.Spread.CellClickEventHandler(this.fpSpread1_CellDoubleClick);
            this.fpSpread1.ComboCloseUp += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ComboCloseUp);
            this.fpSpread1.ComboSelChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_ComboSelChange);
            this.fpSpread1.EditChange += new FarPoint.Win.Spread.EditorNotifyEventHandler(this.fpSpread1_EditChange);
            this.fpSpread1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.fpSpread1_MouseMove);
            // 
            // fpSpread1_Sheet1
            // 
            this.fpSpread1_Sheet1.Reset();
            this.fpSpread1_Sheet1.SheetName = "Sheet1";
            // Formulas and custom names must be loaded with R1C1 reference style
            this.fpSpread1_Sheet1.ReferenceStyle = FarPoint.Win.Spread.Model.ReferenceStyle.R1C1;
            this.fpSpread1_Sheet1.ColumnCount = 15;
            this.fpSpread1_Sheet1.RowCount = 14;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(230)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Border = complexBorder1;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).CellType = generalCellType13;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ColumnSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(0, 0).Value = "Dorvera Valuation Model";
            this.fpSpread1_Sheet1.Cells.Get(0, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Border = complexBorder2;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).CellType = generalCellType14;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Border = complexBorder3;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).CellType = generalCellType15;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 4).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 4).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Border = complexBorder4;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).CellType = generalCellType16;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 5).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 5).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(230)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Border = complexBorder5;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).CellType = generalCellType17;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).ColumnSpan = 6;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 6).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 6).Value = "Dorvera Consensus Estimates";
            this.fpSpread1_Sheet1.Cells.Get(0, 6).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).CellType = generalCellType18;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 8).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 8).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).CellType = generalCellType19;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 10).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 10).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).CellType = generalCellType20;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 11).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 11).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(213)))), ((int)(((byte)(218)))), ((int)(((byte)(230)))));
            this.fpSpread1_Sheet1.Cells.Get(0, 12).Border = complexBorder6;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).CellType = generalCellType21;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).ColumnSpan = 3;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).Font = new System.Drawing.Font("Arial", 9F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(0, 12).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 12).Value = "Normalized Earnings";
            this.fpSpread1_Sheet1.Cells.Get(0, 12).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).Border = complexBorder7;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).CellType = generalCellType22;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 13).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 13).Value = "Dorvera Estimates";
            this.fpSpread1_Sheet1.Cells.Get(0, 13).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).BackColor = System.Drawing.Color.White;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).CellType = generalCellType23;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).Font = new System.Drawing.Font("Arial", 8.25F);
            this.fpSpread1_Sheet1.Cells.Get(0, 14).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(0, 14).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Border = complexBorder8;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).CellType = generalCellType24;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 0).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Left;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).Locked = true;
            this.fpSpread1_Sheet1.Cells.Get(1, 0).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Border = complexBorder9;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).CellType = generalCellType25;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 1).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Center;
            this.fpSpread1_Sheet1.Cells.Get(1, 1).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Border = complexBorder10;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).CellType = generalCellType26;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 2).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
            this.fpSpread1_Sheet1.Cells.Get(1, 2).Value = "Current  ";
            this.fpSpread1_Sheet1.Cells.Get(1, 2).VerticalAlignment = FarPoint.Win.Spread.CellVerticalAlignment.Top;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).BackColor = System.Drawing.Color.FromArgb(((int)(((byte)(228)))), ((int)(((byte)(228)))), ((int)(((byte)(240)))));
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Border = complexBorder11;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).CellType = generalCellType27;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).Font = new System.Drawing.Font("Arial", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((byte)(0)));
            this.fpSpread1_Sheet1.Cells.Get(1, 3).ForeColor = System.Drawing.Color.Black;
            this.fpSpread1_Sheet1.Cells.Get(1, 3).HorizontalAlignment = FarPoint.Win.Spread.CellHorizontalAlignment.Right;
        }
    }
}
