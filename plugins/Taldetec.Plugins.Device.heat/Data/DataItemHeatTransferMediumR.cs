/*
 * A read-only integer data item holding the device's heat transfer medium, shown through the
 * HeatTransferMediumConverter type converter. CreateNewDataItem builds a fresh item from creation
 * parameters. It converts the raw string only when the string starts with a digit, and otherwise
 * falls back to zero instead of failing.
 */
using System;


using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using System.ComponentModel;
using Taldetec.Plugins.Device.heat.Data.Converters;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// HeatTransferMedium. Read-only heat transfer medium of the device.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	[TypeConverter(typeof(HeatTransferMediumConverter))]
	public class DataItemHeatTransferMediumR : DataItemInteger, IDataCreator
	{
		#region constructor

		private DataItemHeatTransferMediumR()
			: this(null, 0, false, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="value_">initial memebr value</param>
		/// <param name="isValid_">Initial valid state</param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		public DataItemHeatTransferMediumR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatTransferMedium, value_, isValid_, category_)
		{
			SetUIState(DataItem.EUiState.ReadOnly, true);
		}

		#endregion // constructor

		#region public overriden members

		/// <summary>
		/// <see cref="DataItemValueBase.TranslatedName"/>
		/// </summary>
		public override string TranslatedName
		{
			get { return "HeatTransferMedium"; }
		} // TranslatedName

		#endregion // public overriden members

		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Starts at zero, so an empty string or one that does not start with a digit still
			// yields an item, with value 0, rather than no item.
			Object value = 0;
			if (!string.IsNullOrEmpty(dataParams_.ValueAsString.Data))
			{
				// Only the first character is checked: "3" is passed to ConvertFromString, while
				// "water" keeps the default 0.
				if (char.IsDigit(dataParams_.ValueAsString.Data, 0))
				{
					DbString rawValue = dataParams_.ValueAsString;
					value = ConvertFromString(rawValue);
				}
			}

			DataItem dItem = null;
			// Null arises only when ConvertFromString rejects a string that starts with a digit;
			// no item is then created and null is returned.
			if (value != null)
			{
				dItem = new DataItemHeatTransferMediumR(base.ItemCollection, (int)value,
					dataParams_.Valid, dataParams_.Category);
			}
			return dItem;
		} // CreateNewDataItem

		#endregion // IDataCreator
	} // class DataItemHeatTransferMediumR
} // namespace
