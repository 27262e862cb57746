/*
 * The abstract base for integer installation-location codes; the EDataItem id is left to
 * subclasses. Its attributes configure value checking (at most 8 symbols, a number mask,
 * mandatory, no zero fill) and formatting (zero fill, 8 places).
 */
using System;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
    [ValueCheckerAttribute(ZeroFill = false, MaxSymbols = 8, MaskType = EMaskType.Number, Mandatory = true)]
    [FormatValueAttribute(ZeroFill = true, SummaryPlaces= 8)]
    public abstract class DataItemInstallationLocationIdBase : DataItemInteger
	{
		/// <summary>
		/// Subclasses supply the EDataItem id. The name and description below are shared by all of
		/// them.
		/// </summary>
		protected DataItemInstallationLocationIdBase (DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, id_, value_, isValid_, category_)
		{ }

		public override string TranslatedName
		{
			get
			{
				string retVal = Api.ml.ml_string(52, "Installation location");
				return retVal;
			}
		}

		public override string Description
		{
			get
			{
				string retVal = ml.ml_string(4005, "Specifies a code for the installation location for the current metering device! You can allocate or choose this code freely.");
				return retVal;
			}
		}
	}
}
