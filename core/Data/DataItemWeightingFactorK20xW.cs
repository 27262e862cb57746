/*
 * Writable counterpart of the read-only K20x weighting factor item. It has the same base and
 * constructor shape but is tagged WeightingFactorK20xW and sets no read-only UI state. Its creator
 * accepts only parameters that are not read-only.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Weighting factor K20x to write.
    /// </summary>
    [Serializable]
    public class DataItemWeightingFactorK20xW : DataItemWeightingFactorK20xBase, IDataCreator
    {
        private DataItemWeightingFactorK20xW()
            : this(null, 0, false, null)
        {
        }

        public DataItemWeightingFactorK20xW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WeightingFactorK20xW, value_, isValid_, category_)
        {
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            // Mirrors the R creator's check with the opposite sign, so read-only parameters return
            // null here and are built by the R class instead.
            if (dataParams_.ReadOnly)
            {
                return null;
            }

            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                // As in the R class, the cast relies on ConvertFromString producing an int, and
                // the item joins this creator's collection.
                return new DataItemWeightingFactorK20xW(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
