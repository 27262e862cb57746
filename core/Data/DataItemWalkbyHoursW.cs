using System;
using System.ComponentModel;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Data.Interfaces;

namespace Taldetec.Data
{
    /// <summary>
    /// Walk-by transmission hours to write: the start hour as the user sees it.
    /// </summary>
    [Serializable]
    public class DataItemWalkbyHoursW : DataItemWalkbyHoursBase, IDataCreator
    {
        private DataItemWalkbyHoursW()
            : this(null, 0, false, null)
        {
        }

        public DataItemWalkbyHoursW(DataItemCollection itemCollection_, int value_, bool isValid_, DataItemCategory category_)
            : base(itemCollection_, EDataItem.WalkByHoursVirtualW, value_, isValid_, category_)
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
                return new DataItemWalkbyHoursW(ItemCollection, (int)value, dataParams_.Valid, dataParams_.Category);
            }

            return null;
        }
    }
}
