/*
 * Convertor for writing parameter data to a module. Each item that must be written is offered
 * first to a radio generator and then to CommonGeneratorModule, and the first one that claims it
 * supplies the value. Both generators get this convertor as their context. SetImmediateMode swaps
 * the radio generator for an immediate-mode one.
 */
using System;
using System.Collections.Generic;

using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;

using Taldetec.Plugins.Device;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Radio;
using Taldetec.Plugins.Device.WriteGenerator;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{

    public class DataConvertorModuleWriteParamData : DataConvertorModuleWriteBase, IRadioStuff
    {

        /// <summary>
        /// Replaced by SetImmediateMode, so the order of that call and SetMemoryAllocation decides
        /// which generator instance receives SetWalkByWriteLock(false).
        /// </summary>
        RadioGeneratorBase _radioGenerator;

        CommonGeneratorModule _commonGenerator;


        public DataConvertorModuleWriteParamData( DeviceMemory deviceMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_, int devUserName_, int devicePwd_ )
            : base( deviceMem_, valuesMap_, inputConfig_, devUserName_, devicePwd_ )
        {
            // This convertor is passed for both constructor arguments, giving the generator access
            // to the configuration and to IRadioStuff.
            _radioGenerator = new RadioGenerator(this, this);
            _commonGenerator = new CommonGeneratorModule(this);
        }


        public override void SetMemoryAllocation( MemoryAllocation memoryAllocation_ )
        {
            base.SetMemoryAllocation(memoryAllocation_);
            _radioGenerator.SetWalkByWriteLock(false);
        }


        /// <see cref="DataConvertorModuleWriteBase.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem dataItemIn_, List<MbusValue> resultList_ )
        {
            // Unlike the default-set convertors, a null item is an error here rather than the
            // trigger for defaults.
            if (dataItemIn_ == null)
            {
                throw new ArgumentNullException("dataItemIn_");
            }

            // Items not flagged for writing are skipped with a null result.
            if (!dataItemIn_.MustBeWritten())
            {
                return null;
            }

            MbusValue retVal;

            if (_radioGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out retVal))
            {
                return retVal;
            }

            if (_commonGenerator.GenerateFromItem(readItems_, dataItemIn_, resultList_, out retVal))
            {
                return retVal;
            }

            // Reached only when neither generator claims the id. Since CommonGeneratorModule
            // claims its own ids even without producing a value, those items end with null
            // instead.
            throw new ArgumentOutOfRangeException("dataItemIn_", dataItemIn_.Name);
        }



        /// <see cref="IRadioStuff.GetWalkbyDelayDaysFromConfiguration"/>
        public MbusValue GetWalkbyDelayDaysFromConfiguration( out MbusValue mbusValue2_ )
        {
            // Both values come from the module configuration; the first is returned and the second
            // leaves through the out parameter.
            MbusValue mbusValue1 = Configuration.GetWalkbyDelayDays(out mbusValue2_);
            return mbusValue1;
        }


        public void SetImmediateMode()
        {
            _radioGenerator = new RadioGeneratorImmediate(this, this);
        }
    }

}
