using System;
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Data.Editors;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// Heat Flow Present. Read-only flag indicating whether volume measurement at the inlet is present.
	/// </summary>
	[Serializable]
	[ReadOnly(true)]
	[Editor(typeof(CheckEditEnumOld), typeof(DevExpress.XtraEditors.BaseEdit))]
	public class DataItemHeatVolumeMeasurementInletPresent : DataItemBitOnOff, IDataCreator
	{
		#region constructor

		public DataItemHeatVolumeMeasurementInletPresent()
			: this(null, false, false, null)
		{
		}

		/// <summary>
		/// Constructor.
		/// </summary>
		/// <param name="itemCollection_">device data item collection</param>
		/// <param name="value_">initial memebr value</param>
		/// <param name="valid_">Initial valid state</param>
		/// <param name="category_">typically <see cref="DataItemCategory.Default"/></param>
		public DataItemHeatVolumeMeasurementInletPresent(DataItemCollection itemCollection_, bool value_, bool valid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatFlowTempInletPresent, 0, value_, valid_, category_)
		{
			SetUIState( DataItem.EUiState.ReadOnly, true );
		}

		#endregion // constructor

		#region public overriden members

		/// <summary>
		/// <see cref="DataItemValueBase.TranslatedName"/>
		/// </summary>
		public override string TranslatedName
		{
			get { return "HeatVolumeMeasurementInletPresent"; }
		} // TranslatedName

		/// <summary>
		/// <see cref="DataItemValueBase.Description"/>
		/// </summary>
		public override string Description
		{
			get { return "Heat Flow Present"; }
		} // Description

		#endregion // public overriden members

		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem dItem = null;

			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);

			DataItemBitOnOff.EValue val = DataItemBitOnOff.EValue.Off;

			bool valid = dataParams_.Valid;
			try
			{
				// Missing text counts as 0, which means Off.
				int intValue = (int)(value ?? 0);

				// Enum.ToObject accepts integers that are not defined members; only an exception
				// from the cast or conversion falls back below.
				val = (DataItemBitOnOff.EValue)(Enum.ToObject(typeof(DataItemBitOnOff.EValue), intValue));
			}
			catch
			{
				val = DataItemBitOnOff.EValue.Off;
				// A value that cannot be converted still yields an item, set to Off and marked
				// invalid.
				valid = false;
			}
			try
			{
				dItem = new DataItemHeatVolumeMeasurementInletPresent(base.ItemCollection, val == DataItemBitOnOff.EValue.On ? true : false,
					valid, dataParams_.Category);
				// Undefined is carried over separately from the valid flag.
				dItem.Undefined = dataParams_.Undefined;
			}
			catch
			{

			}

			return dItem;
		} // CreateNewDataItem

		#endregion // IDataCreator

	} // class DataItemHeatVolumeMeasurementInletPresent
} // namespace
