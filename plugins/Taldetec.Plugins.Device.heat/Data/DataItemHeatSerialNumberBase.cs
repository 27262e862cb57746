using System;

using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Plugins.Device.heat.Data
{

	/// <summary>
	/// Base for heat meter serial number data items bound to a channel.
	/// </summary>
	[ValueChecker(Mandatory=false, MaxSymbols=8, MaskType=EMaskType.Numeric, ZeroFill=true)]
	[FormatValue(ZeroFill = true, SummaryPlaces = 8)]
	[Serializable]
	public abstract class DataItemHeatSerialNumberBase : DataItemIdentificationNumberBase, IDataChannel
	{
		#region attributes

		/// <summary/>
		private int _lastChannelNumber = -1;

		#endregion // attributes

		#region constructor

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="id_">dataitem id</param>
		/// <param name="value_">initial member value</param>
		/// <param name="isValid_">Initial valid state</param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		protected DataItemHeatSerialNumberBase(DataItemCollection itemCollection_, EDataItem id_, int value_,
			bool isValid_, DataItemCategory category_)
			: base(itemCollection_, id_, value_, isValid_, category_)
		{
			// A new item never starts out forced to be written.
			this.ForceWrite = false;
		}

		#endregion // constructor

		#region public overriden members

		/// <summary>
		/// Backup the channel number.
		/// </summary>
		public override DataItemCollection Parent
		{
			get { return base.Parent; }
			// The channel number is captured when the item is attached to a channel collection;
			// attaching to any other collection keeps the previous number.
			set
			{
				base.Parent = value;
				DataItemsChannel owner = value as DataItemsChannel;
				if (owner != null)
				{
					this._lastChannelNumber = owner.Channel;
				}
			}
		} // Parent

		/// <summary>
		/// Data make is changed to unmodified state and UpdateHandling as applicable.
		/// </summary>
		public override void ClearModify()
		{
			// ForceWrite is cleared after the base state, so an unmodified item is never left
			// flagged for writing.
			base.ClearModify();

			ForceWrite = false;
		} // ClearModify

		#endregion // public overriden members

		#region public equipment members

		/// <summary>
		/// Returns -1 if unknown.
		/// </summary>
		public int ChannelNumber
		{
			// Stays -1 until the item has been attached to a DataItemsChannel.
			get { return _lastChannelNumber; }
		} // ChannelNumber

		/// <summary>
		/// Indicates that the value must be written.
		/// </summary>
		public bool ForceWrite
		{
			get;
			protected set;
		} // ForceWrite

		/// <summary>
		/// Called when the current channel has changed.
		/// Make sure one channel cannot write to another.
		/// Undo data for old channel may otherwise write to new data.
		/// </summary>
		/// <param name="curChannelNumber_"></param>
		/// <param name="prevChannelNumber_"></param>
		public void CurrentChannelChanged(int curChannelNumber_, int prevChannelNumber_)
		{
			// With no known owning channel there is nothing to protect, so no undo or error reset
			// happens.
			if (ChannelNumber < 0)
			{ // Unknown previous channel number.
				return;
			}

			if (curChannelNumber_ != ChannelNumber)
			{ // Different channel number
				// Pending edits from the old channel are dropped so they cannot be written to the
				// new one.
				if (this.Modified)
				{ // Restore the initial value
					ItemValue = InitItemValue;
					ClearModify();
				}
				this.ClearErroneus();
			}
		} // CurrentChannelChanged

		/// <summary>
		/// True if the item is writable and the value lies between 1 and 99999999.
		/// </summary>
		public virtual bool ValueValid
		{
			get
			{
				if (this.ReadOnly)
				{
					return false;
				}

				int value = ItemValue;
				// Zero counts as invalid; it is the value the pulse-input reset writes. The upper
				// bound matches the eight-digit mask.
				return value > 0 && value < 100000000;
			}
		} // ValueValid

		#endregion // public equipment members

		#region IDataChannel

		/// <summary>
		/// Called when this dataitems channel is disabled.
		/// </summary>
		public void OnOwnChannelDisabled()
		{
		} // OnOwnChannelDisabled

		#endregion // IDataChannel
	} // class DataItemHeatSerialNumberBase
} // namespace
