/*
 * Holds the medium setting of heat channel 3, fixing the item id to CH_3_IR and the channel number
 * to 3. CreateNewDataItem parses the stored string and maps the result onto EChannelMedium, with
 * -1 as the fallback. It returns null when the string does not convert.
 */
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;
using Taldetec.Plugins.Device.Data.DataItemsChannel;
using Taldetec.Plugins.Device.heat.Data;

namespace Taldetec.Plugins.Device.heat.Data
{
    /// <summary>
    /// Variable channel settings.
    /// </summary>
    [Browsable(false)]
    public class DataItemHeatCh3IR : DataItemHeatChannelBase, IDataCreator
    {
        /// <summary>
        /// Passes (EChannelMedium)(-1), which the base constructor leaves unchanged because it
        /// replaces only the zero value with INVALID.
        /// </summary>
        private DataItemHeatCh3IR()
        : this(null, (EChannelMedium)(-1), false, null)
        {
        }

        /// <summary>
        /// Variable channel settings.
        /// </summary>
        public DataItemHeatCh3IR(DataItemCollection itemCollection_, EChannelMedium value_, bool isValid_, DataItemCategory category_)
        : base(itemCollection_, EDataItem.CH_3_IR, 3, value_, isValid_, category_)
        {
        }

        #region IDataCreator
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        { //                              itemCollection_,     value_, isValid_, category_ 
            DataItem retVal = null;
            DbString   str    = dataParams_.ValueAsString;
            object objValue = ConvertFromString(str);
    
            // A string that does not convert yields no item at all rather than an invalid one.
            if (objValue != null)
            {
                EChannelMedium eValue     = objValue.GetEnumValue((EChannelMedium)(-1), false);
                // The new item joins this item's own ItemCollection, not a collection taken from
                // dataParams_.
                retVal                    = new DataItemHeatCh3IR(ItemCollection, eValue, dataParams_.Valid, dataParams_.Category);
            }
            return retVal;
        }
    
        #endregion
    
    }
}
