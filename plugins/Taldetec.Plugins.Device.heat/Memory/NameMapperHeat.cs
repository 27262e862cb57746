/*
 * Heat-plugin name mapper; it only hands the device memory to NameMapperBase.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
	public class NameMapperHeat : NameMapperBase
	{
		public NameMapperHeat(DeviceMemory devMemory_)
			: base(devMemory_)
		{
		}
	}
}
