/*
 * Defines the hidden, read-only seasons-left item with the fixed id WalkbySaisonsLeftIR. The base
 * supplies the 0..255 checker and the display name, and IDataCreator lets the data layer rebuild
 * an item from its stored text.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by seasons left kept internally, hidden.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    [ReadOnly(true)]
    public class DataItemWalkbySaisonsLeftIR : DataItemWalkbySaisonsLeftBase, IDataCreator
    {
        /// <summary>
        /// Parameterless path: no collection, value 0, not valid, no category.
        /// </summary>
        private DataItemWalkbySaisonsLeftIR()
            : this(null, 0, false, null)
        {
        }

        public DataItemWalkbySaisonsLeftIR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WalkbySaisonsLeftIR, value_, isValid_, category_)
        {
            // Sets on the instance the same hidden, read-only state that the class attributes
            // declare.
            SetUIState(EUiState.Visible, false);
            SetUIState(EUiState.ReadOnly, true);
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                // The new item joins this item's ItemCollection; the parameters supply only the
                // text, the validity and the category.
                return new DataItemWalkbySaisonsLeftIR(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
