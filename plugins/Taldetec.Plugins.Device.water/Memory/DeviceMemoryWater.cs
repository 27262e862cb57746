/*
 * Describes the water device's memory layout: the private constructor maps two device ids to the
 * same memory allocation type and attaches a water name mapper bound to this instance, and queues
 * get the instance through GetInst.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Memory;
using Taldetec.Plugins.Device.water.Transformers;

namespace Taldetec.Plugins.Device.water.Memory
{
    public sealed class DeviceMemoryWater : DeviceMemoryS<DeviceMemoryWater>
    {
        private DeviceMemoryWater()
        {
            MemMappings.Add(new AlbatrosIdWater(2284922667018), typeof(WaterMemoryAllocationV100R1789));
            MemMappings.Add(new AlbatrosIdWater(2284922668018), typeof(WaterMemoryAllocationV100R1789));

            NameMapper = new NameMapperWater(this);
        }

        protected override uint GetMaxValue(string varName_)
        {
            // With no allocation loaded, no variable can be resolved, so every name yields 0.
            if (MemoryAllocation == null)
                return 0;

            uint result = 0;

            var desc = MemoryAllocation.Get(varName_);
            if (desc != null)
            {
                // Only this one field id gets the statistics maximum of 99999999; any other field,
                // or a name the allocation doesn't know, keeps 0.
                switch (desc.DataFieldId)
                {
                    case 0x100000C0:
                        result = MaxStatisticsValue;
                        break;
                }
            }

            return result;
        }

        public override uint MaxStatisticsValue
        {
            get { return (99999999); }
        }
    }
}
