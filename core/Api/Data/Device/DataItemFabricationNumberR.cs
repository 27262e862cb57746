// Read-only fabrication number

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Visible read-only fabrication number item.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemFabricationNumberR : DataItemFabricationNumberBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, value 0, marked invalid and with no category.
        /// </summary>
        private DataItemFabricationNumberR()
            : this(null, 0, false, null)
        {
        }

        public DataItemFabricationNumberR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.FabricationNumberR, value_, isValid_, category_)
        {
            // Only ReadOnly is set, so the item keeps the Visible state the base gives it; the IR
            // variant hides it.
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Returns null when the stored text does not convert to a value; otherwise the boxed
            // int becomes a new item in this creator's ItemCollection.
            object newValue = ConvertFromString(dataParams_.ValueAsString);
            if (newValue != null)
            {
                return new DataItemFabricationNumberR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
