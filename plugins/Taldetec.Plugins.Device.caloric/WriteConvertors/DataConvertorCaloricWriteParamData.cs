using System;
using System.Collections.Generic;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Radio;
using Taldetec.Plugins.Device.WriteGenerator;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    /// <summary>
    /// Write convertor for parameter items: radio items go to the radio generator first, then the
    /// caloric configuration items, then the items all devices share.
    /// </summary>
    public class DataConvertorCaloricWriteParamData : DataConvertorCaloricWriteBase, IRadioStuff, IUpdateDisplayKValues
    {
        #region fields

        private RadioGeneratorBase _radioGenerator;
        private readonly DeviceConfigurationGeneratorCaloric _caloricGenerator;
        private readonly CommonGenerator _commonGenerator;

        #endregion

        #region methods

        public DataConvertorCaloricWriteParamData(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_)
            : base(devMem_, valuesMap_, inputConfig_, 0, 0)
        {
            _radioGenerator = new RadioGenerator(this, this);
            _caloricGenerator = new DeviceConfigurationGeneratorCaloric(this, Configuration, this, this);
            _commonGenerator = new CommonGenerator(this);
        }

        public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
        {
            base.SetMemoryAllocation(memoryAllocation_);
            // After every new allocation the walk-by write lock is released again.
            _radioGenerator.SetWalkByWriteLock(false);
        }

        protected override MbusValue GenerateItems(DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_)
        {
            if (dataItemIn_ == null)
            {
                throw new ArgumentNullException("dataItemIn_");
            }

            // Items not marked for writing are skipped.
            if (!dataItemIn_.MustBeWritten())
            {
                return null;
            }

            MbusValue retVal;
            if (_radioGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out retVal))
            {
                return retVal;
            }

            if (_caloricGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out retVal))
            {
                return retVal;
            }

            if (_commonGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out retVal))
            {
                return retVal;
            }

            // An item no generator handles is an error, so unknown items are never dropped.
            throw new ArgumentOutOfRangeException("dataItemIn_", dataItemIn_.Name);
        }

        public MbusValue GetWalkbyDelayDaysFromConfiguration(out MbusValue mbusValue2_)
        {
            return Configuration.GetWalkbyDelayDays(out mbusValue2_);
        }

        /// <summary>
        /// Replaces the radio generator for later calls; must run before GenerateFrom.
        /// </summary>
        public void SetImmediateMode()
        {
            _radioGenerator = new RadioGeneratorImmediate(this, this);
        }

        /// <summary>
        /// The KC factors shown follow the changed factor, as WriteKcValue writes them.
        /// </summary>
        public void UpdateDisplayOfKValues(DataItemValueBase modifiedValue_)
        {
            DataItemsSet items = modifiedValue_.Parent as DataItemsSet;
            if (items == null)
            {
                return;
            }

            DataItemValueBase kcItem = items.FindAnyOf(EDataItem.WeightingFactorKcChW, EDataItem.WeightingFactorKcWhW);
            if (kcItem != null)
            {
                kcItem.Value = modifiedValue_.Value;
            }
        }

        #endregion
    }
}
