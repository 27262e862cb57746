/*
 * Holds the two symbol names shared by both water module mappers, so each subclass maps only the
 * names that differ.
 */
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.module.Memory
{
	public abstract class NameMapperModuleWaterBase : NameMapperBase
	{
		protected NameMapperModuleWaterBase(DeviceMemory devMemory_)
		: base(devMemory_)
		{
			return;
		}

		protected override string NameOldArtNumber
		{
			get { return "R_GER_ASN"; }
		}

		protected override string NameDeviceSetup
		{
			get { return "R_ui16DeviceSetup"; }
		}
	}
}
