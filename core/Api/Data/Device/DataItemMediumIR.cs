/*
 * Internal medium item with the fixed id UserData72MediumIR, hidden in the UI and not editable.
 * Its factory builds a new item only when the creation parameters are both read-only and hidden,
 * which is the opposite of DataItemMediumR's choice among read-only parameters.
 */
using System;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

// "Internal" variant of "Medium"

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [System.ComponentModel.Browsable(false)]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.TypeConverter(typeof(MediumConverter))]
    public class DataItemMediumIR : DataItemMediumBase, IDataCreator
    {
        /// <summary>
        /// Chains to the public constructor with no collection, Undefined, not valid and no
        /// category.
        /// </summary>
        private DataItemMediumIR()
            : this(null, EMedium.Undefined, false, null)
        {
        }
        public DataItemMediumIR(DataItemCollection itemCollection_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72MediumIR, eVal_, isValid_, category_)
        {
            SetUIState(DataItem.EUiState.Visible, false);
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }
        public DataItemMediumIR(DataItemCollection itemCollection_, int iValue_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, (EMedium)iValue_, isValid_, category_)
        {
        }
        public DataItemMediumIR(DataItemCollection itemCollection_, uint uiValue_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, (EMedium)uiValue_, isValid_, category_)
        {
        }
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Example: ReadOnly true with Hidden true builds an item here; ReadOnly true with
            // Hidden false is left to DataItemMediumR; ReadOnly false returns null from both.
            if (!dataParams_.ReadOnly || !dataParams_.Hidden) { return null; }

            DbString item = dataParams_.ValueAsString;

            // If the string converts to null, no item is created and null is returned.
            object newValue = ConvertFromString(item);

            if (newValue != null)
            {
                var eVal = newValue.GetEnumValue(MediumDefaultValue, true);

                // The new item joins this instance's ItemCollection, not a collection taken from
                // the parameters.
                DataItem data = new DataItemMediumIR(ItemCollection, eVal, dataParams_.Valid,
                    dataParams_.Category);

                return data;
            }

            return null;
        }
    }
}
