using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by transmission delay in days to write.
    /// </summary>
    [Serializable]
    public class DataItemWalkbyDelayDaysW : DataItemWalkbyDelayDaysBase, IDataCreator
    {
        private DataItemWalkbyDelayDaysW()
            : this(null, 0, false, null)
        {
        }

        public DataItemWalkbyDelayDaysW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WalkbyDelayDaysW, value_, isValid_, category_)
        {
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
                return new DataItemWalkbyDelayDaysW(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
