/*
 * Default-set action for water AMS modules; it only supplies DataConvertorModuleDefSetWaterAMS,
 * built from device memory, the M-Bus value map and the computed user name and password codes.
 */
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Transformers
{
	class DeviceModuleWriteDefSetWaterAMS : DeviceModuleWriteDefSetBase
	{
		public DeviceModuleWriteDefSetWaterAMS( InteractionData interaction_ )
			: base( interaction_ )
		{}

		protected override DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ )
		{
			return new DataConvertorModuleDefSetWaterAMS( DevMemory, ValuesMapMBus, devUserName_, devUserPassword_ );
		}
	}
}
