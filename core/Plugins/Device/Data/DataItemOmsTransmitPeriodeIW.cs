/*
 * Defines the writable variant of the OMS transmit period item, with ReadWrite cleared in the UI
 * state. Its creator accepts any parameters that are not read-only, whatever their Hidden flag,
 * and parses the stored string as an integer.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using Api.Data.Interfaces;
    using System;
    using System.ComponentModel;

    [Serializable]
    public class DataItemOmsTransmitPeriodeIW : DataItemOmsTransmitPeriodeBase, IDataCreator
    {
        private DataItemOmsTransmitPeriodeIW()
            : this(null, 0, false, null)
        {
        }

        public DataItemOmsTransmitPeriodeIW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OmsTransmitPeriodeIW, value_, isValid_, category_)
        {
            this.SetUIState(EUiState.ReadWrite, false);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Hidden is not checked here, so a hidden row that is not read-only is still accepted.
            if( dataParams_.ReadOnly )
            { // not for read only
                return(null);
            }

            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;
            // Returns null if the string does not convert; otherwise the int result takes Valid
            // and Category from dataParams_.
            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                int newInteger = (int)value;
                result = new DataItemOmsTransmitPeriodeIW(ItemCollection, newInteger, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
    }
}
