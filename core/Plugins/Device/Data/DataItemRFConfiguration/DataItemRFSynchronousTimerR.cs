/*
 * A read-only integer data item for the RF synchronous timer. Its text comes from
 * WirelessTimerConverter, and it reports "sec" as its unit for every value except 65535, which
 * reports none. It can also create a new instance of itself from a string value.
 */
using System;
using System.ComponentModel;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data.Converters;

namespace Taldetec.Plugins.Device.Data.DataItemRFConfiguration
{
    [ReadOnly(true)]
    [TypeConverter(typeof(WirelessTimerConverter))]
    [Serializable]
    public class DataItemRFSynchronousTimerR : DataItemInteger, IMeasureUnitGet, IDataCreator
    {
        /// <summary>
        /// The parameterless constructor chains to the main one with a null collection and a null
        /// category, and the value 0.
        /// </summary>
        private DataItemRFSynchronousTimerR()
            : this(null, 0, false, null)
        { }

        public DataItemRFSynchronousTimerR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.DataItemRFSynchronousTimerR, value_, valid_, category_)
        {
            SetUIState(EUiState.NoValues, true);
        }

        /// <summary>
        /// Implemented explicitly, so the unit is visible only through IMeasureUnitGet and not on
        /// the class itself.
        /// </summary>
        string IMeasureUnitGet.MeasureUnit
        {
            get
            {
                if (ItemValue != 65535)
                {
                    return "sec";
                }
                return String.Empty;
            }
        }

        public override string ToString()
        {
            string value_ = WirelessTimerConverter.Convert(ItemValue);
            return value_;
        }

        /// <summary>
        ///  Name (translated)
        /// </summary>
        public override string TranslatedName => Name;

        public override string Description => "RF Synchronous Timer";

        /// <summary>
        /// A string that ConvertFromString cannot convert gives null and no item. A new item shares
        /// this item's collection but takes its valid flag and category from the parameters.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem newItem = null;
            DbString strValue = dataParams_.ValueAsString;
            var convValue = ConvertFromString(strValue);
            if (convValue != null)
            {
                int value_ = (int) convValue;
                newItem = new DataItemRFSynchronousTimerR(ItemCollection, value_, dataParams_.Valid, dataParams_.Category);
            }
            return newItem;
        }
    }
}
