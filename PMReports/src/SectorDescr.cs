/*
 * Holds a sector's short and full label with one color per chart palette, and keeps static tables
 * that map sector or type codes to these descriptors. Init fills the built-in sector tables once,
 * while the Add methods fill the type-code tables and keep the first descriptor given for a code.
 * GetColors and the index-based constructor read ZES_SD and ADV_SD, so Init must have run first,
 * and a cash lookup also needs the "caus" code to be registered. Palette names convert to and from
 * the PALETTE enum, whose values index each color array. CreateFromXML and WriteXmlSectorDescr
 * move a descriptor's labels and colors to and from XML.
 */
using System;
using System.Collections;
using System.Drawing;
using System.Xml;

#pragma warning disable


namespace PMReports
{
    /// <summary>
    /// Each instance pairs labels with a color array indexed by PALETTE value. The built-in
    /// constructors supply eight colors, while XML and array input can supply any count, which
    /// GetColor allows for.
    /// </summary>
    public class SectorDescr
    {
        /// <summary>
        /// NONE and EXCEL share the value 0, so the other names take 1 to 7 and the eight values
        /// index a color array directly. A switch can list only one of the two zero names.
        /// </summary>
        public enum PALETTE
        { 
            NONE = 0,
            EXCEL = 0,
            WARM,
            COOL,
            GRAYSCALE,
            WEB,
            MODERN,
            OPERA,
            PASTEL
        };

        /// <summary>
        /// These static tables are shared process-wide, and each maps a string code to a
        /// descriptor. AddDorveraType, AddAssetClasss and AddSecTypeCode fill DORVERA_TYPES_SD,
        /// ADVENT_TYPES_SD and ADV_SD. Init fills ZES_SD, ZGS_SD and RGS_SD.
        /// </summary>
        public static System.Collections.SortedList DORVERA_TYPES_SD = new System.Collections.SortedList();
        public static System.Collections.SortedList ADVENT_TYPES_SD = new System.Collections.SortedList();
        public static System.Collections.SortedList ZES_SD = new System.Collections.SortedList();
        /// <summary>
        /// This table uses a case-insensitive comparer, so "ABC" and "abc" name one entry and the
        /// sorted order used by GetByIndex ignores case. The other tables use the default comparer,
        /// under which such keys stay distinct.
        /// </summary>
        public static System.Collections.SortedList ADV_SD = new System.Collections.SortedList(new System.Collections.CaseInsensitiveComparer());
        public static System.Collections.SortedList ZGS_SD = new System.Collections.SortedList();
        public static System.Collections.SortedList RGS_SD = new System.Collections.SortedList();

        /// <summary>
        /// Holds one color per palette, at the position equal to the PALETTE value. The array is
        /// shared with another instance when it is assigned directly rather than through the Colors
        /// setter.
        /// </summary>
        private Color[] m_Colors;

        internal const string GR_THEN_NAME = "Grp < ";
        /// <summary>
        /// Stays null until Init creates it with GR_THEN_NAME as its abbreviation.
        /// </summary>
        public static SectorDescr GR_THEN_SD = null;
        private string m_Abr = "";
        /// <summary>
        /// Left empty by the constructors that take only an abbreviation; SectorName then falls
        /// back to m_Abr.
        /// </summary>
        private string m_SectorName = "";

        /// <summary>
        /// Stores the eight colors in a new array in PALETTE order. Because EXCEL is 0, rgbExcel
        /// also serves as the NONE color.
        /// </summary>
        public SectorDescr(string sAbr, string sSectorName, Color rgbExcel, Color rgbWarm, Color rgbCool, Color rgbGrayScale, Color rgbWEB, Color rgbMODERN, Color rgbOPERA, Color rgbPASTEL)
        {
            m_Abr = sAbr;
            m_SectorName = sSectorName;
            m_Colors = new Color[8];

            m_Colors[(int)PALETTE.EXCEL] = rgbExcel;
            m_Colors[(int)PALETTE.WARM] = rgbWarm;
            m_Colors[(int)PALETTE.COOL] = rgbCool;
            m_Colors[(int)PALETTE.GRAYSCALE] = rgbGrayScale;
            m_Colors[(int)PALETTE.WEB] = rgbWEB;
            m_Colors[(int)PALETTE.MODERN] = rgbMODERN;
            m_Colors[(int)PALETTE.OPERA] = rgbOPERA;
            m_Colors[(int)PALETTE.PASTEL] = rgbPASTEL;
        }

        /// <summary>
        /// Passes an empty full name, so SectorName reports sAbr.
        /// </summary>
        public SectorDescr(string sAbr, Color rgbExcel, Color rgbWarm, Color rgbCool, Color rgbGrayScale, Color rgbWEB, Color rgbMODERN, Color rgbOPERA, Color rgbPASTEL) :
            this(sAbr, "", rgbExcel, rgbWarm, rgbCool, rgbGrayScale, rgbWEB, rgbMODERN, rgbOPERA, rgbPASTEL)
        {

        }
        /// <summary>
        /// Assigns through the Colors setter, so the new instance gets its own array and changing
        /// one of its colors leaves the source unchanged.
        /// </summary>
        public SectorDescr(SectorDescr source)
        {
            m_Abr = source.m_Abr;
            m_SectorName = source.m_SectorName;
            this.Colors = source.m_Colors;
        }

        /// <summary>
        /// Leaves the full name empty, so SectorName returns sAbr. The setter copies Colors element
        /// by element, and any length is accepted.
        /// </summary>
        public SectorDescr(string sAbr, Color[] Colors)
        {
            m_Abr = sAbr;
            this.Colors = Colors;
        }

        /// <summary>
        /// Returns the full name when one is set, otherwise the abbreviation. For example,
        /// ZES_SD["17"] was built with only "Unclas" and so reports "Unclas".
        /// </summary>
        public string SectorName
        {
            get
            {
                if (m_SectorName != "")
                    return m_SectorName;
                return m_Abr;
            }
        }

        /// <summary>
        /// Used only by CreateFromXML, where an empty sSectorName makes SectorName fall back to
        /// sAbr.
        /// </summary>
        private SectorDescr(string sAbr, string sSectorName, Color[] colors)
        {
            m_Abr = sAbr;
            m_SectorName = sSectorName;
            this.Colors = colors;

        }


        /// <summary>
        /// Works like SectorName but drops a leading "ZZ" from the full name, so "ZZCash" gives
        /// "Cash". The check is case-sensitive, so "zzCash" is kept as it is, and the abbreviation
        /// fallback is never stripped.
        /// </summary>
        public string SectorNameZZCash
        {
            get
            {
                if (m_SectorName != "")
                {
                    if (m_SectorName.StartsWith("ZZ"))
                        return m_SectorName.Substring(2);
                    else
                        return m_SectorName;
                }
                return m_Abr;
            }
        }

        public Color[] Colors
        {
            // Returns the internal array itself, so a caller that writes into it changes this
            // instance's colors.
            get 
            { 
                return m_Colors; 
            }

            // Allocates a new array of the incoming length and copies each element, so later
            // changes to the caller's array do not reach this instance. The value must not be
            // null, because value.Length is read first.
            set
            {
                m_Colors = new Color[value.Length];
                for (int nIndex = 0; nIndex < m_Colors.Length; nIndex++)
                {
                    m_Colors[nIndex] = value[nIndex];
                }
            }
        }

        /// <summary>
        /// Takes the array that GetColors returns without copying it, so this instance shares one
        /// color array with the table entry it came from.
        /// </summary>
        public SectorDescr(string sAbr, string sSectorName, int nIndex, bool bCash)
        {
            m_Abr = sAbr;
            m_SectorName = sSectorName;
            m_Colors = SectorDescr.GetColors(nIndex, bCash);
        }
        
        /// <summary>
        /// A cash request ignores nIndex and returns the colors registered in ADV_SD under "caus",
        /// matched in any case. Otherwise nIndex selects a ZES_SD entry by its numeric key,
        /// wrapping past the last numbered entry. ZES_SD must already be filled by Init.
        /// </summary>
        static public Color[] GetColors(int nIndex, bool bCash)
        {
            if (bCash)
                return ((SectorDescr)(ADV_SD["caus"])).Colors;

            // ZES_SD holds keys "0" to "17" plus "Others", so Count - 1 is 18 and indexes wrap
            // over 0 to 17. For example, 18 gives "0" and 20 gives "2" (CnDisc), so "Others" is
            // never picked by number.
            if (nIndex >= (ZES_SD.Count - 1))
                nIndex %= (ZES_SD.Count - 1);           //last entry would be "Others"

            // The lookup uses the key string, not a position, so the sorted order of ZES_SD plays
            // no part here.
            return ((SectorDescr)ZES_SD[nIndex.ToString()]).Colors;
        }

        public string Abbr
        {
            get { return m_Abr; }
            set { m_Abr = value; }
        }

        /// <summary>
        /// Falls back to the EXCEL color when the palette lies beyond the array. For example, an
        /// instance read from XML with three colors returns colors[0] when asked for PASTEL (7).
        /// </summary>
        public Color GetColor(PALETTE nIndex)
        {
            if ((int)nIndex < m_Colors.Length)
            {
                return m_Colors[(int)nIndex];
            }

            return m_Colors[(int)PALETTE.EXCEL];
         }

        #region Static function for PALETTEs

        /// <summary>
        /// Matches names without regard to case, so "warm" and "Warm" both give WARM. The input
        /// must not be null, because ToUpper is called on it.
        /// </summary>
        static public PALETTE StringToPalette(string sColorPalette)
        {
            string sColorPaletteU = sColorPalette.ToUpper();
            // Returns NONE, which has the same value as EXCEL.
            if (sColorPaletteU == "EXCEL")
            {
                return PALETTE.NONE;
            }
            else if (sColorPaletteU == "WARM")
            {
                return PALETTE.WARM;
            }
            else if (sColorPaletteU == "COOL")
            {
                return PALETTE.COOL;
            }
            else if (sColorPaletteU == "GRAYSCALE")
            {
                return PALETTE.GRAYSCALE;
            }
            else if (sColorPaletteU == "WEB")
            {
                return PALETTE.WEB;
            }
            else if (sColorPaletteU == "PASTEL")
            {
                return PALETTE.PASTEL;
            }
            else if (sColorPaletteU == "OPERA")
            {
                return PALETTE.OPERA;
            }
            else if (sColorPaletteU == "MODERN")
            {
                return PALETTE.MODERN;
            }

            // Any name that is not recognized, including an empty string, maps to the Excel
            // palette.
            return PALETTE.NONE;
        }
        /// <summary>
        /// Gives the display name for each palette, and StringToPalette maps these names back to
        /// the same values.
        /// </summary>
        static public string PaletteToString(PALETTE palette)
        {
            switch (palette)
            {
                // This label also covers EXCEL, since both names have the value 0.
                case PALETTE.NONE:
                    return "Excel";

                case PALETTE.WARM:
                    return "Warm";

                case PALETTE.COOL:
                    return "Cool";

                case PALETTE.GRAYSCALE:
                    return "Grayscale";

                case PALETTE.WEB:
                    return "Web";

                case PALETTE.MODERN:
                    return "Modern";

                case PALETTE.OPERA:
                    return "Opera";

                case PALETTE.PASTEL:
                    return "Pastel";

                // A value cast from an integer outside 0 to 7 is reported as "Excel".
                default:
                    return PaletteToString(PALETTE.EXCEL);

            }
        }
        #endregion
            
        /// <summary>
        /// Builds GR_THEN_SD and the three built-in sector tables. Only ZES_SD is checked, so a
        /// second call does nothing once ZES_SD has entries, and the type-code tables are never
        /// touched here.
        /// </summary>
        static  public void Init()
        {
            // Prevents duplicate-key exceptions from SortedList.Add on a repeat call.
            if (ZES_SD.Count > 0) 
                return;

            // Uses the same eight colors as ZES_SD entry "0".
            GR_THEN_SD = new SectorDescr(GR_THEN_NAME,
                Color.FromArgb(49, 133, 156), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                Color.FromArgb(255, 247, 255), Color.FromArgb(0, 0, 206), Color.FromArgb(255, 102, 102),
                Color.FromArgb(68, 102, 163), Color.FromArgb(204, 255, 255));

            //Init Dorvera Economic Sector for the records in the file

            ZES_SD.Add("0", new SectorDescr("Index",
                    Color.FromArgb(49, 133, 156), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(255, 247, 255), Color.FromArgb(0, 0, 206), Color.FromArgb(255, 102, 102),
                    Color.FromArgb(68, 102, 163), Color.FromArgb(204, 255, 255)));

            // Keys "1" to "17" are what GetColors builds from an index. Entries built without a
            // full name, namely "0", "17" and "Others", report their abbreviation as SectorName.
            ZES_SD.Add("1", new SectorDescr("CnStp", "Consumer Staples",
                    Color.FromArgb(96, 74, 123), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                    Color.FromArgb(123, 117, 123), Color.FromArgb(255, 165, 0), Color.FromArgb(153, 204, 255),
                    Color.FromArgb(243, 156, 53), Color.FromArgb(255, 255, 204)));

            ZES_SD.Add("2", new SectorDescr("CnDisc", "Consumer Discretionary",
                    Color.FromArgb(119, 147, 60), Color.FromArgb(189, 8, 8), Color.FromArgb(24, 121, 99),
                    Color.FromArgb(132, 130, 132), Color.FromArgb(64, 255, 255), Color.FromArgb(255, 153, 102),
                    Color.FromArgb(241, 76, 20), Color.FromArgb(204, 204, 255)));

            ZES_SD.Add("3", new SectorDescr("Retl", "Retail-Wholesale",
                    Color.FromArgb(149, 55, 53), Color.FromArgb(239, 24, 8), Color.FromArgb(41, 146, 123),
                    Color.FromArgb(189, 182, 189), Color.FromArgb(255, 255, 64), Color.FromArgb(102, 153, 102),
                    Color.FromArgb(78, 151, 168), Color.FromArgb(0, 204, 204)));

            ZES_SD.Add("4", new SectorDescr("Med", "Medical",
                   Color.FromArgb(55, 96, 146), Color.FromArgb(255, 105, 16), Color.FromArgb(90, 182, 156),
                   Color.FromArgb(214, 211, 214), Color.FromArgb(0, 206, 0), Color.FromArgb(204, 204, 153),
                   Color.FromArgb(43, 64, 107), Color.FromArgb(204, 204, 204)));

            ZES_SD.Add("5", new SectorDescr("Auto", "Auto-Tires-Trucks",
                    Color.FromArgb(228, 108, 10), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(239, 231, 239), Color.FromArgb(128, 128, 64), Color.FromArgb(153, 102, 204),
                    Color.FromArgb(29, 123, 99), Color.FromArgb(0, 153, 153)));

            ZES_SD.Add("6", new SectorDescr("Matr", "Basic Materials",
                    Color.FromArgb(0, 112, 192), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(214, 211, 214), Color.FromArgb(128, 128, 165), Color.FromArgb(204, 102, 102),
                    Color.FromArgb(179, 8, 14), Color.FromArgb(153, 153, 153)));

            ZES_SD.Add("7", new SectorDescr("Ind", "Industrial Product",
                    Color.FromArgb(178, 67, 64), Color.FromArgb(255, 130, 24), Color.FromArgb(74, 154, 181),
                    Color.FromArgb(239, 231, 239), Color.FromArgb(255, 165, 0), Color.FromArgb(255, 204, 153),
                    Color.FromArgb(242, 192, 93), Color.FromArgb(221, 204, 204)));

            ZES_SD.Add("8", new SectorDescr("Cnst", "Construction",
                    Color.FromArgb(155, 187, 89), Color.FromArgb(239, 24, 8), Color.FromArgb(41, 146, 123),
                    Color.FromArgb(148, 146, 148), Color.FromArgb(0, 0, 206), Color.FromArgb(153, 102, 255),
                    Color.FromArgb(93, 183, 158), Color.FromArgb(255, 204, 102)));

            ZES_SD.Add("9", new SectorDescr("Cngl", "Conglomerates",
                    Color.FromArgb(128, 100, 162), Color.FromArgb(255, 77, 16), Color.FromArgb(66, 162, 140),
                    Color.FromArgb(165, 162, 165), Color.FromArgb(255, 64, 0), Color.FromArgb(204, 204, 204),
                    Color.FromArgb(112, 112, 112), Color.FromArgb(204, 204, 255)));

            ZES_SD.Add("10", new SectorDescr("Tech", "Computer and Technology",
                    Color.FromArgb(58, 157, 184), Color.FromArgb(255, 105, 16), Color.FromArgb(90, 182, 156),
                    Color.FromArgb(189, 182, 189), Color.FromArgb(255, 64, 255), Color.FromArgb(102, 255, 204),
                    Color.FromArgb(243, 234, 141), Color.FromArgb(255, 153, 153)));

            ZES_SD.Add("11", new SectorDescr("Aero", "Aerospace",
                    Color.FromArgb(246, 136, 46), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                    Color.FromArgb(255, 247, 255), Color.FromArgb(64, 255, 255), Color.FromArgb(102, 153, 255),
                    Color.FromArgb(180, 180, 180), Color.FromArgb(255, 255, 153)));

            ZES_SD.Add("12", new SectorDescr("Ener", "Oils-Energy",
                    Color.FromArgb(85, 142, 213), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(198, 195, 198), Color.FromArgb(255, 255, 64), Color.FromArgb(153, 102, 153),
                    Color.FromArgb(68, 102, 163), Color.FromArgb(153, 204, 255)));

            ZES_SD.Add("13", new SectorDescr("Fin", "Finance",
                    Color.FromArgb(192, 80, 77), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(107, 101, 107), Color.FromArgb(0, 206, 0), Color.FromArgb(255, 153, 102),
                    Color.FromArgb(243, 156, 53), Color.FromArgb(204, 255, 204)));

            ZES_SD.Add("14", new SectorDescr("Util", "Utilities",
                    Color.FromArgb(119, 147, 60), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(132, 130, 132), Color.FromArgb(0, 0, 206), Color.FromArgb(204, 204, 255),
                    Color.FromArgb(241, 76, 20), Color.FromArgb(204, 255, 255)));

            ZES_SD.Add("15", new SectorDescr("Trn", "Transportation",
                    Color.FromArgb(96, 74, 123), Color.FromArgb(189, 8, 8), Color.FromArgb(24, 121, 99),
                    Color.FromArgb(165, 162, 165), Color.FromArgb(255, 165, 0), Color.FromArgb(255, 102, 102),
                    Color.FromArgb(78, 151, 168), Color.FromArgb(255, 255, 204)));

            ZES_SD.Add("16", new SectorDescr("BsSv", "Business Services",
                    Color.FromArgb(79, 129, 189), Color.FromArgb(255, 130, 24), Color.FromArgb(74, 154, 181),
                    Color.FromArgb(198, 195, 198), Color.FromArgb(128, 128, 64), Color.FromArgb(153, 204, 255),
                    Color.FromArgb(43, 64, 107), Color.FromArgb(204, 204, 255)));

            ZES_SD.Add("17", new SectorDescr("Unclas", Color.FromArgb(247, 150, 70), Color.FromArgb(255, 239, 148),
                    Color.FromArgb(41, 65, 107), Color.FromArgb(148, 146, 148), Color.FromArgb(128, 128, 165), Color.FromArgb(102, 153, 102),
                    Color.FromArgb(29, 123, 99), Color.FromArgb(0, 204, 204)));

            // This entry adds one to ZES_SD.Count, which is why GetColors wraps indexes modulo
            // Count - 1.
            ZES_SD.Add("Others", new SectorDescr("Others", Color.FromArgb(157, 135, 183), Color.FromArgb(255, 158, 49),
                    Color.FromArgb(66, 101, 173), Color.FromArgb(123, 117, 123), Color.FromArgb(255, 64, 0), Color.FromArgb(204, 204, 153),
                    Color.FromArgb(179, 8, 14), Color.FromArgb(204, 204, 204)));

            //Init Dorvera Industry Group Sector for the records in the file



            ZGS_SD.Add("0", new SectorDescr("NM", Color.FromArgb(49, 133, 156), Color.FromArgb(255, 130, 24),
                    Color.FromArgb(74, 154, 181), Color.FromArgb(239, 231, 239), Color.FromArgb(0, 0, 206), Color.FromArgb(255, 102, 102),
                    Color.FromArgb(68, 102, 163), Color.FromArgb(204, 255, 255)));

            // ZGS_SD keys run from "10" to "55" in steps of five, plus "0" and "Others". Each
            // entry except "0" carries an upper-case full name.
            ZGS_SD.Add("10", new SectorDescr("Energy", "ENERGY", Color.FromArgb(96, 74, 123), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                    Color.FromArgb(255, 247, 255), Color.FromArgb(255, 165, 0), Color.FromArgb(153, 204, 255), Color.FromArgb(243, 156, 53), Color.FromArgb(255, 255, 204)));

            ZGS_SD.Add("15", new SectorDescr("Matrls", "MATERIALS", Color.FromArgb(178, 67, 64), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(239, 231, 239), Color.FromArgb(64, 255, 255), Color.FromArgb(255, 153, 102), Color.FromArgb(241, 76, 20), Color.FromArgb(204, 204, 255)));

            ZGS_SD.Add("20", new SectorDescr("Indus", "INDUSTRIALS", Color.FromArgb(149, 55, 53), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(214, 211, 214), Color.FromArgb(255, 255, 64), Color.FromArgb(102, 153, 102), Color.FromArgb(78, 151, 168), Color.FromArgb(0, 204, 204)));

            ZGS_SD.Add("25", new SectorDescr("CnDisc", "CONSUMER DISCRETIONARY", Color.FromArgb(55, 96, 146), Color.FromArgb(255, 130, 24), Color.FromArgb(74, 154, 181),
                    Color.FromArgb(198, 195, 198), Color.FromArgb(0, 206, 0), Color.FromArgb(204, 204, 153), Color.FromArgb(43, 64, 107), Color.FromArgb(204, 204, 204)));

            ZGS_SD.Add("30", new SectorDescr("CnStp", "CONSUMER STAPLES", Color.FromArgb(228, 108, 10), Color.FromArgb(255, 105, 16), Color.FromArgb(90, 182, 156),
                    Color.FromArgb(189, 182, 189), Color.FromArgb(128, 128, 64), Color.FromArgb(153, 102, 204), Color.FromArgb(29, 123, 99), Color.FromArgb(0, 153, 153)));

            ZGS_SD.Add("35", new SectorDescr("Health", "HEALTH CARE", Color.FromArgb(0, 112, 192), Color.FromArgb(255, 77, 16), Color.FromArgb(66, 162, 140),
                    Color.FromArgb(165, 162, 165), Color.FromArgb(128, 128, 165), Color.FromArgb(204, 102, 102), Color.FromArgb(179, 8, 14), Color.FromArgb(153, 153, 153)));

            ZGS_SD.Add("40", new SectorDescr("Fin", "FINANCIALS", Color.FromArgb(119, 147, 60), Color.FromArgb(239, 24, 8), Color.FromArgb(41, 146, 123),
                    Color.FromArgb(148, 146, 148), Color.FromArgb(255, 165, 0), Color.FromArgb(255, 204, 153), Color.FromArgb(242, 192, 93), Color.FromArgb(221, 180, 204)));

            ZGS_SD.Add("45", new SectorDescr("Tech", "INFORMATION TECHNOLOGY", Color.FromArgb(155, 187, 89), Color.FromArgb(189, 8, 8), Color.FromArgb(24, 121, 99),
                    Color.FromArgb(132, 130, 132), Color.FromArgb(0, 0, 206), Color.FromArgb(153, 102, 255), Color.FromArgb(93, 183, 158), Color.FromArgb(255, 204, 102)));

            ZGS_SD.Add("50", new SectorDescr("Comm", "COMMUNICATION SERVICES", Color.FromArgb(128, 100, 162), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                    Color.FromArgb(123, 117, 123), Color.FromArgb(255, 64, 0), Color.FromArgb(204, 204, 204), Color.FromArgb(112, 112, 112), Color.FromArgb(204, 180, 250)));

            ZGS_SD.Add("55", new SectorDescr("Util", "UTILITIES", Color.FromArgb(58, 157, 184), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                    Color.FromArgb(107, 101, 107), Color.FromArgb(255, 64, 255), Color.FromArgb(102, 255, 204), Color.FromArgb(243, 234, 141), Color.FromArgb(255, 153, 153)));

            // Key "60" is added only when CommonFunctions.IsGSectorExists reports it, so
            // ZGS_SD.Count depends on that check.
            if (CommonFunctions.IsGSectorExists("60"))
            {
                ZGS_SD.Add("60", new SectorDescr("RealEst", "REAL ESTATE", Color.FromArgb(246, 136, 46), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                    Color.FromArgb(255, 247, 255), Color.FromArgb(64, 255, 255), Color.FromArgb(102, 153, 255), Color.FromArgb(180, 180, 180), Color.FromArgb(255, 255, 153)));
            }




            // Reuses the colors of ZES_SD "Others" and adds the full name "OTHERS".
            ZGS_SD.Add("Others", new SectorDescr("Others", "OTHERS", Color.FromArgb(157, 135, 183), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(123, 117, 123), Color.FromArgb(255, 64, 0), Color.FromArgb(204, 204, 153), Color.FromArgb(179, 8, 14), Color.FromArgb(204, 204, 204)));


            // RGS_SD reuses the color sets of the matching ZGS_SD sectors; for example, key "1"
            // here has the same colors as ZGS_SD "45". Its keys are "1" to "4", "6", "7", "8",
            // "10", "11" and "Others".
            RGS_SD.Add("1", new SectorDescr("Tech", "TECHNOLOGY",
                Color.FromArgb(155, 187, 89), Color.FromArgb(189, 8, 8), Color.FromArgb(24, 121, 99),
                    Color.FromArgb(132, 130, 132), Color.FromArgb(0, 0, 206), Color.FromArgb(153, 102, 255),
                    Color.FromArgb(93, 183, 158), Color.FromArgb(255, 204, 102)));

            RGS_SD.Add("2", new SectorDescr("Health", "HEALTH CARE",
               Color.FromArgb(0, 112, 192), Color.FromArgb(255, 77, 16), Color.FromArgb(66, 162, 140),
                   Color.FromArgb(165, 162, 165), Color.FromArgb(128, 128, 165), Color.FromArgb(204, 102, 102),
                   Color.FromArgb(179, 8, 14), Color.FromArgb(153, 153, 153)));

            RGS_SD.Add("3", new SectorDescr("CnDisc", "CONSUMER DISCRETIONARY",
                   Color.FromArgb(55, 96, 146), Color.FromArgb(255, 130, 24), Color.FromArgb(74, 154, 181),
                    Color.FromArgb(198, 195, 198), Color.FromArgb(0, 206, 0), Color.FromArgb(204, 204, 153),
                    Color.FromArgb(43, 64, 107), Color.FromArgb(204, 204, 204)));

            RGS_SD.Add("4", new SectorDescr("CnStp", "CONSUMER STAPLES",
                   Color.FromArgb(228, 108, 10), Color.FromArgb(255, 105, 16), Color.FromArgb(90, 182, 156),
                    Color.FromArgb(189, 182, 189), Color.FromArgb(128, 128, 64), Color.FromArgb(153, 102, 204),
                    Color.FromArgb(29, 123, 99), Color.FromArgb(0, 153, 153)));

            RGS_SD.Add("6", new SectorDescr("Energy", "ENERGY",
               Color.FromArgb(96, 74, 123), Color.FromArgb(255, 239, 148), Color.FromArgb(41, 65, 107),
                   Color.FromArgb(255, 247, 255), Color.FromArgb(255, 165, 0), Color.FromArgb(153, 204, 255),
                   Color.FromArgb(243, 156, 53), Color.FromArgb(255, 255, 204)));

            RGS_SD.Add("7", new SectorDescr("Matrls", "MATERIALS & PROCSSING",
               Color.FromArgb(178, 67, 64), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                   Color.FromArgb(239, 231, 239), Color.FromArgb(64, 255, 255), Color.FromArgb(255, 153, 102),
                   Color.FromArgb(241, 76, 20), Color.FromArgb(204, 204, 255)));

            RGS_SD.Add("8", new SectorDescr("Prod", "PRODUCER DURABLES",
                   Color.FromArgb(149, 55, 53), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(214, 211, 214), Color.FromArgb(255, 255, 64), Color.FromArgb(102, 153, 102),
                    Color.FromArgb(78, 151, 168), Color.FromArgb(0, 204, 204)));

            RGS_SD.Add("10", new SectorDescr("Fin", "FINANCIAL SERVICES",
                   Color.FromArgb(119, 147, 60), Color.FromArgb(239, 24, 8), Color.FromArgb(41, 146, 123),
                    Color.FromArgb(148, 146, 148), Color.FromArgb(255, 165, 0), Color.FromArgb(255, 204, 153),
                    Color.FromArgb(242, 192, 93), Color.FromArgb(221, 180, 204)));

            RGS_SD.Add("11", new SectorDescr("Util", "UTILITIES",
                  Color.FromArgb(58, 157, 184), Color.FromArgb(255, 199, 90), Color.FromArgb(57, 85, 140),
                   Color.FromArgb(107, 101, 107), Color.FromArgb(255, 64, 255), Color.FromArgb(102, 255, 204),
                   Color.FromArgb(243, 234, 141), Color.FromArgb(255, 153, 153)));

            RGS_SD.Add("Others", new SectorDescr("Others", "OTHERS", Color.FromArgb(157, 135, 183), Color.FromArgb(255, 158, 49), Color.FromArgb(66, 101, 173),
                    Color.FromArgb(123, 117, 123), Color.FromArgb(255, 64, 0), Color.FromArgb(204, 204, 153), Color.FromArgb(179, 8, 14), Color.FromArgb(204, 204, 204)));
        }

        /// <summary>
        /// The first descriptor registered for a code is kept, and later calls with the same code
        /// in any case are ignored. The code must not be null, because SortedList rejects null
        /// keys.
        /// </summary>
        static public void AddSecTypeCode(SectorDescr sd, string code)
        {
            if (!ADV_SD.ContainsKey(code))
            {
                ADV_SD.Add(code, sd);
            }
        }
        /// <summary>
        /// Passes -1 so that only a case-insensitive exact match is returned; otherwise the result
        /// is null.
        /// </summary>
        static public SectorDescr GetSectorDescrBySecTypeCode(string code)
        {
            return GetSectorDescrBySecTypeCode(code, -1);
        }
        /// <summary>
        /// Looks for an exact code match first. If there is none, an index within 0 to Count - 1
        /// picks an entry by sorted position, and anything else yields null.
        /// </summary>
        static public SectorDescr GetSectorDescrBySecTypeCode(string code, int index)
        {
            if (ADV_SD.ContainsKey(code))
            {
                return (SectorDescr)ADV_SD[code];
            }
            else if (index >= 0 && index < ADV_SD.Count)
            {
                // GetByIndex follows the sorted key order under the case-insensitive comparer, not
                // insertion order. For example, after adding "b", "A" and "c", index 0 returns the
                // "A" entry.
                return (SectorDescr)ADV_SD.GetByIndex(index);
            }
            return null;
        }

        /// <summary>
        /// Works like AddSecTypeCode, so the first descriptor per code wins, but keys that differ
        /// only in case are stored separately here.
        /// </summary>
        static public void AddAssetClasss(SectorDescr sd, string code)
        {
            if (!ADVENT_TYPES_SD.ContainsKey(code))
            {
                ADVENT_TYPES_SD.Add(code, sd);
            }
        }

        /// <summary>
        /// Follows the same first-wins rule as AddAssetClasss, applied to DORVERA_TYPES_SD.
        /// </summary>
        static public void AddDorveraType(SectorDescr sd, string code)
        {
            if (!DORVERA_TYPES_SD.ContainsKey(code))
            {
                DORVERA_TYPES_SD.Add(code, sd);
            }

        }

        /// <summary>
        /// Reads the labels and flags from the node's attributes and the colors from its
        /// Colors/Color children, in document order. Any exception, such as a malformed number or
        /// flag, is caught and gives null. So does a missing Colors element or one without Color
        /// children.
        /// </summary>
        static public SectorDescr CreateFromXML(XmlNode nodeSectorDescr, out string code, out string name, out string prefix, out bool bUnclass)
        {
            XmlAttribute attr;
            string sSectorFullName = "";
            string sSectorAbr = "";

            // The out values are set before the try, so every return path leaves them defined.
            // Values read before a failure stay set even when null is returned.
            code = "";
            bUnclass = false;
            name = "";
            prefix = "";
            Color[] colors = null;
            try
            {
                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("Code");
                if (attr != null) code = attr.Value;

                // Name fills both the name out value and the full name, and a later FullName
                // attribute overrides only the full name.
                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("Name");

                if (attr != null)
                {
                    name = attr.Value;
                    sSectorFullName = attr.Value;
                }


                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("FullName");
                if (attr != null) sSectorFullName = attr.Value;

                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("Abr");
                if (attr != null) sSectorAbr = attr.Value;

                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("Prefix");
                if (attr != null) prefix = attr.Value;

                attr = (XmlAttribute)nodeSectorDescr.Attributes.GetNamedItem("Unclassified");
                // bool.Parse accepts "true" or "false" in any case. Other text throws
                // FormatException, which the catch turns into null.
                if (attr != null) bUnclass = bool.Parse(attr.Value);

                XmlNode nodeColors = nodeSectorDescr.SelectSingleNode("Colors");
                if (nodeColors == null)
                {
                    return null;
                }

                // The array is sized to the number of Color children. A child without an RGB
                // attribute is skipped without advancing nIndex, so trailing slots keep the
                // default Color.
                XmlNodeList nodelistColors = nodeColors.SelectNodes("Color");
                if (nodelistColors != null && nodelistColors.Count > 0)
                {
                    colors = new Color[nodelistColors.Count];

                    int nIndex = 0;
                    foreach (XmlNode nodeColor in nodelistColors)
                    {
                        attr = (XmlAttribute)nodeColor.Attributes.GetNamedItem("RGB");
                        if (attr != null)
                        {
                            // RGB holds the signed integer produced by Color.ToArgb, alpha
                            // included. For example, -13531748 gives opaque (49, 133, 156).
                            colors[nIndex++] = System.Drawing.Color.FromArgb(int.Parse(attr.Value));
                        }
                    }

                    // The private constructor copies the colors through the Colors setter. Code,
                    // name, prefix and the Unclassified flag reach the caller only through the out
                    // values.
                    return new SectorDescr(sSectorAbr, sSectorFullName, colors);
                }

                return null;
            }
            catch (System.Exception)
            {
                // A failure returns null, and the out values keep whatever had been read before
                // the exception.
                return null;
            }
        }

        /// <summary>
        /// Writes a Security element whose attributes and Color children CreateFromXML can read
        /// back. It returns true when the element is complete and false on any exception.
        /// </summary>
        public bool WriteXmlSectorDescr(XmlWriter writer, string code, bool bUnclass)
        {
            try
            {
                // Name is written from m_SectorName, which can be empty, and no FullName or Prefix
                // attribute is written.
                writer.WriteStartElement("Security");
                writer.WriteAttributeString("Code", code);
                writer.WriteAttributeString("Name", m_SectorName);
                writer.WriteAttributeString("Abr", m_Abr);
                // Unclassified is written only when true, and an absent attribute is read back as
                // false.
                if (bUnclass)
                {
                    writer.WriteStartAttribute("Unclassified");
                    writer.WriteValue(bUnclass);
                    writer.WriteEndAttribute();
                }

                // Counts each color's position so that its palette name can be written next to it.
                int nPalette = 0;
                if (m_Colors != null)
                {
                    writer.WriteStartElement("Colors");
                    foreach (Color rgb in m_Colors)
                    {
                        writer.WriteStartElement("Color");
                        writer.WriteStartAttribute("RGB");
                        // Writes the packed ARGB integer, alpha included. For example, opaque (49,
                        // 133, 156) is written as -13531748.
                        writer.WriteValue(rgb.ToArgb());
                        writer.WriteEndAttribute();

                        // CreateFromXML ignores this attribute and relies on element order. For a
                        // position past the enum's range, the enum converts to its plain number.
                        writer.WriteAttributeString("Palette", ((SectorDescr.PALETTE)nPalette).ToString());

                        writer.WriteEndElement();

                        nPalette++;
                    }
                    writer.WriteEndElement();
                }

                writer.WriteEndElement();
                return true;
            }
            catch (System.Exception)
            {
                // Any exception from the writer is reported as false, and whatever was written
                // before the failure stays in the writer.
                return false;
            }
        }
    }
}
