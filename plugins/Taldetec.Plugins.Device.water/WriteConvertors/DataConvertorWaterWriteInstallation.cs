/*
 * Write convertor for water-device installation. It writes no per-item values. On the whole-set
 * pass, signalled by a null item, it sets the radio-start defaults. Both the user credentials and
 * the device memory go to the shared water write base, and no input configuration is passed.
 */
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.water.WriteConvertors
{
    /// <summary>
    /// DataConvertorWaterWriteInstallation
    /// </summary>
    internal class DataConvertorWaterWriteInstallation : DataConvertorWaterWriteBase
    {
        #region Constructor

        /// <summary>
        /// DataConvertorWaterWriteInstallation
        /// </summary>
        /// <param name="devMem_"></param>
        /// <param name="valuesMap_"></param>
        /// <param name="devUserName_"></param>
        /// <param name="devUserPwd_"></param>
        public DataConvertorWaterWriteInstallation(
            DeviceMemory devMem_,
            MbusValuesMap valuesMap_,
            int devUserName_,
            int devUserPwd_) : base(devMem_, valuesMap_, null, devUserName_, devUserPwd_)
        {
        }
        #endregion
        #region Override DataConvertorWaterWriteBase

        protected override MbusValue GenerateItems(
            DataItemsSet readItems_,
            DataItem dataItemIn_,
            List<MbusValue> resultList_)
        {
            // Only the call without an item writes anything. For example, a call for a specific
            // item changes nothing and returns null.
            if (dataItemIn_ == null)
            {
                SetDefStartRadio(true);
            }

            // Callers always receive null here, whether or not radio defaults were set.
            return null;
        }
        #endregion
    }
}
