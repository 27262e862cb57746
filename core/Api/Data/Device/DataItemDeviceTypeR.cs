// Read-only device type

namespace Taldetec.Api.Data.Device
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;

    /// <summary>
    /// Visible read-only device type item.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemDeviceTypeR : DataItemDeviceTypeBase, IDataCreator
    {
        private DataItemDeviceTypeR()
            : this(null, string.Empty, false, null)
        {
        }

        public DataItemDeviceTypeR(DataItemCollection itemCollection_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72DeviceTypeR, value_, isValid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // ValueAsString must not be null, since .Data is read from it.
            return new DataItemDeviceTypeR(ItemCollection, dataParams_.ValueAsString.Data, dataParams_.Valid, dataParams_.Category);
        }
    }
}
