/*
 * Supplies the parameter-write flow for water devices with a DataConvertorWaterWriteParamData.
 * That convertor is built from the interaction's device memory, value map and read data, plus the
 * user name and password the base class passes in.
 */
using Taldetec.Api.Oem;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.water.WriteConvertors;

namespace Taldetec.Plugins.Device.water.Transformers
{
    /// <summary>
    /// DeviceWaterWriteParamDataMp
    /// </summary>
    public class DeviceWaterWriteParamDataMp : DeviceWaterWriteParamData
    {
        #region Constructor

        /// <summary>
        /// DeviceWaterWriteParamDataMp
        /// </summary>
        /// <param name="interaction_"></param>
        public DeviceWaterWriteParamDataMp(InteractionData interaction_) : base(interaction_)
        {
        }

        #endregion

        #region Override DeviceWaterWriteParamData

        /// <summary>
        /// GetDataConvertor
        /// </summary>
        /// <param name="devUserName_"></param>
        /// <param name="devicePwd_"></param>
        /// <returns></returns>
        protected override DataConvertorWaterWriteParamData GetDataConvertor(
            int devUserName_,
            int devicePwd_)
        {
            // ReadData goes in as the convertor's input configuration. The convertor then knows
            // the values read from the device while it generates writes.
            var dataConvertor = new DataConvertorWaterWriteParamData(
                DevMemory,
                ValuesMapMBus,
                ReadData,
                devUserName_,
                devicePwd_);
            return dataConvertor;
        }

        #endregion
    }
}
