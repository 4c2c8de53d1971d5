/*
 * Builds the set of colours used for charts and grid-like panels. Every field starts from a
 * hard-coded colour or an application setting; the named constructor then calls InitPalette, which
 * loads an XML document embedded in the assembly, finds the element named after the palette and
 * lets GetColor read one R/G/B node per field. A field changes only when its node yields a colour,
 * so missing nodes keep the defaults. The background colour is decided last, from the gradient
 * option, the report flag and an export flag, and can override what the XML set.
 */
using System;
using System.Xml;
using System.Drawing;
using System.Reflection;

namespace DorteRo.commonManagement
{
        public class Palette
        {
                /// <summary>
                /// Set by InitPalette to the name exactly as passed. The later darkDefault checks
                /// compare against this case-sensitive value, while the XML lookup uses the
                /// lower-cased name.
                /// </summary>
                public string paletteName = "darkDefault";

                /// <summary>
                /// The final value depends on the last block of InitPalette. With the export flag
                /// set it always ends white, and with gradients on outside a report it becomes
                /// black or white regardless of the XML.
                /// </summary>
                public Color backColor = Color.FromArgb(0, 0, 0);
                public Color mainTicks = Color.White;
                public Color minorTicks = Color.White;
                public Color labels = Color.White;
                public Color grid = Color.Gray;
                public Color header = Color.Yellow;
                /// <summary>
                /// Fields initialised from Settings.Default take the setting values at the moment
                /// the Palette is constructed. Color is a struct, so later changes to the settings
                /// do not reach an existing instance.
                /// </summary>
                public Color spreadMainTitle = DorteRo.Properties.Settings.Default.StatTitle1;
                public Color spreadMainSubTitle = DorteRo.Properties.Settings.Default.StatSubtitle;
                public Color spreadMainBodyColor = DorteRo.Properties.Settings.Default.StatContent;
                public Color spreadMainBodyForeColor = Color.Black;
                public Color spreadLabelsColor = Color.Yellow;
                public Color spreadBodyForeColor = Color.White;
                public Color walls = Color.LightGray;
                public Color border = Color.Navy;


                public Color perfPriceCompareColor = DorteRo.Properties.Settings.Default.perfPriceCompareColor;
                public Color perfPriceColor = DorteRo.Properties.Settings.Default.perfPriceColor;

                public Color fundMetricAbsColor = DorteRo.Properties.Settings.Default.fundMetricAbsColor;
                public Color fundMetricGrColor = DorteRo.Properties.Settings.Default.fundMetricGrColor;
                public Color fundCompareGrColor = DorteRo.Properties.Settings.Default.fundCompareGrColor;

                public Color relPriceColor = DorteRo.Properties.Settings.Default.relPriceColor;
                public Color relMericColor = DorteRo.Properties.Settings.Default.relMericColor;

                public Color valMetricColor = DorteRo.Properties.Settings.Default.valMetricColor;
                public Color valCompareColor = DorteRo.Properties.Settings.Default.valCompareColor;

                /// <summary>
                /// The top-view colours start from the same settings as MainTickerActualColor,
                /// CompareActualColor and RelativeColor below. The XML sets each group from
                /// separate nodes, so after InitPalette the two groups can differ.
                /// </summary>
                public Color tvMetricColor = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                public Color tvMetricCompareColor = DorteRo.Properties.Settings.Default.CompareActualColor;
                public Color tvRelativeColor = DorteRo.Properties.Settings.Default.RelativeColor;

                public Color taPriceColor = DorteRo.Properties.Settings.Default.taPriceColor;
                public Color taOverlayIColor = DorteRo.Properties.Settings.Default.taOverlayIColor;
                public Color taOverlayIIColor = DorteRo.Properties.Settings.Default.taOverlayIIColor;
                public Color taOverlayI2Color = DorteRo.Properties.Settings.Default.taOverlayI2Color;
                public Color taOverlayII2Color = DorteRo.Properties.Settings.Default.taOverlayII2Color;
                public Color taUpCloseColor = Color.White;
                public Color taDownCloseColor = Color.Red;
                public Color taHiLoColor = Color.White;

                public Color ovMeanMedianRegTrendColor = DorteRo.Properties.Settings.Default.ovMeanMedianRegTrendColor;

                /// <summary>
                /// These five are the only colours read from the mainCommon section of the palette
                /// element.
                /// </summary>
                public System.Drawing.Color MainTickerActualColor = DorteRo.Properties.Settings.Default.MainTickerActualColor;
                public System.Drawing.Color MainTickerEstimateColor = DorteRo.Properties.Settings.Default.MainTickerEstimateColor;
                public System.Drawing.Color CompareActualColor = DorteRo.Properties.Settings.Default.CompareActualColor;
                public System.Drawing.Color CompareEstimateColor = DorteRo.Properties.Settings.Default.CompareEstimateColor;
                public System.Drawing.Color RelativeColor = DorteRo.Properties.Settings.Default.RelativeColor;

                /// <summary>
                /// Reads no XML, so every colour keeps its initializer or settings value.
                /// </summary>
                public Palette()
                {
                        if (DorteRo.AdditionalServices.Default.ShowChartsGradient)
                                this.backColor = Color.FromArgb(0, 0, 0);
                }

                /// <summary>
                /// Field initializers run before this body, so InitPalette overrides the
                /// settings-based defaults and not the other way round.
                /// </summary>
                public Palette(string name, bool itIsReport)
                {
                        InitPalette(name, itIsReport);
                }

                /// <summary>
                /// Loads the named palette onto this instance; itIsReport matters only in the final
                /// background step. A name with no matching element leaves every colour untouched
                /// apart from paletteName. Any exception is reported and swallowed, including a
                /// null name, a missing resource or a bad attribute value. Colours applied before
                /// the failure stay, and the rest keep their defaults.
                /// </summary>
                public void InitPalette(string name, bool itIsReport)
                {
                    try
                    {
                        XmlDocument doc = new XmlDocument();
                        Assembly myassembly = System.Reflection.Assembly.GetExecutingAssembly();
                        // The XML is embedded in the assembly under this manifest name. If the
                        // resource is absent the stream is null and Load throws, which the catch
                        // reports.
                        System.IO.Stream str = myassembly.GetManifestResourceStream("DorteRo.commonManagement.StandardPalettes.xml");
                        doc.Load(str);

                        this.paletteName = name;
                        // The palette element is a direct child of standardPalettes named after
                        // the lower-cased palette name. For example, "darkDefault" looks up
                        // standardPalettes/darkdefault.
                        XmlNode palette = doc.SelectSingleNode("standardPalettes/" + name.ToLower());
                        if (palette != null)
                        {
                                // Each step below reads one path relative to the palette element
                                // and assigns only when GetColor returns something other than
                                // Color.Empty. An XML colour of 0,0,0 still counts, because
                                // FromArgb gives an opaque black that is not equal to Empty.
                                Color color = Color.Empty;

                                color = GetColor(palette, "mainCommon/MainTickerActualColor");
                                if (!color.Equals(Color.Empty))
                                        this.MainTickerActualColor = color;
                                color = GetColor(palette, "mainCommon/MainTickerEstimateColor");
                                if (!color.Equals(Color.Empty))
                                        this.MainTickerEstimateColor = color;
                                color = GetColor(palette, "mainCommon/CompareActualColor");
                                if (!color.Equals(Color.Empty))
                                        this.CompareActualColor = color;
                                color = GetColor(palette, "mainCommon/CompareEstimateColor");
                                if (!color.Equals(Color.Empty))
                                        this.CompareEstimateColor = color;
                                color = GetColor(palette, "mainCommon/RelativeColor");
                                if (!color.Equals(Color.Empty))
                                        this.RelativeColor = color;

                                color = GetColor(palette, "spreadCommon/spreadLabelsColor");
                                if (!color.Equals(Color.Empty))
                                        this.spreadLabelsColor = color;
                                color = GetColor(palette, "spreadCommon/spreadBodyForeColor");
                                if (!color.Equals(Color.Empty))
                                        this.spreadBodyForeColor = color;
                                color = GetColor(palette, "spreadMainCommon/spreadMainTitle");
                                if (!color.Equals(Color.Empty))
                                        this.spreadMainTitle = color;
                                color = GetColor(palette, "spreadMainCommon/spreadMainSubTitle");
                                if (!color.Equals(Color.Empty))
                                        this.spreadMainSubTitle = color;
                                color = GetColor(palette, "spreadMainCommon/spreadMainBodyColor");
                                if (!color.Equals(Color.Empty))
                                        this.spreadMainBodyColor = color;
                                color = GetColor(palette, "spreadMainCommon/spreadMainBodyForeColor");
                                if (!color.Equals(Color.Empty))
                                        this.spreadMainBodyForeColor = color;

                                // The gradient override in this block applies to darkDefault only,
                                // and the final block below may replace backColor again.
                                color = GetColor(palette, "chartCommon/BackColor");
                                if (!color.Equals(Color.Empty))
                                {
                                        this.backColor = color;
                                        // The check uses paletteName, so a caller passing
                                        // "DarkDefault" loads the same XML element but skips this
                                        // override.
                                        if (DorteRo.AdditionalServices.Default.ShowChartsGradient && (paletteName == "darkDefault"))
                                                this.backColor = Color.FromArgb(0, 0, 0);
                                }
                                color = GetColor(palette, "chartCommon/MainTicksColor");
                                if (!color.Equals(Color.Empty))
                                        this.mainTicks = color;
                                color = GetColor(palette, "chartCommon/MinorTicksColor");
                                if (!color.Equals(Color.Empty))
                                        this.minorTicks = color;
                                color = GetColor(palette, "chartCommon/LabelsColor");
                                if (!color.Equals(Color.Empty))
                                        this.labels = color;
                                color = GetColor(palette, "chartCommon/GridColor");
                                if (!color.Equals(Color.Empty))
                                        this.grid = color;
                                color = GetColor(palette, "chartCommon/HeaderColor");
                                if (!color.Equals(Color.Empty))
                                        this.header = color;
                                color = GetColor(palette, "chartCommon/WallsColor");
                                if (!color.Equals(Color.Empty))
                                        this.walls = color;
                                color = GetColor(palette, "chartCommon/BorderColor");
                                if (!color.Equals(Color.Empty))
                                        this.border = color;

                                // Top-view colours come from their own nodes, not from the
                                // mainCommon ones read above.
                                color = GetColor(palette, "chartTopView/MetricColor");
                                if (!color.Equals(Color.Empty))
                                        this.tvMetricColor = color;
                                color = GetColor(palette, "chartTopView/MetricCompareColor");    
                                if (!color.Equals(Color.Empty))
                                        this.tvMetricCompareColor = color;
                                color = GetColor(palette, "chartTopView/RelativeColor");  
                                if (!color.Equals(Color.Empty))
                                        this.tvRelativeColor = color;

                                color = GetColor(palette, "chartPerformance/PriceColor");
                                if (!color.Equals(Color.Empty))
                                        this.perfPriceColor = color;
                                color = GetColor(palette, "chartPerformance/PriceCompareColor");
                                if (!color.Equals(Color.Empty))
                                        this.perfPriceCompareColor = color;

                                color = GetColor(palette, "chartFundamental/MetricAbsColor");
                                if (!color.Equals(Color.Empty))
                                        this.fundMetricAbsColor = color;
                                // Node names here differ from field names: MetricGrwColor feeds
                                // fundMetricGrColor and CompareGrwColor feeds fundCompareGrColor.
                                // Renaming either side means keeping the other in step.
                                color = GetColor(palette, "chartFundamental/MetricGrwColor");
                                if (!color.Equals(Color.Empty))
                                        this.fundMetricGrColor = color;
                                color = GetColor(palette, "chartFundamental/CompareGrwColor");
                                if (!color.Equals(Color.Empty))
                                        this.fundCompareGrColor = color;

                                color = GetColor(palette, "chartRelative/PriceColor");
                                if (!color.Equals(Color.Empty))
                                        this.relPriceColor = color;
                                // The node path is spelled MericColor, matching the field name.
                                // Both spellings must stay as they are for the lookup to match.
                                color = GetColor(palette, "chartRelative/MericColor");
                                if (!color.Equals(Color.Empty))
                                        this.relMericColor = color;

                                color = GetColor(palette, "chartValuation/MetricColor");
                                if (!color.Equals(Color.Empty))
                                        this.valMetricColor = color;
                                color = GetColor(palette, "chartValuation/CompareColor");
                                if (!color.Equals(Color.Empty))
                                        this.valCompareColor = color;

                                color = GetColor(palette, "chartTechnicalAnalysis/PriceColor");
                                if (!color.Equals(Color.Empty))
                                        this.taPriceColor = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/OverlayIColor");
                                if (!color.Equals(Color.Empty))
                                        this.taOverlayIColor = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/OverlayIIColor");
                                if (!color.Equals(Color.Empty))
                                        this.taOverlayIIColor = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/OverlayI2Color");
                                if (!color.Equals(Color.Empty))
                                        this.taOverlayI2Color = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/OverlayII2Color");
                                if (!color.Equals(Color.Empty))
                                        this.taOverlayII2Color = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/UpCloseColor");
                                if (!color.Equals(Color.Empty))
                                        this.taUpCloseColor = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/DownCloseColor");
                                if (!color.Equals(Color.Empty))
                                        this.taDownCloseColor = color;
                                color = GetColor(palette, "chartTechnicalAnalysis/HiLoColor");
                                if (!color.Equals(Color.Empty))
                                        this.taHiLoColor = color;
                                color = GetColor(palette, "chartOverlay/ovMeanMedianRegTrendColor");
                                if (!color.Equals(Color.Empty))
                                        this.ovMeanMedianRegTrendColor = color;

                                // The background is resolved last so that it wins over
                                // chartCommon/BackColor. With the export flag set, every palette
                                // gets white. With the flag clear, gradients on and not a report,
                                // darkDefault gets black and any other palette white. With the
                                // flag clear and either gradients off or a report, the XML or
                                // default value stays. The whole block runs only when the palette
                                // element was found.
                                if (!DorteRo.Constants.ConstantsHolder.ignoreGradientForChartExport)
                                {
                                        if (DorteRo.AdditionalServices.Default.ShowChartsGradient &&
                                                !itIsReport)
                                        {
                                                if (paletteName == "darkDefault")
                                                        this.backColor = Color.FromArgb(0, 0, 0);
                                                else
                                                        this.backColor = Color.FromArgb(255, 255, 255);
                                        }
                                }
                                else
                                        this.backColor = Color.FromArgb(255, 255, 255);
                        }
                    }
                    catch(Exception ex)
                    {
                        // Failures are logged through the shared report routine and not rethrown,
                        // so construction of a Palette never fails here.
                        CommonFunctions.ExceptionReport(ex, "Try Init Palette");
                    }
                }

                /// <summary>
                /// Turns the node at path into an opaque colour built from its R, G and B
                /// attributes. A missing node, or one with no attributes, returns Color.Empty,
                /// which callers read as "keep the default".
                /// </summary>
                private Color GetColor(XmlNode palette, string path)
                {
                        // Color.Empty doubles as the not-found marker. No node can produce it,
                        // since parsed colours always have alpha 255.
                        Color color = Color.Empty;

                        XmlNode colorNode = palette.SelectSingleNode(path);
                        if (colorNode != null)
                        {
                                XmlAttributeCollection attributes = colorNode.Attributes;

                                if (attributes != null)
                                {
                                        // Once any attribute is present, R, G and B are all
                                        // required. A missing one gives a null attribute and a
                                        // NullReferenceException, and a non-integer value makes
                                        // Parse throw. Either exception propagates to the catch in
                                        // InitPalette and stops the remaining lookups.
                                        if (attributes.Count > 0)
                                        {
                                                int red = 0, green = 0, blue = 0;

                                                XmlAttribute atr = (XmlAttribute)attributes.GetNamedItem("R");
                                                red = Int32.Parse(atr.Value);

                                                atr = (XmlAttribute)attributes.GetNamedItem("G");
                                                green = Int32.Parse(atr.Value);

                                                atr = (XmlAttribute)attributes.GetNamedItem("B");
                                                blue = Int32.Parse(atr.Value);

                                                // FromArgb with three arguments sets alpha to 255
                                                // and throws ArgumentException for any component
                                                // outside 0 to 255, for example R="300".
                                                color = Color.FromArgb(red, green, blue);
                                        }
                                }
                        }
                        return color;
                }

        }
}
