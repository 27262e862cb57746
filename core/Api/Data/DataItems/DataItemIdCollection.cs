namespace Taldetec.Api.Data.DataItems
{
    using System;
    using System.Collections.Generic;

    /// <summary>
    /// Ids of the data items that depend on one data item, e.g. the items whose ReadOnly state
    /// follows it.
    /// </summary>
    [Serializable]
    public class DataItemIdCollection : List<EDataItem>
    {
        #region methods

        /// <summary>
        /// Sets or clears <paramref name="uiState_"/> on every item of <paramref name="items_"/>
        /// whose id is held here; ids missing in the collection are skipped.
        /// </summary>
        public void SetUIState(DataItemCollection items_, DataItem.EUiState uiState_, bool set_)
        {
            if (items_ == null)
            {
                return;
            }

            foreach (EDataItem id in this)
            {
                DataItem item = items_.Find(id);
                if (item != null)
                {
                    item.SetUIState(uiState_, set_);
                }
            }
        }

        #endregion
    }
}
