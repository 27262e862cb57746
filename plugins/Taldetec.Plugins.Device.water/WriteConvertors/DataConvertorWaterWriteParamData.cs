/*
 * Turns each data item of a water parameter write into M-Bus values. Two generators do the work, a
 * radio generator and a common water generator, which are tried in that order. An item that
 * neither generator claims throws an exception. Items that need no writing are skipped. The radio
 * generator can be swapped for an immediate-mode variant through IRadioStuff. Once swapped, every
 * later GenerateItems call and the walk-by write lock use that variant.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Radio;
using Taldetec.Plugins.Device.Transformers;
using Taldetec.Plugins.Device.WriteGenerator;

namespace Taldetec.Plugins.Device.water.WriteConvertors
{
    /// <summary>
    /// DataConvertorWaterWriteParamData
    /// </summary>
    public class DataConvertorWaterWriteParamData : DataConvertorWaterWriteBase, IRadioStuff
    {
        #region Fields

        /// <summary>
        /// Not readonly, because SetImmediateMode replaces it.
        /// </summary>
        private RadioGeneratorBase _radioGenerator;
        private CommonGeneratorWater _commonGenerator;

        #endregion Fields

        #region Constructor

        /// <summary>
        /// DataConvertorWaterWriteParamData
        /// </summary>
        /// <param name="deviceMem_"></param>
        /// <param name="valuesMap_"></param>
        /// <param name="inputConfig_"></param>
        /// <param name="devUserName_"></param>
        /// <param name="devicePwd_"></param>
        public DataConvertorWaterWriteParamData(
            DeviceMemory deviceMem_,
            MbusValuesMap valuesMap_,
            DataItemsSet inputConfig_,
            int devUserName_,
            int devicePwd_) : base(deviceMem_, valuesMap_, inputConfig_, devUserName_, devicePwd_)
        {
            // The convertor passes itself twice, so the generator reaches back into this instance
            // for its data and its IRadioStuff callbacks.
            _radioGenerator = new RadioGenerator(this, this);
            _commonGenerator = new CommonGeneratorWater(this);
        }

        #endregion Constructor

        #region Override DataConvertorWaterWriteBase

        /// <summary>
        /// SetMemoryAllocation
        /// </summary>
        /// <param name="memoryAllocation_"></param>
        /// <returns></returns>
        public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
        {
            base.SetMemoryAllocation(memoryAllocation_);
            // After the base class takes the allocation, the walk-by write lock is cleared on
            // whichever radio generator is current at that moment.
            _radioGenerator.SetWalkByWriteLock(false);
        }

        /// <summary>
        /// GenerateItems
        /// </summary>
        /// <param name="readItems_"></param>
        /// <param name="dataItemIn_"></param>
        /// <param name="resultList_"></param>
        /// <returns></returns>
        protected override MbusValue GenerateItems(
            DataItemsSet readItems_,
            DataItem dataItemIn_,
            List<MbusValue> resultList_)
        {
            // Unlike the default-settings and installation convertors, this one has no whole-set
            // pass. A null item is an error.
            if (dataItemIn_ == null)
            {
                throw new ArgumentNullException("dataItemIn_");
            }

            // An item that does not need writing adds nothing to resultList_ and returns null.
            if (!dataItemIn_.MustBeWritten())
            {
                return null;
            }

            MbusValue codelist;
            // Order matters: an item the radio generator claims never reaches the common
            // generator.
            if (_radioGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out codelist))
            {
                return codelist;
            }

            if (_commonGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out codelist))
            {
                return codelist;
            }

            // This is reached only when both generators decline the item. The item's name is
            // included to identify it.
            throw new ArgumentOutOfRangeException("dataItemIn_", dataItemIn_.Name);
        }
        #endregion
        #region Implementation of IRadioStuff

        /// <summary>
        /// GetWalkbyDelayDaysFromConfiguration
        /// </summary>
        /// <param name="mbusValue2_"></param>
        /// <returns></returns>
        public MbusValue GetWalkbyDelayDaysFromConfiguration(out MbusValue mbusValue2_)
        {
            // Delegates to the configuration. The second value comes back through the out
            // parameter unchanged.
            var walkbyDelayDays = Configuration.GetWalkbyDelayDays(out mbusValue2_);
            return walkbyDelayDays;
        }

        /// <summary>
        /// SetImmediateMode
        /// </summary>
        /// <returns></returns>
        public void SetImmediateMode()
        {
            // This swap is permanent for this convertor. There is no path back to the standard
            // RadioGenerator.
            _radioGenerator = new RadioGeneratorImmediate(this, this);
        }

        #endregion
    }
}
