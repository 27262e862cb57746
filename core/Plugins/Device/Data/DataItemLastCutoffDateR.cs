/*
 * A read-only last cut-off date data item, keyed by EDataItem.LastCutoffDate and named by the base
 * Name. CreateNewDataItem turns the creation parameters' string into a TaldetecDateTime with this
 * item's converter. It then builds a new instance in the same collection, or returns null when
 * conversion gives nothing.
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
	/// <summary>
	/// Read-only last cut-off date, kept as a full TaldetecDateTime.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	public class DataItemLastCutoffDateR : DataItemDateTime, IDataCreator
	{
		/// <summary>
		/// The default is an empty TaldetecDateOnly, even though the public constructor stores
		/// whatever date-time it receives.
		/// </summary>
		private DataItemLastCutoffDateR()
			: this(null, TaldetecDateOnly.GetEmpty(), false, null)
		{ }

		public DataItemLastCutoffDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.LastCutoffDate, value_, isValid_, category_)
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
                return "Last Cutoff Date";
			}
		}

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
			DbString val = dataParams_.ValueAsString;
			Object valuObj = this.ConvertFromString(val);
            if (valuObj != null)
			{
				retVal = new DataItemLastCutoffDateR(ItemCollection, ((TaldetecDateTime)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
