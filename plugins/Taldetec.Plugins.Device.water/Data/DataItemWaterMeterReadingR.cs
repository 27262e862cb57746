/*
 * Wraps a forward water volume reading as a read-only data item, created either through an
 * existing instance (IDataCreator) or statically from a type's converter. Both creation paths
 * convert a DbString, accept the result only when it is a MeterValue, and pass its value, decimal
 * places and maximum to the constructor. The constructor hands these to the HCA base with the
 * consumption water volume identifier. Any other conversion result, including null, yields a null
 * item.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Editors;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.water.Data
{

    /// <summary>
    /// Forward meter reading, three decimals by default, capped at 99999999 (0x5F5E0FF), in cubic
    /// metres.
    /// </summary>
    [ReadOnly(true)]
    [TypeConverter(typeof(HCAValueConverter))]
    public class DataItemWaterMeterReadingR : DataItemHCA, IMeasureUnitGet, IDataCreator
    {
        /// <summary>
        /// The parameterless path starts from zero, marked invalid, with the same three decimals
        /// and cap as the public constructor's defaults.
        /// </summary>
        protected DataItemWaterMeterReadingR() : this(null, 0d, false, null, 3, 99999999) { }

        public DataItemWaterMeterReadingR(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_,
            int dezimalPlaces_ = 3, uint maxValue_ = 0x5F5E0FF)
            : base(itemCollection_, EDataItem.ConsumptionWaterVolume, value_, valid_, category_, dezimalPlaces_, maxValue_)
        { }

        #region IDataCreator Members

        /// <summary>
        /// Uses this instance's converter, and the new item gets the same collection as this item.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem resultDataItem = null;

            DbString sValueString = dataParams_.ValueAsString;
            var objVal = this.ConvertFromString(sValueString);
            // Decimal places and maximum come from the converted value, so they can differ from
            // the defaults.
            MeterValue meterValue = objVal as MeterValue;
            if (meterValue != null)
            {
                double value = meterValue.Value;

                resultDataItem = new DataItemWaterMeterReadingR(this.ItemCollection, value,
                                                                dataParams_.Valid, dataParams_.Category, meterValue.DecimalPlaces,
                                                                meterValue.MaxValue);
            }

            return resultDataItem;
        }
        #endregion

        /// <summary>
        /// Unlike CreateNewDataItem, the converter is looked up for the given type and the caller
        /// supplies the collection.
        /// </summary>
        public static DataItemWaterMeterReadingR CreateFromString(Type type_, DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemWaterMeterReadingR resultDataItem = null;
            var cconv = TypeDescriptor.GetConverter(type_);
            var objVal = cconv.ConvertFrom(sValue_);
            MeterValue meterValue = objVal as MeterValue;
            if (meterValue != null)
            {
                double value = meterValue.Value;

                resultDataItem = new DataItemWaterMeterReadingR(icollection_, value, isValid_, category_, meterValue.DecimalPlaces, meterValue.MaxValue);
            }
            return resultDataItem;
        }

        /// <summary>
        /// The display name is the item's Name as it stands, with no separate translated text.
        /// </summary>
        public override string TranslatedName
        {
            get
            {
                return Name;
            }
        }
        public override string Description
        {
            get
            {
                return "Meter reading";
            }
        }
        /// <summary>
        /// Implemented explicitly, so the unit is only reachable through an IMeasureUnitGet
        /// reference.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get { return "m³"; }
        }
    }
}
