using Taldetec.Api;
using Taldetec.Api.Common.Attributes;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using System.Diagnostics.CodeAnalysis;
using System.Linq;

namespace Taldetec.Plugins.Device.heat.Data.DataItemHeatCom
{
    // Meter reading of pulse input 1, limited to whole numbers 0 to 99999999 with at most 8
    // digits.
    [SuppressMessage("Microsoft.Maintainability", "CA1506:AvoidExcessiveClassCoupling")]
    #region Attributes Usage
    //usage of derived from Taldetec.Api.Common.Attributes.DoubleValueCheckerAttribute : ValueCheckerBaseAttribute
    // MinValue = define which is minimum value for this itemvalue. 0 is default
    // MaxValue = define which is maximum value for this itemvalue. 100 is default
    // MaxSymbols = define how many symbols could be in this double value, 3 is default (can be more because of '.')
    // DecimalPlaces =define how many symbols could be behind the decimal point, 1 is default
    // DefaultValue = define default value - always 0 (because in case of on error method returns 0, GetDefaultValue() returns always 0
    #endregion Attributes Usage
    [DoubleValueChecker(MinValue = 0, MaxValue = 99999999, MaxSymbols = 8, DecimalPlaces = 0)]
    public class DataItemHeatImp1MeterReading : DataItemHeatMeterReadingBase, IDataCreator
    {
        /// <summary>
        /// Index handed to the base class to select this input; input 2 uses 3.
        /// </summary>
        private const int Imp1 = 2;

        //only use for cloneObject
        protected DataItemHeatImp1MeterReading() : this(null, 0, false, null)
        {
            //nothing to do
        }

        public DataItemHeatImp1MeterReading(DataItemCollection itemCollection_, double value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, Taldetec.Api.Data.DataItems.EDataItem.MeasuredDataImp1MeterReading, value_, isValid_, category_, Imp1)
        {
        }

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;

            DbString dbStringVAlue = dataParams_.ValueAsString;
            object valueCreator = ConvertFromString(dbStringVAlue);
            if (valueCreator != null)
            {
                // The cast assumes ConvertFromString yields a boxed double. Any other boxed type
                // throws InvalidCastException.
                newItem = new DataItemHeatImp1MeterReading(ItemCollection, (double)valueCreator, dataParams_.Valid, dataParams_.Category);
            }

            return newItem;
        }
        #endregion IDataCreator
    }
}
