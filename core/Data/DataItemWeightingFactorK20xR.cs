/*
 * Read-only variant of the K20x weighting factor data item. It carries its own EDataItem tag and
 * is marked read-only in the UI. As an IDataCreator it rebuilds itself from stored text through
 * the base's ConvertFromString, but only when the creation parameters ask for a read-only item.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Weighting factor K20x read from the device.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemWeightingFactorK20xR : DataItemWeightingFactorK20xBase, IDataCreator
    {
        /// <summary>
        /// Chains to the main constructor with no collection, value 0, not valid and no category.
        /// </summary>
        private DataItemWeightingFactorK20xR()
            : this(null, 0, false, null)
        {
        }

        public DataItemWeightingFactorK20xR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorK20xR, value_, isValid_, category_)
        {
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Parameters for a writable item are refused with null; the W class accepts exactly
            // those, so each stored value maps to one of the two classes.
            if (!dataParams_.ReadOnly)
            {
                return null;
            }

            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                // The new item joins the collection of the item acting as creator, not a
                // collection taken from the parameters.
                return new DataItemWeightingFactorK20xR(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
