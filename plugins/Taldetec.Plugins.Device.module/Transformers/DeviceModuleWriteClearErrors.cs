/*
 * Clear-errors write action: it supplies DataConvertorModuleWriteClearErrors for the write items
 * and blocks the write unless the device name and password check against ReadData passes.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Interaction;
using Taldetec.Plugins.Device.module.WriteConvertors;

namespace Taldetec.Plugins.Device.module.Transformers
{
	class DeviceModuleWriteClearErrors : DeviceModuleWriteBase
	{
		public DeviceModuleWriteClearErrors( InteractionData interaction_ )
			: base( EAction.ClearErrors, interaction_ )
		{
		}

		protected override DataConvertorModuleWriteBase GetDataConvertor( int devUserName_, int devUserPassword_ )
		{
			return new DataConvertorModuleWriteClearErrors( DevMemory, ValuesMapMBus, devUserName_, devUserPassword_ );
		}

		protected override bool CheckDeviceNameAndPasswordManually()
		{
			return CheckDeviceNameAndPassword( ReadData );
		}
	}
}
