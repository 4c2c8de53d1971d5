// Stand-in for Steema TeeChart (not available here): only the members this suite calls.
// The value lists of a series (X, Y, Open, High, Low, Close...).
using System;
using System.Collections.Generic;
using System.Linq;

namespace Steema.TeeChart.Styles
{
	/// <summary>
	/// Each ValueList keeps its numbers in one List&lt;double&gt; that its value members read or
	/// change directly. ColorList and StringList pad with Color.Empty or "" when a setter indexes
	/// past the end, and return that filler when a getter does.
	/// </summary>
	public enum ValueListOrder { None, Ascending }

	public class ValueList
	{
		internal readonly List<double> values = new List<double>();

		public ValueList(Series series, string name) { Series = series; Name = name; DataMember = name; }

		public Series Series { get; internal set; }
		public string Name { get; set; }
		public string DataMember { get; set; }
		public bool DateTime { get; set; }
		public ValueListOrder Order { get; set; }
		public int Count { get { return values.Count; } }
		public double this[int index]
		{
			get { return values[index]; }
			set { values[index] = value; }
		}
		public double[] Value
		{
			get { return values.ToArray(); }
			set { values.Clear(); if (value != null) values.AddRange(value); }
		}
		public double Maximum { get { return values.Count == 0 ? 0 : values.Max(); } }
		public double Minimum { get { return values.Count == 0 ? 0 : values.Min(); } }
		public double Total { get { return values.Sum(); } }
		public double First { get { return values.Count == 0 ? 0 : values[0]; } }
		public double Last { get { return values.Count == 0 ? 0 : values[values.Count - 1]; } }
		public int IndexOf(double value) { return values.IndexOf(value); }
		public void Clear() { values.Clear(); }
		public void RemoveAt(int index) { values.RemoveAt(index); }
		public void RemoveRange(int index, int count) { if (index < values.Count) values.RemoveRange(index, Math.Min(count, values.Count - index)); }
		public System.DateTime AsDateTime(int index) { return System.DateTime.FromOADate(values[index]); }
	}

	/// <summary>Per-point colours of a series; Color.Empty means "the series colour".</summary>
	public class ColorList : System.Collections.ArrayList
	{
		public new System.Drawing.Color this[int index]
		{
			get { return index < Count && base[index] is System.Drawing.Color c ? c : System.Drawing.Color.Empty; }
			set { while (Count <= index) Add(System.Drawing.Color.Empty); base[index] = value; }
		}
	}

	/// <summary>The value lists of a series.</summary>
	public class ValuesLists : List<ValueList> { }

	/// <summary>Per-point labels of a series.</summary>
	public class StringList : System.Collections.ArrayList
	{
		public new string this[int index]
		{
			get { return index < Count ? Convert.ToString(base[index]) : ""; }
			set { while (Count <= index) Add(""); base[index] = value; }
		}
	}
}
