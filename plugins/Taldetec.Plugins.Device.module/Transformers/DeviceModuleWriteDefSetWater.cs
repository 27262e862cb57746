/*
 * Water-meter flavour of the default-set write transformer: it only supplies a
 * DataConvertorModuleWaterDefSet built from the inherited device memory, MBus values map and the
 * given user name and password.
 */
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Transformers
{
  internal class DeviceModuleWriteDefSetWater : DeviceModuleWriteDefSetBase
  {
    public DeviceModuleWriteDefSetWater(InteractionData interaction_)
      : base(interaction_)
    {
    } // ctor

    protected override DataConvertorModuleWriteBase GetDataConvertor(int devUserName_, int devUserPassword_)
    {
      return new DataConvertorModuleWaterDefSet(DevMemory, ValuesMapMBus, devUserName_, devUserPassword_);
    } // GetDataConvertor()
  } // class DeviceModuleWriteDefSetWater
}
