using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Temperature held in tenths of a degree Celsius (as the meter sends it) and shown with one
    /// decimal place: 653 is shown as 65.3.
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(DataItemTemperatureDoubleConvertion10.TenthsConverter))]
    public abstract class DataItemTemperatureDoubleConvertion10 : DataItemTemperatureInteger
    {
        /// <summary>
        /// Shows the tenths with one decimal place; database text keeps the plain integer.
        /// </summary>
        public class TenthsConverter : DecimalPointFromIntegerConverterBase
        {
            protected override int DecimalPlaces
            {
                get { return 1; }
            }
        }

        protected DataItemTemperatureDoubleConvertion10(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }
    }
}
