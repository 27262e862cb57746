using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by seasons left to write for the first (or only) channel, hidden.
    /// </summary>
    [Serializable]
    [Browsable(false)]
    public class DataItemWalkbySaisonsLeftIW : DataItemWalkbySaisonsLeftBase, IDataCreator
    {
        private DataItemWalkbySaisonsLeftIW()
            : this(null, 0, false, null)
        {
        }

        public DataItemWalkbySaisonsLeftIW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WalkbySaisonsLeftIW, value_, isValid_, category_)
        {
            SetUIState(EUiState.Visible, false);
        }

        /// <summary>
        /// Builds the item from its stored text; null when the text does not convert.
        /// </summary>
        public DataItem CreateNewDataItem(DataItemCreationParameters dataParams_)
        {
            if (dataParams_.ReadOnly)
            {
                return null;
            }

            object value = ConvertFromString(dataParams_.ValueAsString);
            if (value != null)
            {
                return new DataItemWalkbySaisonsLeftIW(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
