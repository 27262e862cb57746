/*
 * A read-only temperature item keyed by EDataItem.LastSaisonMaxTemp, built on
 * DataItemTemperatureDoubleConvertion from an int raw value. Turning that int into the shown
 * temperature is left to the base class. Its name is the base Name, and its description is a fixed
 * English string.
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
	public class DataItemLastSaisonMaxTempR : DataItemTemperatureDoubleConvertion
	{
		private DataItemLastSaisonMaxTempR()
			: this(null, 0, false, null)
		{ }

		public DataItemLastSaisonMaxTempR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastSaisonMaxTemp, value_, isValid_, category_)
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
                return "Last Saison Max Temp";
			}
		}
	}
}
