using Taldetec.Api.Data;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.water.WriteConvertors
{
	// ************************
	/// <summary>
	/// Daten von den dynamischen Messwerten in DeviceConfigStorage für den Share-Monitor holen oder dorthin einspeisen
	/// </summary>
	public abstract class DataConvertorWaterWriteBase : DataConvertorSecurity
	{
		// Gerätespezifische Daten enthaltene Elektronisches Schild:
		private readonly DeviceConfigurationWater _devConfig;
		public DeviceConfigurationWater Configuration { get { return _devConfig; } }

		// ********************************

		/// <summary>
		/// Konstruktor mit Datenübernahme aus Endgeräte-Liste
		/// </summary>
		/// <param name="devMem_"></param>
		/// <param name="valuesMap_"></param>
		/// <param name="inputConfig_"></param>
		/// <param name="devUserName_"></param>
		/// <param name="devUserPwd_"></param>
		protected DataConvertorWaterWriteBase(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_,
			int devUserName_, int devUserPwd_)
			: base(devMem_, valuesMap_, devUserName_, devUserPwd_)
		{
			// Each converter owns its own configuration built from the same memory, map and input
			// set.
			_devConfig = new DeviceConfigurationWater(devMem_, valuesMap_, inputConfig_);
		}

		// *******************************
		public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
		{
			base.SetMemoryAllocation(memoryAllocation_);
			// The allocation must reach both the base and the configuration so they address the
			// same memory.
			_devConfig.SetMemoryAllocation(memoryAllocation_);
		}
	}
}
