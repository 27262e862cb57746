/*
 * Default-set action for heat modules; it only supplies DataConvertorModuleDefSetHeat, built from
 * device memory, the M-Bus value map and the computed user name and password codes.
 */
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Transformers
{
	class DeviceModuleWriteDefSetHeat : DeviceModuleWriteDefSetBase
	{
		public DeviceModuleWriteDefSetHeat( InteractionData interaction_ )
			: base( interaction_ )
		{}

		protected override DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ )
		{
			return new DataConvertorModuleDefSetHeat( DevMemory, ValuesMapMBus, devUserName_, devUserPassword_ );
		}
	}
}
