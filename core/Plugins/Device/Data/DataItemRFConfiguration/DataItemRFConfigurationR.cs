/*
 * Represents the RF configuration word as read from the device, with id RFCONFIGURATION_R, as a
 * read-only item. It is created either by parsing a string, which also builds the children, or by
 * a creator that answers only read-only requests. It registers itself as dependent on the written
 * configuration and copies that item's state on each change, except during undo. After the copy it
 * lets the base class handle radio-mode changes, so both reactions can run for one call.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
	[Serializable]
	[ReadOnly(true)]
	public class DataItemRFConfigurationR : DataItemRFConfigurationBase, IDataCreator
	{
		#region Constructor
		private DataItemRFConfigurationR()
			: this(null, 0, false, null)
		{
		}

		public DataItemRFConfigurationR(DataItemCollection itemCollection_, Int32 value_, Boolean isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.RFCONFIGURATION_R, value_, isValid_, category_)
		{
			// The read configuration is shown but can never be edited.
			SetUIState(DataItem.EUiState.ReadOnly, true);
		}

		/// <summary>
		/// Same parse as the written variant. The result is null when the converter does not yield
		/// an Int32.
		/// </summary>
		public static DataItemRFConfigurationR CreateFromString(DbString sValue_, DataItemCollection icollection_, Boolean isValid_, DataItemCategory category_, DataItemDependencies dependencies_)
		{
			DataItemRFConfigurationR retVal = null;
			Type t = typeof(DataItemRFConfigurationR);
			TypeConverter converter = TypeDescriptor.GetConverter(t);

			Object val = converter.ConvertFrom(sValue_);
			if (val != null)
			{
				if (val is Int32)
				{
					// Convert to value type
					Int32 myValue = (Int32)val;

					retVal = new DataItemRFConfigurationR(icollection_, myValue, isValid_, category_);
					retVal.CreateChildren(dependencies_);
				}
			}

			return retVal;
		}
		#endregion // Constructor

		#region Overloads
		public override void AddUiDependency()
		{
			// Add ME (Id) as being depenedent of the User Interface Activation Control
			AddUiDependency(EDataItem.RFCONFIGURATION_W, Id);
		}

		public override void ModifyDependentValues(DataItemValueBase diVal_, Boolean undoInProgress_)
		{
			// Copy from the written configuration unless undo is in progress,
			// then let the base class do its resetting

			Boolean current_rm = true;
			// Copies only when the change comes from the written configuration item.
			if ((diVal_ == null) || !diVal_.Id.Equals(EDataItem.RFCONFIGURATION_W)) current_rm = false;
			if (undoInProgress_) current_rm = false;

			if (current_rm)
			{
				CopyFrom(diVal_);
			}

			// Always called, even after a copy. The base reacts only to a changed written
			// radio-mode item, so for most sources it does nothing.
			base.ModifyDependentValues(diVal_, undoInProgress_);
		}
		#endregion // Overloads

		#region IDataCreator Members
		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Only read-only requests produce this item, which mirrors the written variant's
			// creator.
			if (!dataParams_.ReadOnly)
				return null;

			DataItem dataItem = null;

			DbString valueAsString = dataParams_.ValueAsString;
			Object val = ConvertFromString(valueAsString);
			if (val != null)
			{
				if (val is Int32)
				{
					// Convert to value type
					Int32 myValue = (Int32)val;

					dataItem = new DataItemRFConfigurationR(ItemCollection, myValue, dataParams_.Valid, dataParams_.Category);
				}
			}

			return dataItem;
		}
		#endregion // IDataCreator Members
	} // class
} // namespace
