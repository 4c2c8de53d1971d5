/*
 * Defines numeric intervals with bounds that can each be inclusive or exclusive, and a named rule
 * set that places a dividend value into one of them. DivRules stores intervals in a SortedList
 * keyed by lower bound, so every lookup scans in ascending Low order and returns the first match.
 * Both types write themselves as XML elements. Static readers rebuild them and return null when
 * any required attribute is missing, unparsable or out of order.
 */
using System;
using System.Collections;
using System.Xml;

namespace PMReports
{
public class Interval
{
	public const	double	POSITIVE_INFINITY = Double.PositiveInfinity;
	public const	double	NEGATIVE_INFINITY = Double.NegativeInfinity;
	/// <summary>
	/// Sentinel keys placed beside the real lower bounds in the list built by GetItervals.
	/// </summary>
	public const	double	NA = 99.999999e6;
	public const	double	CASH = 100.00e6;

	public const	string	MINUS_INF = "-∞";
	public const	string	PLUS_INF = "+∞";
	public const	string	INF = "∞";

	public double	Low = NEGATIVE_INFINITY;
	public double	High = POSITIVE_INFINITY;
	public string Name = "";
	public string	LeftCompare = "<=";
	public string	RightCompare = "<";

	/// <summary>
	/// When low exceeds high, all arguments are ignored and the object keeps its defaults: an
	/// unnamed interval from −∞ to +∞ with "&lt;=" and "&lt;".
	/// </summary>
	public	Interval(string name, double low, double high, string left_comp, string right_comp)
	{
		if (low <= high)
		{
			Low = low;
			High = high;
			Name = name;
			LeftCompare = left_comp;
			RightCompare = right_comp;
		}
	}

	// text representation
	public string LowText
	{
		// Infinite bounds render as the symbols above; finite ones use the current culture's
		// number format.
		get
		{
			if (Low == NEGATIVE_INFINITY)
				return MINUS_INF;
			else if (Low == POSITIVE_INFINITY)
				return PLUS_INF;
			else
				return Low.ToString();
		}
	}
	public string HighText
	{
		get
		{
			if (High == NEGATIVE_INFINITY)
				return MINUS_INF;
			else if (High == POSITIVE_INFINITY)
				return PLUS_INF;
			else
				return High.ToString();
		}
	}

	public	bool	WriteXmlReport(XmlWriter writer)
	{
		try
		{
		writer.WriteStartElement("Interval");
		writer.WriteAttributeString("Name", Name);
		writer.WriteAttributeString("Low", Low.ToString());
		writer.WriteAttributeString("High", High.ToString());
		writer.WriteAttributeString("LeftCompare", LeftCompare.ToString());
		writer.WriteAttributeString("RightCompare", RightCompare.ToString());
		writer.WriteEndElement();
		return true;
		}
		catch
		{
			return false;
		}
	}

	/// <summary>
	/// Name, Low and High are required and Low must not exceed High; a missing comparison attribute
	/// keeps the default "&lt;=" or "&lt;".
	/// </summary>
	public static Interval CreateFromXmlReport(XmlNode di)
	{
		string name;
		string leftCompare = "<=";
		string rightCompare = "<";
		double low, high;

		XmlAttribute xr = (XmlAttribute)di.Attributes.GetNamedItem("Name");
		if (xr != null)
		{
			name = xr.Value;
		}
		else return null;

		xr = (XmlAttribute)di.Attributes.GetNamedItem("Low");
		if (xr == null)
			return null;

		if (!double.TryParse(xr.Value, out low))
			return null;

		xr = (XmlAttribute)di.Attributes.GetNamedItem("High");
		if (xr == null)
			return null;

		if (!double.TryParse(xr.Value, out high))
			return null;

		xr = (XmlAttribute)di.Attributes.GetNamedItem("LeftCompare");
		if (xr != null)
		{
			leftCompare = xr.Value;
		}

		xr = (XmlAttribute)di.Attributes.GetNamedItem("RightCompare");
		if (xr != null)
		{
			rightCompare = xr.Value;
			// Files with LeftCompare "=" and an empty RightCompare are read as an equality
			// interval closed at both ends.
			if (rightCompare == "" && leftCompare == "=") // compatibility old and new version
				rightCompare = "=";
		}

		if (low > high)
			return null;

		return new Interval(name, low, high, leftCompare, rightCompare);
	}

	// check weather the dividend falls into the interval
	public bool IsInInterval(double d)
	{
		// Both flags start false, so a comparison string other than those tested leaves a flag
		// unset and the value is rejected. Example: Low 2, High 5 with "<=" and "<" accepts 2 and
		// 4.9 but not 5.
		bool bLowOk = false, bHighOk = false;
		if (LeftCompare == "<=" || LeftCompare == "=")
		{
			bLowOk = d >= Low;
			if (!bLowOk) return false;
		}
		if (LeftCompare == "<")
		{
			bLowOk = d > Low;
			if (!bLowOk) return false;
		}
		if (RightCompare == "<")
		{
			bHighOk = d < High;
			if (!bHighOk) return false;
		}
		if (RightCompare == "<=" || RightCompare == "=" || ((LeftCompare == "=") && RightCompare == ""))
		{
			bHighOk = d <= High;
			if (!bHighOk) return false;
		}
		return bLowOk && bHighOk;
	}

}

public class DivRules : System.Collections.SortedList
{
	public	string	Name = "";
	public DivRules(string name)
	{
		Name = name;
	}

	/// <summary>
	/// Each lower bound may appear only once; a second interval with the same Low is refused and
	/// false is returned.
	/// </summary>
	public bool AddInterval(Interval inter)
	{
		if (ContainsKey(inter.Low))
			return false;

		this.Add(inter.Low, inter);
		return true;
	}

	// find name of dividend's interval
	public string GetItervalName(double d)
	{
		// The first interval in ascending Low order that contains d wins, so overlapping intervals
		// resolve to the one starting lowest.
		foreach (DictionaryEntry de in this)
		{
			Interval i = (Interval)de.Value;
			if (i != null && i.IsInInterval(d))
				return i.Name;
		}
		return "N/A";
	}

	// find lower bound of name of dividend's interval
	public string GetItervalLow(string s)
	{
		double dValue;

		if (!double.TryParse(s, out dValue))
			return "N/A";
		foreach (DictionaryEntry de in this)
		{
			Interval i = (Interval)de.Value;
			if (i != null && i.IsInInterval(dValue))
				return i.LowText;
		}
		return "N/A";
	}

	// find dividends interval name by its lower bound
	public string GetItervalNameByLow(string lowtext)
	{
		if (lowtext == "N/A")
			return "N/A";

		foreach (DictionaryEntry de in this)
		{
			Interval i = (Interval)de.Value;
			if (i != null && i.LowText == lowtext)
				return i.Name;
		}

		//for dorvera cash
		if (lowtext == GroupBy.DORVERA_CASH.Name)
		{
			// A cash group name that matches no interval's lower-bound text maps to this fixed
			// name.
			return "ZZCASH";
		}


		return "N/A";
	}

	// list of lower bounds of dividends
	public System.Collections.SortedList GetItervals()
	{
		// The result maps each lower bound to its display text; SortedList.Add throws on a
		// duplicate key, so no interval may start at NA or CASH.
		SortedList ItervalList = new System.Collections.SortedList();

		ItervalList.Add(Interval.NA, "N/A");
		ItervalList.Add(Interval.CASH, GroupBy.DORVERA_CASH.Name);

		foreach (DictionaryEntry de in this)
		{
			Interval i = (Interval)de.Value;
			if (i != null)
				ItervalList.Add(i.Low, i.LowText);
		}
		return ItervalList;
	}

	public bool WriteXmlReport(XmlWriter writer)
	{
		try
		{
		writer.WriteStartElement("DivIntervals");
		writer.WriteAttributeString("Name", Name);
		writer.WriteAttributeString("Count", Count.ToString());

		foreach (DictionaryEntry de in this)
		{
			Interval di = (Interval)de.Value;
			di.WriteXmlReport(writer);
		}

		writer.WriteEndElement();

		return true;
		}
		catch
		{
			// Any writer exception returns false, possibly after part of the element has already
			// been written.
			return false;
		}
	}

	public static DivRules CreateFromXmlReport(XmlNode root)
	{
		//read dividend intervals from xml
		XmlNode di = root.SelectSingleNode("DivIntervals");
		if (di == null)
			return null;

		string	name = "";

		XmlAttribute xr = (XmlAttribute)di.Attributes.GetNamedItem("Name");
		if (xr != null)
		{
			name = xr.Value;
		}


		XmlNodeList nl = di.SelectNodes("Interval");
		Interval i;
		int iRead = 0;
		DivRules dr = new DivRules(name);
		foreach (XmlNode node in nl)
		{
			iRead++;
			// One unreadable interval or a duplicate lower bound discards the whole rule set.
			i = Interval.CreateFromXmlReport(node);
			if (i == null)
				return null;

			if (!dr.AddInterval(i))
				return null;
		}

		return dr;
	}
}
}
