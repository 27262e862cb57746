/*
 * A read-only HCA data item for device-measured energy, keyed by EDataItem.EnergyValue. Its
 * translated name is the untranslated base Name.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
	public class DataItemEnergyR : DataItemHCA
	{
		private DataItemEnergyR()
			: this(null, 0.0, false, 0, 0, null)
		{ }

		/// <summary>
		/// The argument order differs from the base constructor, which takes the category before
		/// the decimal places and the maximum value.
		/// </summary>
		public DataItemEnergyR(DataItemCollection itemCollection_, double value_, bool isValid_, int decimalPlaces_, uint maxValue_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.EnergyValue, value_, isValid_, category_, decimalPlaces_, maxValue_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
				return base.Name;
			}
		}

		public override string Description
		{
			get
			{
				return "Device measured energy";
			}
		}
	}
}
