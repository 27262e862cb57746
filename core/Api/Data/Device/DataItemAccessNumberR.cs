/*
 * Defines a visible, read-only access-number item tagged UserData72AccessNumberR that can also
 * create new instances of itself from creation parameters.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.Device
{
    /// <summary>
    /// Visible read-only access number item.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemAccessNumberR : DataItemAccessNumberBase, IDataCreator
    {
        private DataItemAccessNumberR()
            : this(null, 0, false, null)
        {
        }

        public DataItemAccessNumberR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72AccessNumberR, value_, valid_, category_)
        {
            // Only ReadOnly is set; Visible stays as the base leaves it, which is the only
            // difference from the IR variant.
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Returns null when the stored text does not convert; a new item goes into this
            // creator's ItemCollection, not a collection from the parameters.
            object newValue = ConvertFromString(dataParams_.ValueAsString);
            if (newValue != null)
            {
                return new DataItemAccessNumberR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
