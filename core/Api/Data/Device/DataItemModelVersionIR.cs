/*
 * Internal model-version item with the fixed id ModelVersionIR, hidden and read-only. Its factory
 * builds a new item from any creation parameters without checking read-only or hidden, and leaves
 * parsing of the raw string to the base constructor.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// "Internal" model

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemModelVersionIR : DataItemModelVersionBase, IDataCreator
    {

        /// <summary>
        /// Chains with an empty string, no collection, not valid and no category.
        /// </summary>
        protected DataItemModelVersionIR()
            : this(null, "", false, null)
        {
        }

        public DataItemModelVersionIR(DataItemCollection itemCollection_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ModelVersionIR, value_, isValid_, category_)
        {
            SetUIState(DataItem.EUiState.Visible, false);
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // The raw Data string is passed on as it is; the base constructor parses it into the
            // Albatros id.
            DataItem di = new DataItemModelVersionIR(ItemCollection, dataParams_.ValueAsString.Data, dataParams_.Valid, dataParams_.Category);

            return di;
        }
    }

}
