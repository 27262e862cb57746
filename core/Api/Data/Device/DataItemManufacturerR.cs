// Read-only manufacturer

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Visible read-only manufacturer item.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemManufacturerR : DataItemManufacturerBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, an empty string value, marked invalid and with no
        /// category.
        /// </summary>
        private DataItemManufacturerR()
            : this(null, string.Empty, false, null)
        {
        }

        /// <summary>
        /// Shares the UserData72ManufacturerId tag with the IR variant, but only sets ReadOnly and
        /// leaves Visible as the base sets it.
        /// </summary>
        public DataItemManufacturerR(DataItemCollection itemCollection_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72ManufacturerId, value_, isValid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Creates an item from the raw string with no conversion step, so it cannot return null;
        /// the item joins this creator's ItemCollection.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // ValueAsString must not be null, since .Data is read from it.
            return new DataItemManufacturerR(ItemCollection, dataParams_.ValueAsString.Data, dataParams_.Valid, dataParams_.Category);
        }
    }
}
