using System;


using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// Serial number of the meter which is connected to the pulse input.
	/// </summary>
	[Serializable]
	public class DataItemHeatSerialNumberW : DataItemHeatSerialNumberBase, IDataCreator, IDataItemDependentValueGet, IDataItemChangeWriteability
	{
		#region constructor

		private DataItemHeatSerialNumberW()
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
		public DataItemHeatSerialNumberW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatSerialNumberW, value_, isValid_, category_)
		{
		}

		#endregion // constructor

		#region public overriden members

		public override Object Value
		{
			set
			{
				// UI dependencies are refreshed only when the stored value really changes, which
				// avoids redundant updates.
				int origValue = ItemValue;
				base.Value = value;
				if( origValue != ItemValue )
				{
					UpdateUiDependency(false);
				}
			}
		} // Value

		/// <summary>
		/// Always writable, whatever the UI state or the IDataItemChangeWriteability setter says.
		/// </summary>
		public override bool ReadOnly { get { return false; } }


		/// <summary>
		/// Updates the UI dependency.
		/// <see cref="IDataItemDependent"/>
		/// </summary>
		/// <param name="undoInProgress_">True if undo </param>
		public override void UpdateUiDependency(bool undoInProgress_ = false)
		{
			bool ignoreDependencies = false;

			if (ItemCollection != null)
			{
				// The dependency on ServiceUserW_Bit is registered lazily here, once, because it
				// is not part of the base dependency table.
				if (!ItemCollection.ContainsDependency(EDataItem.ServiceUserW_Bit, Id))
				{
					AddUiDependency();// tricky -make sure we get the pseudo-dependency (not in base implementation.)
				}
				ignoreDependencies = ItemCollection.IgnoreDependencies;
			}

			// The collection may suppress dependency handling; the pseudo-dependency is still
			// registered above.
			if (!ignoreDependencies)
			{
				UpdateUiDependency(this.Modified, undoInProgress_);
			}
		} // UpdateUiDependency

		/// <summary>
		/// Gets the description of item.
		/// <see cref="DataItemValueBase"/>
		/// </summary>
		public override string Description
		{
			get { return Taldetec.Api.ml.ml_string(104, "Defines the serial number of the meter which is connected to the pulse input"); }
		} // Description

		#endregion // public overriden members

		#region IDataItemChangeWriteability

		bool IDataItemChangeWriteability.ReadOnly
		{
			get { return ReadOnly; }
			// Writes are ignored on purpose so this item cannot be made read-only.
			set { }
		}

		#endregion // IDataItemChangeWriteability

		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			// Hidden items are not created, so callers get null for them.
			if (dataParams_.Hidden == true)
			{
				return null;
			}

			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);
			if (value != null)
			{
				DataItemHeatSerialNumberW dataItem = new DataItemHeatSerialNumberW(base.ItemCollection, (int)value,
					dataParams_.Valid, dataParams_.Category);

				return dataItem;
			}
			return null;

		} // CreateNewDataItem

		#endregion // IDataCreator

		#region IDataItemDependent

		/// <summary>
		/// Adds specific m-bus datamodel 'virtual dependency' (ie the dependency that is not in the dependency
		/// table, but described in MBUS specification.
		/// </summary>
		public override void AddUiDependency()
		{
			AddUiDependency(EDataItem.ServiceUserW_Bit, Id );
		} // AddUiDependency

		#endregion // IDataItemDependent

		#region IDataItemDependentValueGet

		public void ModifyDependentValues(DataItemValueBase diVal_, bool undoInProgress_)
		{
			// Only changes coming from the same channel may affect this serial number.
			if (!DataItemChannelHelper.IsSameChannelData(diVal_, this.ChannelNumber))
			{
				return;
			}

			var serviceBit = diVal_ as DataItemHeatPulseInputBitW;
			if (serviceBit == null)
			{
				return;
			}

			// A cleared pulse-input bit zeroes the serial number, except during undo, and always
			// tells the channel members.
			if( !serviceBit.IsSet )
			{
				if( undoInProgress_ == false )
				{
					ResetSerialNumber();
				}

				NotifyAllChannelMembersThatChannelWasDisabled();
			}
			else if( serviceBit.HasChangedValue == true && this.HasChangedValue == false )
			{
				if( undoInProgress_ == false )
				{
					ResetSerialNumber();
				}
			}
		} // ModifyDependentValues

		#endregion // IDataItemDependentValueGet


		#region private methods

		/// <summary>
		/// Notify IDataChannel implementers that teh channel they have been assigned to has been disabled.
		/// </summary>
		private void NotifyAllChannelMembersThatChannelWasDisabled()
		{
			// Every IDataChannel item in the collection is notified, not only those on this
			// channel.
			foreach( DataItem dataItem in base.ItemCollection )
			{
				var dataChannel = dataItem as IDataChannel;
				if( dataChannel != null )
				{
					dataChannel.OnOwnChannelDisabled();
				}
			}
		} // NotifyAllChannelMembersThatChannelWasDisabled

		private void ResetSerialNumber()
		{
			ItemValue = 0;
		}

		#endregion
	} // class DataItemHeatSerialNumberW
} // namespace
