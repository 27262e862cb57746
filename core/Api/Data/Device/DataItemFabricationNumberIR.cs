// "Internal" fabrication number

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Hidden internal fabrication number item.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemFabricationNumberIR : DataItemFabricationNumberBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, value 0, marked invalid and with no category.
        /// </summary>
        private DataItemFabricationNumberIR()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Tags the item FabricationNumberIR, then hides it and makes it read-only, in that order
        /// after the base constructor.
        /// </summary>
        public DataItemFabricationNumberIR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.FabricationNumberIR, value_, isValid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // No item is created when ConvertFromString yields null. Otherwise the result must be
            // a boxed int for the cast, and the copy shares this creator's ItemCollection.
            object newValue = ConvertFromString(dataParams_.ValueAsString);
            if (newValue != null)
            {
                return new DataItemFabricationNumberIR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
