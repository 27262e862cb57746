using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by start hour read from the device.
    /// </summary>
    [Serializable]
    [ReadOnly(true)]
    public class DataItemWalkbyStartHourR : DataItemWalkbyStartHourBase, IDataCreator
    {
        private DataItemWalkbyStartHourR()
            : this(null, 0, false, null)
        {
        }

        public DataItemWalkbyStartHourR(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WalkbyStartHourR, value_, isValid_, category_)
        {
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
                return new DataItemWalkbyStartHourR(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
