/*
 * Defines an integer data item for the OMS average transmit period, with ReadWrite cleared in the
 * UI state. Its creator parses a stored string into a new instance with no ReadOnly or Hidden
 * filtering, unlike the OMS transmit period variants.
 */
namespace Taldetec.Plugins.Device.Data
{
    using Api.Data;
    using Api.Data.DataItems;
    using Api.Data.Interfaces;
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data.DataItems;

    [Serializable]
    public class DataItemOmsWbAverageTransmitPeriodIW : DataItemInteger, IDataCreator
    {
        private DataItemOmsWbAverageTransmitPeriodIW()
            : this(null, 0, false, null)
        {
        }

        public DataItemOmsWbAverageTransmitPeriodIW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.OmsWbAverageTransmitPeriodIW, value_, isValid_, category_)
        {
            // Only ReadWrite is changed; the Advanced flag is not set for this item.
            this.SetUIState(EUiState.ReadWrite, false);
        }

        /// <summary>
        /// Returns a fixed string instead of Name, unlike the neighbouring items.
        /// </summary>
        public override string TranslatedName
        {
            get 
            {
                return "OmsWbAverageTransmitPeriodIW"; 
            }
        }

        /// <summary>
        /// Any parameters are accepted. The only case that yields null is a ValueAsString the base
        /// integer conversion cannot parse.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;
            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                int newParameterSetIdent = (int)value;
                result = new DataItemOmsWbAverageTransmitPeriodIW(ItemCollection, newParameterSetIdent, dataParams_.Valid, dataParams_.Category);
            }
            return result;
        }
    }
}
