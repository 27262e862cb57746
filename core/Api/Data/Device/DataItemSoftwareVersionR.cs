/*
 * Visible, read-only software-version integer that shares the id UserData72DeviceSoftwareVersion
 * with the internal variant. Its factory turns the parameter string into a new item in this item's
 * collection, or returns null when the conversion gives null.
 */
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// Read-only software version

namespace Taldetec.Api.Data.Device
{
    [ReadOnly(true)]
    public class DataItemSoftwareVersionR : DataItemSoftwareVersionBase, IDataCreator
    {
        /// <summary>
        /// Chains with -1, no collection, not valid and no category.
        /// </summary>
        private DataItemSoftwareVersionR()
            : this(null, -1, false, null)
        {
        }

        public DataItemSoftwareVersionR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72DeviceSoftwareVersion, value_, valid_, category_)
        {
            // Visible is left unchanged; only ReadOnly is set.
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString item = dataParams_.ValueAsString;

            object newValue = ConvertFromString(item);

            if (newValue != null)
            {
                // Needs ConvertFromString to return a boxed int; any other boxed type makes the
                // unboxing cast throw InvalidCastException.
                DataItem di = new DataItemSoftwareVersionR(ItemCollection, (int)newValue, dataParams_.Valid,
                    dataParams_.Category);
                return di;
            }

            return null;
        }
    }
}
