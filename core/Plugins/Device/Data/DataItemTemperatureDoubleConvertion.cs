using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Data
{
    /// <summary>
    /// Temperature in whole degrees Celsius; entered text may carry decimals and is rounded to the
    /// whole degree (TemperatureDoubleConverter).
    /// </summary>
    [Serializable]
    [TypeConverter(typeof(TemperatureDoubleConverter))]
    public abstract class DataItemTemperatureDoubleConvertion : DataItemTemperatureInteger
    {
        protected DataItemTemperatureDoubleConvertion(DataItemCollection itemCollection_, EDataItem id_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, id_, value_, isValid_, category_)
        {
        }
    }
}
