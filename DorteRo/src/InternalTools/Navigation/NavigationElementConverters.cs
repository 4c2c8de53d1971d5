/*
 * Gives string properties in a property grid a drop-down of fixed choices. Each class extends
 * StringConverter, reports that standard values exist and builds a new array of them on every
 * call. The four classes differ only in their lists.
 */
using System;
using System.ComponentModel;

using DorteRo.commonManagement;

namespace DorteRo.InternalTools.Navigation
{
	/// <summary>
	/// Drop-down value lists of the NavigationElement properties in the navigation designer's
	/// property grid. Other text can still be typed.
	/// </summary>
	public class TypeNameConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			// Without true here the grid shows a plain text box and never calls GetStandardValues.
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// The items appear in the drop-down in this order, and they come from CommonFunctions
			// constants, so changing those constants changes the list.
			return new StandardValuesCollection(new string[] {
				CommonFunctions.TYPE_TAB, CommonFunctions.TYPE_ROOT, CommonFunctions.TYPE_ROOT_ITEM, CommonFunctions.TYPE_ITEM });
		}
	}

	public class TypeContanerConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			// Unlike TypeNameConverter, these choices are string literals rather than
			// CommonFunctions constants.
			return new StandardValuesCollection(new string[] { "NONE", "Chart", "Table" });
		}
	}

	public class TypeScaleConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(new string[] {
				CommonFunctions.MAIN_CHART_SCALE_LINEAR, CommonFunctions.MAIN_CHART_SCALE_LOG });
		}
	}

	public class TypeEntitlementConverter : StringConverter
	{
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context)
		{
			return true;
		}

		public override StandardValuesCollection GetStandardValues(ITypeDescriptorContext context)
		{
			return new StandardValuesCollection(new string[] { "All", "Common", "Institutional", "Broker" });
		}
	}
}
