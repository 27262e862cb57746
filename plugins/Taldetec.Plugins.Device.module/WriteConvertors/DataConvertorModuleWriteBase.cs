/*
 * Base class for module write convertors; it adds a DeviceConfigurationModule built from the same
 * device memory, values map and optional input configuration, and keeps that configuration's
 * memory allocation in step with the convertor's. Two small subclasses act only on the null-item
 * call: one writes error-clearing defaults and the other radio-start defaults. Both return null.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;

using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.Data;

using Taldetec.Plugins.Device.module.Memory;

namespace Taldetec.Plugins.Device.module.WriteConvertors
{
    public abstract class DataConvertorModuleWriteBase : DataConvertorSecurity
    {
        /// <summary>
        /// Created once in the constructor and read by subclasses through Configuration for radio
        /// and walk-by decisions.
        /// </summary>
        private readonly DeviceConfigurationModule _devConfig;

        #region Struktureigenschaften

        /// <summary>
        /// Zugriff auf die ConfigurationsDaten
        /// </summary>
        public DeviceConfigurationModule Configuration { get { return _devConfig; } }

        #endregion Struktureigenschaften

        #region constructor

        protected DataConvertorModuleWriteBase( DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, devUserName_, devUserPwd_ )
        {
            _devConfig = new DeviceConfigurationModule(devMem_, valuesMap_, inputConfig_);
        }

        #endregion constructor


        #region public methods

        /// <see cref="DataConvertor.SetMemoryAllocation"/>
        public override void SetMemoryAllocation( MemoryAllocation memAlloc_ )
        {
            // The base receives the allocation first, then the configuration gets the same one, so
            // both resolve parameters against one layout.
            base.SetMemoryAllocation(memAlloc_);
            _devConfig.SetMemoryAllocation(memAlloc_);
        }

        #endregion public methods

    }


    public class DataConvertorModuleWriteClearErrors : DataConvertorModuleWriteBase
    {
        public DataConvertorModuleWriteClearErrors( DeviceMemory devMem_, MbusValuesMap valuesMap_, int deviceUserName_, int deviceUserPwd_ )
            : base( devMem_, valuesMap_, null, deviceUserName_, deviceUserPwd_ )
        {

        }

        /// <see cref="DataConvertorModuleWriteBase.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem dataItemIn_, System.Collections.Generic.List<MbusValue> resultList_ )
        {
            if (dataItemIn_ == null)
            {
                // Passes true here, whereas the default-set convertors call
                // SetDefClearErrors(false).
                SetDefClearErrors(true);
            }

            return null;
        }
    }


    class DataConvertorModuleWriteInstallation : DataConvertorModuleWriteBase
    {
        public DataConvertorModuleWriteInstallation( DeviceMemory devMem_, MbusValuesMap valuesMap_, int devUserName_, int devUserPwd_ )
            : base( devMem_, valuesMap_, null, devUserName_, devUserPwd_ )
        {
        }


        /// <see cref="DataConvertorModuleWriteBase.GenerateItems"/>
        protected override MbusValue GenerateItems( DataItemsSet readItems_, DataItem dataItemIn_, System.Collections.Generic.List<MbusValue> resultList_ )
        {
            if (dataItemIn_ == null)
            {
                // Only the null-item call writes radio start defaults; any real item is ignored.
                SetDefStartRadio(true);
            }

            return null;
        }
    }
}
