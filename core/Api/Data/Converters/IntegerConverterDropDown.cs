/*
 * Marks integer properties as having a list of standard values that limits input to its entries,
 * while conversion stays with IntegerConverter.
 */
using System.ComponentModel;

namespace Taldetec.Api.Data.Converters
{
	public class IntegerConverterDropDown
		: IntegerConverter
	{
#region Overrides
		public override bool GetStandardValuesSupported(ITypeDescriptorContext context_)
		{
			return true;
		}

		public override bool GetStandardValuesExclusive(ITypeDescriptorContext context_)
		{
			return true;
		}
#endregion
	}
}
