/*
 * Read-only, visible model-version item with the fixed id ModelVersionR; its factory wraps the raw
 * string of any parameter set in a new item in this item's collection.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [ReadOnly(true)]
    public class DataItemModelVersionR : DataItemModelVersionBase, IDataCreator
    {
        protected DataItemModelVersionR()
            : this(null, "", false, null)
        {
        }

        public DataItemModelVersionR(DataItemCollection itemCollection_, string value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.ModelVersionR, value_, isValid_, category_)
        {
            // Only ReadOnly is set, so the item stays visible.
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }
        
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Unlike the medium factories, this one checks neither ReadOnly nor Hidden and never
            // returns null.
            DataItem di = new DataItemModelVersionR(ItemCollection, dataParams_.ValueAsString.Data, dataParams_.Valid, dataParams_.Category);

            return di;
        }
    }

}
