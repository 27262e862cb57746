/*
 * Caloric write convertor with no data item of its own, since it passes null for that to the base.
 * GenerateItems only raises the inherited clear-errors flag and always returns null without adding
 * to resultList_.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    /// <summary>
    /// Clears the device errors; only the call without an item does anything.
    /// </summary>
    internal class DataConvertorCaloricWriteClearErrors : DataConvertorCaloricWriteBase
    {
        #region methods

        public DataConvertorCaloricWriteClearErrors(DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_)
            : base(devMem_, valuesMap_, null, devUserName_, devUserPwd_)
        {
        }

        protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_)
        {
            // A call with any item is ignored, so the flag is set only on the item-less pass.
            if (dataItemIn_ == null)
            {
                SetDefClearErrors(true);
            }

            return null;
        }

        #endregion
    }
}
