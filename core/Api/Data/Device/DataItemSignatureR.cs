/*
 * Read-only, visible signature integer with the fixed id UserData72SignatureR. Its factory
 * converts the stored string and returns a new item in this item's collection, or null when the
 * conversion gives null.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// Read - only


namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemSignatureR : DataItemSignatureBase , IDataCreator
    {
        /// <summary>
        /// Chains with value 0, no collection, not valid and no category.
        /// </summary>
        private DataItemSignatureR()
            : this(null, 0, false, null)
        {
        }

        public DataItemSignatureR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72SignatureR, value_, valid_, category_)
        {
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString item = dataParams_.ValueAsString;

            // ReadOnly and Hidden are not checked, so any parameter set whose string converts
            // produces an item.
            object newValue = ConvertFromString(item);
            if (newValue != null)
            {
                // The cast unboxes and needs a boxed int; any other boxed type throws
                // InvalidCastException.
                DataItem di = new DataItemSignatureR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
                return di;
            }

            return null;
        }
    }
}
