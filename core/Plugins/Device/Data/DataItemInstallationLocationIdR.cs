/*
 * The read-only installation-location code, keyed by EDataItem.InstallationLocationId. It inherits
 * the base's checks, formatting, name and description. CreateNewDataItem converts the creation
 * parameters' string and builds a new instance in this item's collection, or returns null when
 * conversion gives nothing.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Common.Attributes;

namespace Taldetec.Plugins.Device.Data
{
	[Serializable]
	[ReadOnly(true)]
	public class DataItemInstallationLocationIdR : DataItemInstallationLocationIdBase, IDataCreator
	{
		private DataItemInstallationLocationIdR()
			: this(null, 0, false, null)
		{ }

		public DataItemInstallationLocationIdR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.InstallationLocationId, value_, isValid_, category_)
		{
			SetUIState(EUiState.ReadOnly, true);
		}

		/// <summary>
		/// The converted object is cast to Int32, so the converter must produce an int for this
		/// type.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem retVal = null;
            var val = dataParams_.ValueAsString;
			var valuObj = this.ConvertFromString(val);
			if (valuObj != null) {
				retVal = new DataItemInstallationLocationIdR(ItemCollection, ((Int32)valuObj), dataParams_.Valid, dataParams_.Category);
			}
			return retVal;
		}
	}
}
