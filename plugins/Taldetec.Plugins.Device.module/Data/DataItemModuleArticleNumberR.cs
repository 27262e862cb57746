/*
 * Defines a read-only data item that holds an article number as raw bytes. It is created masked,
 * with a formatted representation, and it can rebuild itself from its stored string.
 */
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data;
using Taldetec.Data;
using System;

namespace Taldetec.Plugins.Device.module.Data
{
    /// <summary>
    /// Article number
    /// </summary>

	[Serializable]
	[ReadOnly(true)]
	public class DataItemModuleArticleNumberR : DataItemParameterSetIdentStringBase, IDataCreator
	{
		/// <summary>
		/// Passes a null byte array, so the base type must accept an empty value.
		/// </summary>
		private DataItemModuleArticleNumberR() : this(null, null, false, null) {return;}

		public DataItemModuleArticleNumberR(DataItemCollection itemCollection_, byte[] value_, bool valid_, DataItemCategory category_)
			: base(itemCollection_, value_, valid_, category_)
		{
			SetUIState(EUiState.Masked, true);
			FormattedRepresentation = true;
		}

		/// <summary>
		/// The converted value is cast directly to byte[], so a converter that returns any other
		/// type throws here; a null conversion returns null.
		/// </summary>
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem newItem = null;
			DbString sValue = dataParams_.ValueAsString;
			object objVal = ConvertFromString(sValue);
			if (objVal != null)
			{
				byte[] byteVal = (byte[])objVal;
				newItem = new DataItemModuleArticleNumberR(ItemCollection, byteVal, dataParams_.Valid, dataParams_.Category);
			}
			return newItem;
		}

	}// DataItemModuleArticleNumberR
}
