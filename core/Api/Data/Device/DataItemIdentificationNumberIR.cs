// "Internal" identification number

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Hidden internal identification number item.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemIdentificationNumberIR : DataItemIdentificationNumberBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, value 0, marked invalid and with no category.
        /// </summary>
        private DataItemIdentificationNumberIR()
            : this(null, 0, false, null)
        {
        }

        /// <summary>
        /// Tags the item UserData72IdentificationNumber, then hides it and makes it read-only.
        /// </summary>
        public DataItemIdentificationNumberIR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72IdentificationNumber, value_, isValid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Like the creator in the plugins, only stored values that are hidden and read-only
            // make this item.
            if (!dataParams_.ReadOnly || !dataParams_.Hidden)
            {
                // Both flags must be set. For example, parameters with ReadOnly true and Hidden
                // false give null before any conversion is tried.
                return null;
            }

            // After the flag check, a value that does not convert also yields null; a boxed int
            // becomes a new item in this creator's ItemCollection.
            object newValue = ConvertFromString(dataParams_.ValueAsString);
            if (newValue != null)
            {
                return new DataItemIdentificationNumberIR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
