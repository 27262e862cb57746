namespace Taldetec.Plugins.Device.heat.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.Extensions;
    using Taldetec.Plugins.Device.Data.DataItemsChannel;

    /// <summary>
    /// Data item - Channel 1 - readonly.
    /// </summary>
    [Browsable(false)]
    public class DataItemHeatCh1IR : DataItemHeatChannelBase, IDataCreator
    {
        /// <summary>
        /// Standard private constructor.
        /// Sets Id and default Name.
        /// </summary>
        private DataItemHeatCh1IR()
            : this(null, DataItemChannelBase.EChannelMedium.Unknown, false, null)
        {
        }

        /// <summary>
        /// Constructor for new value.
        /// </summary>
        /// <param name="itemCollection_">Collection owner of this object.</param>
        /// <param name="value_">Value of Data item.</param>
        /// <param name="isValid_">Validity flag < true - a valid, false - an invalid>.</param>
        /// <param name="category_">DataItem category.</param>
        public DataItemHeatCh1IR(DataItemCollection itemCollection_, DataItemChannelBase.EChannelMedium value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.Ch1IR, 1, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// Creates a data item of the type corresponding to the called instance
        /// using the supplied parameters.
        /// </summary>
        /// <param name="dataParams_">Dat item parameters.</param>
        /// <returns>New <seealso cref="DataItem"/> instance.</returns>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem retVal = null;

            // Convert value from database.
            DbString valueString = dataParams_.ValueAsString;
            // A stored value that cannot be converted gives null, and in that case no item is
            // created.
            object value = this.ConvertFromString(valueString);

            if (value != null)
            {
                // A stored value that does not match a channel medium becomes Unknown, so a
                // channel item is still created.
                DataItemChannelBase.EChannelMedium valueEnum = value.GetEnumValue<DataItemChannelBase.EChannelMedium>(DataItemChannelBase.EChannelMedium.Unknown, false);

                retVal = new DataItemHeatCh1IR(this.ItemCollection, valueEnum, dataParams_.Valid, dataParams_.Category);
            }

            return retVal;
        }
    }
}
