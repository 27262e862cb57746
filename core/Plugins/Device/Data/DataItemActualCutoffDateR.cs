/*
 * Defines a read-only cutoff-date data item stored under mbusActualCutoffDay that also serves as a
 * factory for new items of its own type. The public constructor passes the key and value to
 * DataItemActualCutoffDateBase and then locks the item read-only in the UI. CreateNewDataItem
 * parses a stored string and wraps the parsed date in a new instance bound to this item's
 * collection.
 */
using Taldetec.Api.MultiLang;

namespace Taldetec.Plugins.Device.Data
{
    using System;
    using System.ComponentModel;
    using Taldetec.Api.Data;
    using Taldetec.Api.Data.DataItems;
    using Taldetec.Api.Data.Interfaces;
    using Taldetec.Api.MultiLang;
    using Taldetec.Api.Tools;

    [Serializable]
    [ReadOnly(true)]
    public class DataItemActualCutoffDateR : DataItemActualCutoffDateBase, IDataCreator
    {
        /// <summary>
        /// Starts from an empty date-only value, with no collection or category and Valid set to
        /// false.
        /// </summary>
        private DataItemActualCutoffDateR() :
            this(null,
            TaldetecDateOnly.GetEmpty(),
            false,
            null)
        {
        }

        public DataItemActualCutoffDateR(DataItemCollection itemCollection_, TaldetecDateTime value_, bool isValid_, DataItemCategory category_) :
            base(itemCollection_,
            EDataItem.mbusActualCutoffDay,
            value_,
            isValid_,
            category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        #region IDataCreator Members

        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {

            DbString sValue = dataParams_.ValueAsString;
            // ConvertFromString comes from the base class. A null result means the text gave no
            // date, and the method then returns null instead of an item.
            object tResult = ConvertFromString(sValue);

            if (null != tResult)
            {
                DataItem result = new DataItemActualCutoffDateR(ItemCollection, (TaldetecDateTime)tResult, dataParams_.Valid, dataParams_.Category);

                return result;
            }
            return null;
        }

        #endregion
    }
}
