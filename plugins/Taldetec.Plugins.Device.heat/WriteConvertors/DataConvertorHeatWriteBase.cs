/*
 * Abstract base for heat write convertors that adds a DeviceConfigurationHeat built on the same
 * device memory and values map. It passes each memory allocation on to that configuration and
 * exposes the configuration through Configuration.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Api.Mbus.ValuesRam;
using Taldetec.Plugins.Device.Data;
using Taldetec.Plugins.Device.heat.Data;
using Taldetec.Plugins.Device.Memory;


namespace Taldetec.Plugins.Device.heat.WriteConvertors
{
  public abstract class DataConvertorHeatWriteBase : DataConvertorSecurity
  {
    private readonly DeviceConfigurationHeat _deviceConfig = null;

    protected DataConvertorHeatWriteBase(DeviceMemory devMem_, MbusValuesMap valuesMap_, DataItemsSet inputConfig_, int deviceUserName_, int deviceUserPwd_)
        : base(devMem_, valuesMap_, deviceUserName_, deviceUserPwd_)
    {
      _deviceConfig = new DeviceConfigurationHeat(devMem_, valuesMap_);
    }

    /// <summary>
    /// The base receives the allocation first, then the heat configuration receives the same one,
    /// so both always work on one layout.
    /// </summary>
    public override void SetMemoryAllocation(MemoryAllocation memoryAllocation_)
    {
      base.SetMemoryAllocation(memoryAllocation_);
      _deviceConfig.SetMemoryAllocation(memoryAllocation_);
    }

    public DeviceConfigurationHeat Configuration
    {
      get { return _deviceConfig; }
    }
  }
}
