using System;
using System.ComponentModel;

namespace SolbeTix.Utils
{
	/// <summary>
	/// Property-grid converters of NavigationElement: each offers a fixed list of values for a
	/// string property.
	/// </summary>
	public abstract class TypeListConverter : StringConverter
	{
		protected abstract string[] Values { get; }

		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context)
		{
			return false;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(Values);
		}
	}

	/// <summary>
	/// Element kind: a tab (report class), a group or an item.
	/// </summary>
	public class TypeNameConverter : TypeListConverter
	{
		protected override string[] Values
		{
			get { return new string[] { "TAB", "GROUP", "ITEM" }; }
		}
	}

	/// <summary>
	/// Content of a view area.
	/// </summary>
	public class TypeContanerConverter : TypeListConverter
	{
		protected override string[] Values
		{
			get { return new string[] { "Chart", "Table", "None" }; }
		}
	}

	/// <summary>
	/// Scale of the main chart.
	/// </summary>
	public class TypeScaleConverter : TypeListConverter
	{
		protected override string[] Values
		{
			get { return new string[] { "LINEAR", "LOG" }; }
		}
	}

	/// <summary>
	/// Entitlement an element needs; empty for none.
	/// </summary>
	public class TypeEntitlementConverter : TypeListConverter
	{
		protected override string[] Values
		{
			get { return new string[] { "", "StyleAnalysis", "Digest", "Consensus", "SegmentRevenue", "ResearchDelivery" }; }
		}
	}
}
