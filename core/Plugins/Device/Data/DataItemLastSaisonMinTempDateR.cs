/*
 * A read-only date-time data item keyed by EDataItem.LastSaisonMinTempDate. It has only the public
 * constructor and no creator method, so instances are built directly from a collection, value,
 * validity and category. Its name is the base Name.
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
	public class DataItemLastSaisonMinTempDateR : DataItemDateTime
	{
		public DataItemLastSaisonMinTempDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastSaisonMinTempDate, value_, isValid_, category_)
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
                return "Last Saison Min Temp Date";
			}
		}
	}
}
