/*
 * Defines the hidden, read-only variant of the OMS transmit period item. It is not browsable, not
 * read-write in the UI, and is flagged Advanced. Its creator builds an instance only for
 * parameters that are both read-only and hidden, parsing the stored string as an integer.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using Api.Data.Interfaces;
    using System;
    using System.ComponentModel;

    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemOmsTransmitPeriodeIR : DataItemOmsTransmitPeriodeBase, IDataCreator
    {
        private DataItemOmsTransmitPeriodeIR()
            : this(null, 0, false, null)
        {
        }

        public DataItemOmsTransmitPeriodeIR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OmsTransmitPeriodeIR, value_, isValid_, category_)
        {
            // Clears ReadWrite and then sets Advanced, so the item is shown as non-editable and
            // advanced.
            this.SetUIState(EUiState.ReadWrite, false);

            this.SetUIState(EUiState.Advanced, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Both flags must be true; for example ReadOnly true with Hidden false fails this test
            // and gives null.
            if( true != dataParams_.ReadOnly ||
                true != dataParams_.Hidden )
            { // only for hidden.
                return(null);
            }

            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;
            // An unparsable value gives null; a parsed one is cast to int and carries over Valid
            // and Category.
            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                int newInteger = (int)value;
                result = new DataItemOmsTransmitPeriodeIR(ItemCollection, newInteger, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }        
    }
}
