/*
 * A variant of the write-parameter interaction whose convertor is built from ReadData rather than
 * WriteData and never set to immediate mode. The empty-WriteData check in DoWork still applies.
 */
using Taldetec.Api.Data;

using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Transformers
{
    public class DeviceModuleWriteParamDataMp : DeviceModuleWriteParamData
    {
        public DeviceModuleWriteParamDataMp(InteractionData interaction_)
            : base(interaction_)
        {
        }

        protected override DataConvertorModuleWriteParamData GetDataConvertor(int devUserName_, int devicePwd_)
        {
            var dataConvertor = new DataConvertorModuleWriteParamData(DevMemory, ValuesMapMBus, ReadData, devUserName_, devicePwd_);
            return dataConvertor;
        }
    }
}
