/*
 * Radio device configuration whose Albatros-Id is always read with water rules; it keeps one water
 * id object for its whole lifetime.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.water
{
	public class DeviceConfigurationWater : DeviceConfigurationRadio
	{
		// ********************************
		/// Albatros-Id of device-configuration
		private readonly AlbatrosIdWater _albatrosId = new AlbatrosIdWater();
		public override AlbatrosId AlbatrosId
		{
			get { return _albatrosId; }
			// Copies the value into the existing object instead of replacing it, so references
			// already taken from the getter see the change; null resets it to 0.
			protected set { if (value == null) { _albatrosId.Value = 0; } else { _albatrosId.Value = value.Value; } }
		}

		// **********************************************************************
		public DeviceConfigurationWater(DeviceMemory deviceMemory_, MbusValuesMap valuesMap_, DataItemsSet inputCfg_ = null)
			: base(deviceMemory_, valuesMap_, inputCfg_) { }

	}// Class
}
