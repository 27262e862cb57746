/*
 * Defines the hidden read-only parameter set ident item: not browsable, not read-write, flagged
 * Advanced. As an IDataCreator it parses a stored string into bytes and wraps them in a new
 * instance in the same collection, without filtering on the creation parameters.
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
    [Browsable(false)]
    public class DataItemParameterSetIdentIR : DataItemParameterSetIdentBase, IDataCreator
    {
        /// <summary>
        /// Chains to the public constructor with no collection, no bytes, invalid state and no
        /// category.
        /// </summary>
        private DataItemParameterSetIdentIR()
            : this(null, null, false, null)
        {
        }

        public DataItemParameterSetIdentIR(DataItemCollection itemCollection_, byte[] value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ParameterSetIdentIR, value_, isValid_, category_)
        {
            // Clears ReadWrite first and then sets Advanced, the same order the OMS IR item uses.
            this.SetUIState(EUiState.ReadWrite, false);

            this.SetUIState(EUiState.Advanced, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DataItem result = null;
            DbString valueAsString = dataParams_.ValueAsString;

            // Returns null when the string cannot be converted; otherwise the result is cast to
            // byte[] and combined with Valid and Category.
            object value = base.ConvertFromString(valueAsString);
            if (value != null)
            {
                byte[] newParameterSetIdent = (byte[])value;
                result = new DataItemParameterSetIdentIR(this.ItemCollection, newParameterSetIdent, dataParams_.Valid, dataParams_.Category);
            }

            return result;
        }
    }
}
