using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.WriteConvertors
{
    /// <summary>
    /// Base of the caloric write convertors: holds the caloric configuration built from the same
    /// memory, values map and input set, and writes the weighting factors.
    /// </summary>
    public abstract class DataConvertorCaloricWriteBase : DataConvertorSecurity, IWriteKValues
    {
        #region fields

        private readonly DeviceConfigurationCaloric _devConfig;

        #endregion

        #region properties

        public DeviceConfigurationCaloric Configuration { get { return _devConfig; } }

        #endregion

        #region methods

        protected DataConvertorCaloricWriteBase(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_, int devUserName_, int devUserPwd_)
            : base(devMem_, valuesMap_, devUserName_, devUserPwd_)
        {
            // A null input set is passed by the convertors that write no single items.
            _devConfig = new DeviceConfigurationCaloric(devMem_, valuesMap_, inputConfig_);
        }

        public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
        {
            base.SetMemoryAllocation(memoryAllocation_);
            // The configuration reads the same memory layout as the convertor.
            _devConfig.SetMemoryAllocation(memoryAllocation_);
        }

        /// <summary>
        /// KCHF as BCD and as device value; KC depends on KCHF, so it is written with it.
        /// </summary>
        public void WriteKchfValue(int kchfBCDValue_, int kcBCDValue_)
        {
            SetValue(CsBcdBewertFKCHF, new MbusValueRamInteger(kchfBCDValue_), false);
            SetBewertFKCHF(_devConfig.Convert2KchfValue(kchfBCDValue_));
            WriteKcValue(kcBCDValue_, kchfBCDValue_);
        }

        /// <summary>
        /// KC as BCD and as device value KC/KCHF.
        /// </summary>
        public void WriteKcValue(int kcBcdValue_, int kchfBcdValue_)
        {
            SetValue(CsBcdBewertFKC, new MbusValueRamInteger(kcBcdValue_), false);
            SetBewertFKcDivKCHF(_devConfig.Convert2KqDivValue(kcBcdValue_, kchfBcdValue_));
        }

        /// <summary>
        /// KQ as BCD and as device value, which depends on single or dual sensor use.
        /// </summary>
        public void WriteKqValue(int kqBcdValue_, bool isDualSensor_)
        {
            SetValue(CsBcdBewertFKQ, new MbusValueRamInteger(kqBcdValue_), false);
            SetBewertFKQValue(_devConfig.Convert2KqValue(kqBcdValue_, isDualSensor_));
        }

        #endregion
    }
}
