/*
 * Internal signature item, an integer with the fixed id UserData72SignatureIR, hidden and
 * read-only. Its factory converts the parameter string with the inherited ConvertFromString and
 * builds a new item from the result, or returns null when the conversion gives null. It makes no
 * read-only or hidden check.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

// "Internal" signature

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemSignatureIR : DataItemSignatureBase, IDataCreator
    {
        private DataItemSignatureIR()
            : this(null, 0, false, null)
        {
        }

        public DataItemSignatureIR(DataItemCollection itemCollection_, int value_, bool valid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72SignatureIR, value_, valid_, category_)
        {
            // Hides the item and blocks editing, where the R variant sets only ReadOnly.
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            DbString item = dataParams_.ValueAsString;

            object newValue = ConvertFromString(item);
            if (newValue != null)
            {
                // Unboxing needs ConvertFromString to have returned a boxed int; any other boxed
                // type throws InvalidCastException here.
                DataItem di = new DataItemSignatureIR(ItemCollection, (int)newValue, dataParams_.Valid, dataParams_.Category);
                return di;
            }

            return null;
        }
    }
}
