/*
 * Represents the written RF configuration word as a hidden item with id RFCONFIGURATION_W. Its
 * instances come from two paths: a string parse that also builds the children, and a creator that
 * answers only hidden, writable requests. When the parsed value is not an Int32, no item is
 * produced.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
	[Serializable]
	[Browsable(false)]
	public class DataItemRFConfigurationIW : DataItemRFConfigurationBase, IDataCreator
	{
		#region Constructor
		private DataItemRFConfigurationIW()
			: this(null, 0, false, null)
		{
		}

		public DataItemRFConfigurationIW(DataItemCollection itemCollection_, Int32 value_, Boolean isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.RFCONFIGURATION_W, value_, isValid_, category_)
		{
			// The written configuration stays hidden in the UI, and its children carry the
			// editing.
			SetUIState(DataItem.EUiState.Hide, false);
		}

		/// <summary>
		/// Converts through the converter registered for this type and builds the children right
		/// away. The result is null when conversion yields no Int32.
		/// </summary>
		public static DataItemRFConfigurationIW CreateFromString(DbString sValue_, DataItemCollection icollection_, Boolean isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
		{
			DataItemRFConfigurationIW retVal = null;
			Type t = typeof(DataItemRFConfigurationIW);
			TypeConverter converter = TypeDescriptor.GetConverter(t);

			Object val = converter.ConvertFrom(sValue_);
			if (val != null)
			{
				if (val is Int32)
				{
					// Convert to value type
					Int32 myValue = (Int32)val;

					retVal = new DataItemRFConfigurationIW(icollection_, myValue, isValid_, category_);
					retVal.CreateChildren(dependencies_);
				}
			}

			return retVal;
		}
		#endregion // Constructor

		#region IDataCreator Members
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Only hidden, writable requests produce this item. Read-only ones are left to the
			// read configuration.
			if (!dataParams_.Hidden)
				return null;

			if (dataParams_.ReadOnly)
				return null;	// The R read only is in this case the master

			DataItem dataItem = null;

			DbString valueAsString = dataParams_.ValueAsString;
			Object val = ConvertFromString(valueAsString);
			if (val != null)
			{
				if (val is Int32)
				{
					// Convert to value type
					Int32 myValue = (Int32)val;

					// Unlike CreateFromString, this path does not build the children.
					dataItem = new DataItemRFConfigurationIW(ItemCollection, myValue, dataParams_.Valid, dataParams_.Category);
				}
			}

			return dataItem;
		}
		#endregion // IDataCreator Members
	} // class
} // namespace
