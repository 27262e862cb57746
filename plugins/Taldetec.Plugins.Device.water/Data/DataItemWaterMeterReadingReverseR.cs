/*
 * Holds the reverse water volume reading as a read-only double, shown with three decimal places
 * and reported in cubic metres. New items come either from this item's own string conversion or
 * from a static factory that uses the converter of a given type. Both return null when conversion
 * gives null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Data.Editors;
using Taldetec.Plugins.Device.Data;

namespace Taldetec.Plugins.Device.water.Data
{
    [ReadOnly(true)]
    [FormatValue(DecimalPlaces = 3)]
    public class DataItemWaterMeterReadingReverseR : DataItemDouble, IMeasureUnitGet, IDataCreator
    {
        /// <summary>
        /// This constructor is protected rather than private, so derived types can also start from
        /// a detached, invalid zero reading.
        /// </summary>
        protected DataItemWaterMeterReadingReverseR() : this(null, 0, false, null) { }

        public DataItemWaterMeterReadingReverseR(DataItemCollection itemCollection_, double value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WaterVolumeReverse, value_, valid_, category_)
        {
        }

        #region IDataCreator Members
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem resultDataItem = null;
            DbString sValueString = dataParams_.ValueAsString;
            var objVal = ConvertFromString(sValueString);
            if (objVal != null)
            {
                // Unboxing requires the conversion to yield exactly a double, and any other boxed
                // type throws.
                var value = (double)objVal;
                resultDataItem = new DataItemWaterMeterReadingReverseR(ItemCollection, value, dataParams_.Valid, dataParams_.Category);
            }
            return resultDataItem;
        }
        #endregion

        public static DataItemWaterMeterReadingReverseR CreateFromString(Type type_, DbString sValue_, DataItemCollection icollection_, bool isValid_, DataItemCategory category_)
        {
            DataItemWaterMeterReadingReverseR resultDataItem = null;
            var cconv = TypeDescriptor.GetConverter(type_);
            var objVal = cconv.ConvertFrom(sValue_);
            if (objVal != null)
            {
                var value = (double)objVal;
                resultDataItem = new DataItemWaterMeterReadingReverseR(icollection_, value, isValid_, category_);
            }
            return resultDataItem;
        }

        public override string TranslatedName
        {
            get
            {
                // The displayed name is the item's plain Name, with no translation lookup.
                return Name;
            }
        }
        public override string Description
        {
            get
            {
                return "Meter reading reverse";
            }
        }
        /// <summary>
        /// Because this is implemented explicitly, the unit is reachable only through the
        /// IMeasureUnitGet interface.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get { return "m³"; }
        }
    }
}
