// "Internal" device type

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Hidden internal device type item.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemDeviceTypeIR : DataItemDeviceTypeBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, an empty string value, marked invalid and with no
        /// category.
        /// </summary>
        private DataItemDeviceTypeIR()
            : this(null, string.Empty, false, null)
        {
        }

        /// <summary>
        /// Stores the UserData72DeviceTypeIR tag and the string value through the base, then hides
        /// the item and makes it read-only.
        /// </summary>
        public DataItemDeviceTypeIR(DataItemCollection itemCollection_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72DeviceTypeIR, value_, isValid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Unlike the numeric creators, this never returns null: the raw string is passed on
        /// without conversion, and the new item joins this creator's ItemCollection.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // ValueAsString must not be null, since .Data is read from it.
            return new DataItemDeviceTypeIR(ItemCollection, dataParams_.ValueAsString.Data, dataParams_.Valid, dataParams_.Category);
        }
    }
}
