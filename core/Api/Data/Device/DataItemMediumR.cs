/*
 * Read-only medium item with the fixed id UserData72MediumR, shown in the UI but not editable. Its
 * factory accepts only parameters that are read-only and not hidden and leaves read-only hidden
 * ones to DataItemMediumIR. Every other case returns null.
 */
using System;
using Taldetec.Api.Data.Converters;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;
using Taldetec.Api.Extensions;

// Read-only medium

namespace Taldetec.Api.Data.Device
{
    [Serializable]
    [System.ComponentModel.ReadOnly(true)]
    [System.ComponentModel.TypeConverter(typeof(MediumConverter))]
    public class DataItemMediumR : DataItemMediumBase, IDataCreator
    {
        /// <summary>
        /// Chains with no collection, Undefined, not valid and no category.
        /// </summary>
        private DataItemMediumR()
            : this(null, EMedium.Undefined, false, null)
        {
        }
        public DataItemMediumR(DataItemCollection itemCollection_, EMedium eVal_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.UserData72MediumR, eVal_, isValid_, category_)
        {
            // Unlike the internal variant, Visible is left unchanged.
            SetUIState(DataItem.EUiState.ReadOnly, true);
        }
        public DataItemMediumR(DataItemCollection itemCollection_, int iValue_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, (EMedium)iValue_, isValid_, category_)
        {
        }
        public DataItemMediumR(DataItemCollection itemCollection_, uint uiValue_, bool isValid_, DataItemCategory category_)
            : this(itemCollection_, (EMedium)uiValue_, isValid_, category_)
        {
        }
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // This check needs Hidden false, where DataItemMediumIR needs it true, so at most one
            // of the two factories builds an item for a given parameter set.
            if (!dataParams_.ReadOnly || dataParams_.Hidden) { return null; }

            DbString item = dataParams_.ValueAsString;

            object newValue = ConvertFromString(item);

            if (newValue != null)
            {
                // The converted object is turned into an EMedium with this item's
                // MediumDefaultValue, Other, passed to GetEnumValue alongside it.
                var eVal = newValue.GetEnumValue(MediumDefaultValue, true);

                DataItem data = new DataItemMediumR(ItemCollection, eVal, dataParams_.Valid,
                    dataParams_.Category);

                return data;
            }

            return null;
        }
    }
}
