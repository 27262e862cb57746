/*
 * A read-only data item for a metering device's installation date, keyed by
 * EDataItem.InstallationDate. Its name and description come from multi-language entries.
 * CreateNewDataItem parses the creation parameters' string into a new instance.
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
	public class DataItemInstallationDateIR : DataItemDateTime, IDataCreator
	{
		/// <summary>
		/// The default is an empty TaldetecDateOnly, but the public constructor passes any value to
		/// the base without date-only wrapping.
		/// </summary>
		private DataItemInstallationDateIR()
			: this(null, TaldetecDateOnly.GetEmpty(), false, null)
		{ }

		public DataItemInstallationDateIR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.InstallationDate, value_, isValid_, category_)
		{
			// Explicitly made visible before the item is locked read-only.
			this.SetUIState(DataItem.EUiState.Invisible, false);

			this.SetUIState(DataItem.EUiState.ReadOnly, true);
		}

		public override string TranslatedName
		{
			get
			{
				string retVal = ml.ml_string(4010, "Installation date");
				return retVal;
			}
		}

		public override string Description
		{
			get
			{
				string retVal = ml.ml_string(4011, "Metering device installation date.");
				return retVal;
			}
		}

		/// <summary>
		/// Returns null if the string does not convert. Otherwise the new item joins this item's
		/// ItemCollection with the parameters' validity and category.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
			DbString val = dataParams_.ValueAsString;
			Object valuObj = this.ConvertFromString(val);
            if (valuObj != null)
			{
				retVal = new DataItemInstallationDateIR(ItemCollection, ((TaldetecDateTime)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
