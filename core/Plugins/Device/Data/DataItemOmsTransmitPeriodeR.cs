/*
 * Defines the visible read-only variant of the OMS transmit period item, flagged Advanced. Its
 * creator accepts only parameters that are read-only and not hidden. Together with the IR and IW
 * checks, every combination of ReadOnly and Hidden passes exactly one of the three variants.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using Api.Data.Interfaces;
    using System;
    using System.ComponentModel;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemOmsTransmitPeriodeR : DataItemOmsTransmitPeriodeBase, IDataCreator
    {
        private DataItemOmsTransmitPeriodeR()
            : this(null, 0, false, null)
        {
        }

        public DataItemOmsTransmitPeriodeR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OmsTransmitPeriodeR, value_, isValid_, category_)
        {
            this.SetUIState(EUiState.Advanced, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Rejects writable parameters, and read-only ones that are also hidden, which the IR
            // variant takes.
            if( false == dataParams_.ReadOnly ||
                true == dataParams_.Hidden )
            { // Only for readonly.
                return(null);
            }

            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;
            // A null conversion result leaves the item uncreated; otherwise it becomes an
            // int-valued instance with the given validity and category.
            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                int newInteger = (int)value;
                result = new DataItemOmsTransmitPeriodeR(ItemCollection, newInteger, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
    }
}
