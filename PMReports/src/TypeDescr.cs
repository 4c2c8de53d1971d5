/*
 * Describes one type entry with a name, an optional prefix, a full name, a chart label and a flag,
 * and round-trips it through XML. WriteXmlTypeDescr writes a TypeDescr element with one attribute
 * per field, and CreateFromXML rebuilds an instance from such an element. Equality and hashing
 * compare Name, FullName, ChartName and Unclass but not Prefix.
 */
using System;
using System.Xml;

namespace PMReports
{
    public class TypeDescr
    {
        public String Name = "";
        public String Prefix = "";
        public String FullName = "";
        public String ChartName = "";
        /// <summary>
        /// Defaults to false. It reaches XML only when true, and a missing attribute reads back as
        /// false, so the round trip keeps its value.
        /// </summary>
        public Boolean Unclass = false;
        public TypeDescr(String sName, String sPrefix, String sFullName, String sChartName)
        {
            this.Name = sName;
            this.Prefix = sPrefix;
            this.FullName = sFullName;
            this.ChartName = sChartName;
        }
        /// <summary>
        /// Prefix becomes empty and Unclass keeps its false default.
        /// </summary>
        public TypeDescr(String sName, String sFullName, String sChartName)
        {
            this.Name = sName;
            this.Prefix = "";
            this.FullName = sFullName;
            this.ChartName = sChartName;
        }
        public TypeDescr(String sName, String sFullName, String sChartName, Boolean bUncl)
        {
            this.Name = sName;
            this.Prefix = "";
            this.FullName = sFullName;
            this.ChartName = sChartName;
            this.Unclass = bUncl;
        }
        public TypeDescr(String sName, String sPrefix, String sFullName, String sChartName, Boolean bUncl)
        {
            this.Name = sName;
            this.Prefix = sPrefix;
            this.FullName = sFullName;
            this.ChartName = sChartName;
            this.Unclass = bUncl;
        }
        /// <summary>
        /// Only ChartName is returned, so descriptors with different names but the same chart label
        /// print alike.
        /// </summary>
        public override String ToString()
        {
            return ChartName;
        }
        /// <summary>
        /// Any exception from the writer is swallowed and reported as false. Elements or attributes
        /// written before the failure stay in the writer's output.
        /// </summary>
        public Boolean WriteXmlTypeDescr(XmlWriter writer)
        {
            try
            {
                writer.WriteStartElement("TypeDescr");
                writer.WriteAttributeString("Name", Name);
                writer.WriteAttributeString("Prefix", Prefix);
                writer.WriteAttributeString("FullName", FullName);
                writer.WriteAttributeString("ChartName", ChartName);
                // Boolean.ToString gives "True", which Boolean.Parse in CreateFromXML accepts.
                if (Unclass)
                    writer.WriteAttributeString("Unclass", Unclass.ToString());
                writer.WriteEndElement();
                return true;
            }
            catch (Exception)
            {
                return false;
            }
        }
        public override bool Equals(object obj)
        {
            if ((obj == null) || (GetType() != obj.GetType()))
                return false;
            TypeDescr td = (TypeDescr)obj;
            // Prefix is left out, so descriptors that differ only in Prefix are equal. Strings are
            // compared ordinally and case-sensitively.
            return this.Name == td.Name && this.FullName == td.FullName && this.ChartName == td.ChartName && this.Unclass == td.Unclass;
        }
        public override int GetHashCode()
        {
            // Uses the same four members as Equals, so equal instances always hash alike.
            return Tuple.Create(Name, FullName, ChartName, Unclass).GetHashCode();
        }
        public static bool operator ==(TypeDescr a, TypeDescr b)
        {
            // When both are null this returns true. The casts to object below stop the null checks
            // from calling this operator again.
            if (ReferenceEquals(a, b))
            {
                return true;
            }
            if (((object)a == null) || ((object)b == null))
            {
                return false;
            }
            return a.Equals(b);
        }
        public static bool operator !=(TypeDescr a, TypeDescr b)
        {
            return !(a == b);
        }
        /// <summary>
        /// The element name is not checked. Attributes that are missing keep their defaults of
        /// empty string or false. Any exception, such as a null node or an unparsable Unclass
        /// value, yields null.
        /// </summary>
        public static TypeDescr CreateFromXML(XmlNode nodeTypeDescr)
        {
            try
            {
                XmlAttribute xmlAttr;

                String sName = "", sPrefix = "", sFullName = "", sChartName = "";
                Boolean bUncl = false;

                xmlAttr = (XmlAttribute)nodeTypeDescr.Attributes.GetNamedItem("Name");
                if (xmlAttr != null)
                    sName = xmlAttr.Value;
                xmlAttr = (XmlAttribute)nodeTypeDescr.Attributes.GetNamedItem("Prefix");
                if (xmlAttr != null)
                    sPrefix = xmlAttr.Value;
                xmlAttr = (XmlAttribute)nodeTypeDescr.Attributes.GetNamedItem("FullName");
                if (xmlAttr != null)
                    sFullName = xmlAttr.Value;
                xmlAttr = (XmlAttribute)nodeTypeDescr.Attributes.GetNamedItem("ChartName");
                if (xmlAttr != null)
                    sChartName = xmlAttr.Value;
                xmlAttr = (XmlAttribute)nodeTypeDescr.Attributes.GetNamedItem("Unclass");
                // Parse accepts "true" or "false" in any case, with surrounding whitespace.
                // Anything else, such as "1", throws and the method returns null.
                if (xmlAttr != null)
                    bUncl = Boolean.Parse(xmlAttr.Value);

                return new TypeDescr(sName, sPrefix, sFullName, sChartName, bUncl);
            }
            catch (Exception)
            {
                return null;
            }
        }
    }
}
