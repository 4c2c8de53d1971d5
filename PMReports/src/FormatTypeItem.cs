/*
 * Wraps a FarPoint Spread edit cell type as a named cell format and keeps a static catalog of 21
 * preset formats, built once when the type is first used. The string from ToString is the format's
 * identity: Equals, GetHashCode, FindFormat lookup and the XML "Format" attribute all rely on it.
 * WriteXmlReport writes that name plus the red-negative, wrap, portfolio and benchmark flags.
 * CreateFromXmlReport reads the name back, finds the preset and copies it so the shared catalog
 * entry is never changed. It then reapplies the flags. Red-negative applies only to number,
 * currency and percent types, and word wrap only to text types.
 */
namespace PMReports
{
    using System;
    using System.Collections;
    using System.Windows.Forms;
    using System.Xml;

    using FarPoint.Win.Spread.CellType;
    [Serializable]
    public class FormatTypeItem : System.IDisposable
    {
		
        /// <summary>
        /// The wrapped Spread cell type. It may be null, and every Is* test then returns false.
        /// </summary>
        private EditBaseCellType celltype;
        /// <summary>
        /// Written as RelativeToBench only when true. The reader defaults it to false when the
        /// attribute is absent.
        /// </summary>
        public bool Relative;
        /// <summary>
        /// Filled by GetFormatsArray during static initialization. FindFormat returns these shared
        /// instances directly, so callers copy one before changing it.
        /// </summary>
        public static ArrayList FormatsArray = GetFormatsArray();
        /// <summary>
        /// Whether this attribute is written depends on the bCompanyName flag given to
        /// WriteXmlReport and CreateFromXmlReport.
        /// </summary>
        public bool FromPortfolio = true;

        public FormatTypeItem(EditBaseCellType tp)
        {
            celltype=tp;
        }
        /// <summary>
        /// Copies the flags and makes a new cell type of the same concrete kind. Edits to the copy
        /// therefore never reach the source item, such as a catalog entry. A null source leaves the
        /// defaults: FromPortfolio true, Relative false, no cell type.
        /// </summary>
        public FormatTypeItem(FormatTypeItem fti)
        {
            if(fti!=null)
            {
                FromPortfolio = fti.FromPortfolio;
                Relative = fti.Relative;
                // A source with no cell type yields a copy with none, so CellType will report a
                // new GeneralCellType.
                if(fti.celltype==null)
                    return;
                if(fti.celltype is NumberCellType)
                    this.celltype=new NumberCellType((NumberCellType)fti.celltype);
                else
                if(fti.celltype is CurrencyCellType)
                    this.celltype=new CurrencyCellType((CurrencyCellType)fti.celltype);
                else
                if(fti.celltype is PercentCellType)
                    this.celltype=new PercentCellType((PercentCellType)fti.celltype);
                else
                if(fti.celltype is TextCellType)
                    this.celltype=new TextCellType((TextCellType)fti.celltype);
                else
                if(fti.celltype is DateTimeCellType)
                    this.celltype=new DateTimeCellType((DateTimeCellType)fti.celltype);
                else
                if(fti.celltype is RegularExpressionCellType)
                {
                    // Builds a new regular-expression type using the same pattern the catalog
                    // entry is given, rather than copying the source's pattern.
                    this.celltype=new RegularExpressionCellType();
                    ((RegularExpressionCellType)this.celltype).RegularExpression = "[0-9]{3}-[0-9]{3}-[0-9]{4}";
                }
                else
                celltype=new EditBaseCellType(fti.celltype);
            }
        }
		/// <summary>
		/// Runs only if Dispose was not called. Dispose(false) releases nothing, because the cell
		/// type may already have been finalized.
		/// </summary>
		~FormatTypeItem()
		{
			Dispose(false);
		}
		/// <summary>
		/// True only for a text format with wrapping on. Setting it on a non-text format is
		/// ignored.
		/// </summary>
		public bool WWrap
		{
			get
			{
				return IsText() && ((TextCellType)celltype).WordWrap;
			}
			set
			{
				if(IsText())
					((TextCellType)celltype).WordWrap=value;
			}
		}
		/// <summary>
		/// Reads and writes NegativeRed on whichever of the three numeric kinds is wrapped. Other
		/// kinds read as false and ignore writes.
		/// </summary>
		public bool RRedNegative
		{
			get
			{
				if(IsNumeric())
					return ((NumberCellType)celltype).NegativeRed;
				else
				if(IsCurrency())
					return ((CurrencyCellType)celltype).NegativeRed;
				else
				if(IsPercent())
					return ((PercentCellType)celltype).NegativeRed;
				return false;
			}
			set
			{
				if(!RedNegativeMakesSence)
					return;
				if(IsNumeric())
					((NumberCellType)celltype).NegativeRed=value;
				else
				if(IsCurrency())
					((CurrencyCellType)celltype).NegativeRed=value;
				else
				if(IsPercent())
					((PercentCellType)celltype).NegativeRed=value;
			}
		}
		/// <summary>
		/// True for number, currency and percent cell types. It decides whether RedNegative is
		/// written, and whether the reader looks for RedNegative or for Wrap.
		/// </summary>
		public bool RedNegativeMakesSence
		{
			get
			{
				if(IsNumeric() || IsCurrency() || IsPercent())
					return true;
				return false;
			}
		}
		/// <summary>
		/// When no cell type is set, a new GeneralCellType is returned on each call and is not
		/// stored.
		/// </summary>
		public EditBaseCellType CellType
		{
			get
			{
				if(celltype==null)
					return new GeneralCellType();
				else
					return celltype;
			}
		}
        /// <summary>
        /// Compares each catalog entry's ToString with the given name. All 21 names are distinct,
        /// for example "#0.00" versus "#,##0.00", so at most one entry matches.
        /// </summary>
        public static FormatTypeItem FindFormat(string sFormat)
        {
            if(FormatsArray==null)
                return null;
            foreach(Object o in FormatsArray)
                if(o.ToString()==sFormat)
                    return (FormatTypeItem)o;
            // An unknown name falls back to the plain "Text" entry. That entry is in the catalog,
            // so this recursion ends after one step. An unknown format therefore comes back as
            // Text, not null.
            return FindFormat("Text");
        }
        /// <summary>
        /// Order in the list is the display and search order: plain numbers with 0 to 4 decimals,
        /// the same with thousands separators, currency with 0 to 2, percent with 0 to 2, three
        /// text casings, short date and the regular-expression pattern.
        /// </summary>
        private static ArrayList GetFormatsArray()
        {
            ArrayList array=new ArrayList();
			NumberCellType nt00=new NumberCellType();
			nt00.DecimalPlaces=0;
            NumberCellType nt0=new NumberCellType();
            nt0.DecimalPlaces=1;
            NumberCellType nt=new NumberCellType();
            nt.DecimalPlaces=2;
            NumberCellType nt1=new NumberCellType();
            nt1.DecimalPlaces=3;
            NumberCellType nt2=new NumberCellType();
            nt2.DecimalPlaces=4;
            nt00.ShowSeparator =
            nt0.ShowSeparator =
            nt.ShowSeparator =
            nt1.ShowSeparator =
            nt2.ShowSeparator =false;

            NumberCellType ntn00=new NumberCellType();
            ntn00.DecimalPlaces=0;
            NumberCellType ntn0=new NumberCellType();
            ntn0.DecimalPlaces=1;
            NumberCellType ntn=new NumberCellType();
            ntn.DecimalPlaces=2;
            NumberCellType ntn1=new NumberCellType();
            ntn1.DecimalPlaces=3;
            NumberCellType ntn2=new NumberCellType();
            ntn2.DecimalPlaces=4;
            // The second group differs from the first only by the "," separator being shown, which
            // changes the name from "#0.00" to "#,##0.00".
            ntn2.Separator=ntn1.Separator=ntn.Separator=ntn0.Separator=ntn00.Separator=",";
            ntn2.ShowSeparator =
            ntn1.ShowSeparator =
            ntn.ShowSeparator =
            ntn0.ShowSeparator =
            ntn00.ShowSeparator =true;

            // All three currency formats share the same upper limit, separator, and "$" symbol.
            // Their names depend only on DecimalPlaces.
            CurrencyCellType c00=new CurrencyCellType();
            c00.DecimalPlaces=0;
			c00.MaximumValue	= 999999999999999;
            CurrencyCellType c0=new CurrencyCellType();
            c0.DecimalPlaces=1;
			c0.MaximumValue	= 999999999999999;
            CurrencyCellType c=new CurrencyCellType();
            c.DecimalPlaces=2;
			c.MaximumValue	= 999999999999999;

            c.Separator=c0.Separator=c00.Separator=",";
            c.ShowSeparator=c0.ShowSeparator=c00.ShowSeparator=true;
            c.CurrencySymbol=c0.CurrencySymbol=c00.CurrencySymbol="$";
            c.ShowCurrencySymbol=c0.ShowCurrencySymbol=c00.ShowCurrencySymbol=true;

            PercentCellType p00=new PercentCellType();
            p00.DecimalPlaces=0;
            PercentCellType p0=new PercentCellType();
            p0.DecimalPlaces=1;
            p0.FixedPoint=true;
            PercentCellType p=new PercentCellType();
            p.DecimalPlaces=2;
            p.FixedPoint=true;
            p.PercentSign=p0.PercentSign=p00.PercentSign="%";
            TextCellType t=new TextCellType();
            TextCellType tl=new TextCellType();
            TextCellType tu=new TextCellType();
            // The casing set here decides the name: Normal gives "Text", Upper gives "Text
            // (Upper)" and Lower gives "Text (Lower)".
            t.CharacterCasing=CharacterCasing.Normal;
            tl.CharacterCasing=CharacterCasing.Upper;
            tu.CharacterCasing=CharacterCasing.Lower;
            t.WordWrap=true;
            tl.WordWrap=true;
            tu.WordWrap=true;
            DateTimeCellType dt=new DateTimeCellType();
            dt.DateTimeFormat=DateTimeFormat.ShortDate;
			RegularExpressionCellType re=new RegularExpressionCellType();
			re.RegularExpression = "[0-9]{3}-[0-9]{3}-[0-9]{4}";

			array.Add(new FormatTypeItem(nt00));
            array.Add(new FormatTypeItem(nt0));
            array.Add(new FormatTypeItem(nt));
            array.Add(new FormatTypeItem(nt1));
            array.Add(new FormatTypeItem(nt2));
            array.Add(new FormatTypeItem(ntn00));
            array.Add(new FormatTypeItem(ntn0));
            array.Add(new FormatTypeItem(ntn));
            array.Add(new FormatTypeItem(ntn1));
            array.Add(new FormatTypeItem(ntn2));
            array.Add(new FormatTypeItem(c00));
            array.Add(new FormatTypeItem(c0));
            array.Add(new FormatTypeItem(c));
            array.Add(new FormatTypeItem(p00));
            array.Add(new FormatTypeItem(p0));
            array.Add(new FormatTypeItem(p));
            array.Add(new FormatTypeItem(t));
            array.Add(new FormatTypeItem(tl));
            array.Add(new FormatTypeItem(tu));
            array.Add(new FormatTypeItem(dt));
			array.Add(new FormatTypeItem(re));
            return array;
        }
        /// <summary>
        /// Does nothing without a cell type. Otherwise each setter ignores the part that does not
        /// apply, so a currency format keeps only the red flag.
        /// </summary>
        public void SetRedWrap(bool bRed,bool bWrap)
        {
            if(celltype==null)
                return;	
            WWrap=bWrap;
            RRedNegative=bRed;
        }
        public bool IsText()
        {
            return celltype is TextCellType;
        }
        public bool IsRegularExpr()
        {
            return celltype is RegularExpressionCellType;
        }
        public bool IsNumeric()
        {
            return celltype is NumberCellType;
        }
        public bool IsCurrency()
        {
            return celltype is CurrencyCellType;
        }
        public bool IsPercent()
        {
            return celltype is PercentCellType;
        }
        public bool IsDate()
        {
            return celltype is DateTimeCellType;
        }
        /// <summary>
        /// Two items are equal when they have the same runtime type and the same format name.
        /// FromPortfolio and Relative are not compared, and GetHashCode hashes the same name to
        /// stay consistent.
        /// </summary>
        public override bool Equals(object obj)
        {
            if(obj==null || GetType()!=obj.GetType())
                return false;
            else
                return this.ToString()==obj.ToString();
        }
        public override int GetHashCode()
        {
            return this.ToString().GetHashCode();
        }
        /// <summary>
        /// Builds the name from the cell type's kind and settings. For example, a NumberCellType
        /// with 3 decimals and a separator gives "#,##0" + "." + "000" = "#,##0.000".
        /// </summary>
        public override string ToString()
        {
            if(celltype is NumberCellType)
            {
                switch(((NumberCellType)celltype).DecimalPlaces)
                {
                    case 0:
                        if(((NumberCellType)celltype).ShowSeparator)
                            return "#,##0";
                        else
                            return "#0";
                    case 1:
                    case 2:
                    case 3:
                    case 4:
                        // Decimal places from 1 to 4 append that many zeros after the point. A
                        // count outside 0 to 4 matches no case and ends at the empty name below.
                        if(((NumberCellType)celltype).ShowSeparator)
                            return "#,##0."+new string('0',((NumberCellType)celltype).DecimalPlaces);
                        else
                            return "#0."+new string('0',((NumberCellType)celltype).DecimalPlaces);
                            
                }
            }
            else 
            if(celltype is CurrencyCellType)
            {
                switch(((CurrencyCellType)celltype).DecimalPlaces)
                {
                    case 0:
                        return "$#,##0";
                    case 1:
                        return "$#,##0.0";
                    case 2:
                        return "$#,##0.00";
                }
            }
            else 
            if(celltype is PercentCellType)
            {
                switch(((PercentCellType)celltype).DecimalPlaces)
                {
                    case 0:
                        return "#0%";
                    case 1:
                        return "#0.0%";
                    case 2:
                        return "#0.00%";
                }
            }
            else 
            if(celltype is TextCellType)
            {
                switch(((TextCellType)celltype).CharacterCasing)
                {
                    case CharacterCasing.Normal:
                        return "Text";
                    case CharacterCasing.Lower:
                        return "Text (Lower)";
                    case CharacterCasing.Upper:
                        return "Text (Upper)";
                }
            }
            else 
            if(celltype is DateTimeCellType)
                return "Date";
			else
			if(celltype is RegularExpressionCellType)
				return "###-###-####";

            // Reached by a null cell type or by settings that match no case above. The empty name
            // matches no catalog entry.
            return "";
        }
        /// <summary>
        /// Writes one FormatTypeItem element whose attributes are all added before it is closed.
        /// WriteValue writes booleans as "true" or "false", which Boolean.Parse in the reader
        /// accepts.
        /// </summary>
        public bool WriteXmlReport(XmlWriter writer,bool bCompanyName)
        {
            try
            {
                writer.WriteStartElement("FormatTypeItem");
                writer.WriteAttributeString("Format",this.ToString());
                if(RedNegativeMakesSence)
                {
                    writer.WriteStartAttribute("RedNegative");
                    writer.WriteValue(RRedNegative);
                    writer.WriteEndAttribute();
                }
                if(IsText())
                {
                    writer.WriteStartAttribute("Wrap");
                    writer.WriteValue(WWrap);
                    writer.WriteEndAttribute();
                }
                // FromPortfolio is written only when it differs from the default the reader will
                // assume: true when bCompanyName is set, false otherwise. With bCompanyName false
                // and FromPortfolio true, the attribute is written as true.
                if(bCompanyName)
                {
                    if(!FromPortfolio)
                    {
	                    writer.WriteStartAttribute("FromPortfolio");
		                writer.WriteValue(FromPortfolio);
			            writer.WriteEndAttribute();
                    }
                }
                else
                {
                    if(FromPortfolio)
                    {
	                    writer.WriteStartAttribute("FromPortfolio");
		                writer.WriteValue(FromPortfolio);
			            writer.WriteEndAttribute();
                    }
                }
                if(Relative)
                {
	                writer.WriteStartAttribute("RelativeToBench");
		            writer.WriteValue(Relative);
			        writer.WriteEndAttribute();
                }
                writer.WriteEndElement();
                return true;
            }
            catch
            {
                return true;
            }
        }
        /// <summary>
        /// Expects node to be the parent of a FormatTypeItem element. It returns null when that
        /// element or its Format attribute is missing, or when a boolean attribute fails to parse
        /// and the exception is caught.
        /// </summary>
        public static FormatTypeItem CreateFromXmlReport(XmlNode node,bool bCompanyName)
        {
            try
            {
                XmlNode Fnode=node.SelectSingleNode("FormatTypeItem");
                if(Fnode==null)
                {
                    return null;
                }
                XmlAttribute attr=(XmlAttribute)Fnode.Attributes.GetNamedItem("Format");
                if(attr==null)
                {
                    return null;
                }
                FormatTypeItem fti=FindFormat(attr.Value);
                if(fti==null)
                {
                    return null;
                }
                // Copies the shared catalog entry so the flag settings below do not alter
                // FormatsArray.
                fti=new FormatTypeItem(fti);
                if(fti.RedNegativeMakesSence)
                {
			        attr=(XmlAttribute)Fnode.Attributes.GetNamedItem("RedNegative");
			        if(attr!=null)
			        {
				        bool red=Boolean.Parse(attr.Value);
				        fti.RRedNegative=red;
			        }
                }
                else
                {
                    attr=(XmlAttribute)Fnode.Attributes.GetNamedItem("Wrap");
			        if(attr!=null)
			        {
				        bool wrap=Boolean.Parse(attr.Value);
				        fti.WWrap=wrap;
			        }
                }

		        // FromPortfolio first takes the default implied by bCompanyName. An explicit
		        // attribute then overrides it, matching what WriteXmlReport omits.
		        attr=(XmlAttribute)Fnode.Attributes.GetNamedItem("FromPortfolio");
                if(bCompanyName)
                    fti.FromPortfolio=true;
                else
                    fti.FromPortfolio=false;
	            if(attr!=null)
	            {
		            bool comp=Boolean.Parse(attr.Value);
		            fti.FromPortfolio=comp;
	            }
                // Reset explicitly, because only a true value is ever written.
                fti.Relative=false;
	            attr=(XmlAttribute)Fnode.Attributes.GetNamedItem("RelativeToBench");
	            if(attr!=null)
	            {
		            bool reltob=Boolean.Parse(attr.Value);
		            fti.Relative=reltob;
	            }
		        return fti;
            }
            catch
            {
                return null;
            }
        }
        #region Члены IDisposable
		/// <summary>
		/// Disposes the wrapped cell type. This should not be called on an item taken straight from
		/// FindFormat, because that would dispose a catalog entry's cell type.
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}
		/// <summary>
		/// Only the disposing path releases the cell type. The finalizer path touches no managed
		/// objects.
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if(disposing)
			{
				if(celltype!=null)
					celltype.Dispose();
			}
		}
		#endregion
    }
}
