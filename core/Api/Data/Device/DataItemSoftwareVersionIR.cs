/*
 * Internal software-version integer with the id UserData72DeviceSoftwareVersion, hidden and
 * read-only. Its factory converts the parameter string and returns a new item, or null when the
 * conversion gives null, and does not check ReadOnly or Hidden.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// "Internal" software version

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemSoftwareVersionIR : DataItemSoftwareVersionBase, IDataCreator
    {
        /// <summary>
        /// Chains with -1 as the value, no collection, not valid and no category.
        /// </summary>
        private DataItemSoftwareVersionIR()
            : this(null, -1, false, null)
        {
        }

        public DataItemSoftwareVersionIR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72DeviceSoftwareVersion, value_, isValid_, category_)
        {
            // The id is the same as DataItemSoftwareVersionR's; the two differ in UI state, and
            // this one is hidden.
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString item = dataParams_.ValueAsString;

            object newValue = ConvertFromString(item);

            if (newValue != null)
            {
                // Unboxing needs ConvertFromString to return a boxed int; any other boxed type
                // throws InvalidCastException.
                DataItem di = new DataItemSoftwareVersionIR(ItemCollection, (int) newValue, dataParams_.Valid, 
                    dataParams_.Category);
                return di;
            }

            return null;
        }


    }
}
