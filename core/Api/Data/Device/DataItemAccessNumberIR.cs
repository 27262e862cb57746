/*
 * Defines a hidden, read-only access-number item tagged UserData72AccessNumberIR. As an
 * IDataCreator, it also builds new instances of itself from creation parameters.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.Device
{
    /// <summary>
    /// Hidden internal access number item.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemAccessNumberIR : DataItemAccessNumberBase, IDataCreator
    {
        /// <summary>
        /// Builds an item with no collection, value 0, marked invalid and with no category.
        /// </summary>
        private DataItemAccessNumberIR()
            : this(null, 0, false, null)
        {
        }

        public DataItemAccessNumberIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72AccessNumberIR, value_, valid_, category_)
        {
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // A null from ConvertFromString makes the method return null instead of an item.
            // Otherwise the cast needs a boxed int, and the new item joins this creator's
            // ItemCollection.
            object newValue = ConvertFromString(dataParams_.ValueAsString);
            if (newValue != null)
            {
                return new DataItemAccessNumberIR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
