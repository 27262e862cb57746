/*
 * Defines a read-only integer data item for a network address, flagged Advanced. Its display text
 * comes from NetworkAddressConverter rather than plain integer formatting. As an IDataCreator it
 * parses a stored string back into a new instance in the same item collection.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Plugins.Device.Data.Converters;
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    [TypeConverter(typeof(NetworkAddressConverter))]
    public class DataItemNetworkAddressR : DataItemInteger, IDataCreator
    {
        /// <summary>
        /// Chains to the public constructor with no collection, value 0, invalid state and no
        /// category.
        /// </summary>
        private DataItemNetworkAddressR()
            : this(null, 0, false, null)
        {
        }

        public DataItemNetworkAddressR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.NetworkAddressR, value_, valid_, category_)
        {
            this.SetUIState(DataItem.EUiState.Advanced, true);
        }

        /// <summary>
        /// Formats the stored integer through NetworkAddressConverter.Convert, so the text shown
        /// can differ from the raw number.
        /// </summary>
        public override string ToString()
        {
            return NetworkAddressConverter.Convert(ItemValue);
        }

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
                return "Network Address";
            }
        }

        /// <summary>
        /// Parses ValueAsString with the base integer conversion. An unparsable string gives null
        /// and no item is created. A non-null result is cast to int, so the conversion must return
        /// a boxed int or the cast throws.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;

            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                int newParameterSetIdent = (int)value;
                result = new DataItemNetworkAddressR(this.ItemCollection, newParameterSetIdent, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
}
