using System;


using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Plugins.Device.heat.Data.DataItemHeatCom;

namespace Taldetec.Plugins.Device.heat.Data
{
	/// <summary>
	/// HeatThermalPower. Read-only thermal power in kW.
	/// </summary>
	[FormatValue(DecimalPlaces = 3)]
	public class DataItemHeatThermalPowerR : DataItemDouble, IMeasureUnitGet, IDataCreator
	{
		#region constructor

		/// <summary>
		/// Default constructor.
		/// </summary>
		public DataItemHeatThermalPowerR()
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
		public DataItemHeatThermalPowerR(DataItemCollection itemCollection_, double value_, bool isValid_, DataItemCategory category_)
			: base(itemCollection_, EDataItem.HeatThermalPower, value_, isValid_, category_)
		{
			// Marked read-only in the UI; values only come from stored text.
			SetUIState( DataItem.EUiState.ReadOnly, true );
		}

		#endregion // constructor

		#region public overriden members

		/// <summary>
		/// <see cref="DataItemValueBase.TranslatedName"/>
		/// </summary>
		public override string TranslatedName
		{
			get { return "ThermalPower"; }
		} // TranslatedName

		/// <summary>
		/// <see cref="DataItemValueBase.Description"/>
		/// </summary>
		public override string Description
		{
			get { return "Thermal Power"; }
		} // Description

		#endregion // public overriden members

		#region IMeasureUnitGet

		string IMeasureUnitGet.MeasureUnit
		{
			get
			{
				// Unit text is localized via ml_string with "kW" as fallback.
				return ml.ml_string(4015, "kW");
			}
		} // MeasureUnit

		#endregion // IMeasureUnitGet

		#region IDataCreator

		public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
		{
			DataItem dItem = null;

			DbString rawValue = dataParams_.ValueAsString;
			Object value = this.ConvertFromString(rawValue);
			if( value != null )
			{
				// The cast assumes ConvertFromString returned a boxed double.
				double dValue = (double)value;

				// to convert from W to kW, unless decmial point exist ie 500000 W = 500 kW, but 500.000 W = 500 W
				double kwhValue = DivideBy1000IfNeeded(dValue, rawValue);

				dItem = new DataItemHeatThermalPowerR(base.ItemCollection, kwhValue,
					dataParams_.Valid, dataParams_.Category);
			}
			return dItem;

		} // CreateNewDataItem

		#endregion // IDataCreator

		#region private methods

		/// <summary>
		/// Example: "500000" gives 500 kW; "500.000" is taken as already in kW and stays 500.
		/// </summary>
		private double DivideBy1000IfNeeded(double value_, DbString dbString_)
		{
			if( !dbString_.ContainsDecimalSeparator() )
			{
				value_ = value_ / 1000.0;
			}

			return value_;
		}

		#endregion // private methods

	} // class DataItemHeatThermalPowerR
} // namespace
