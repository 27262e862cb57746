/*
 * Supplies the device-memory description for heat devices by registering
 * identifier-to-memory-allocation-type pairs. It also checks identifier variants, attaches a name
 * mapper and caps statistics values. The constructor is private, so the instance comes from the
 * generic base class; the write queue obtains it through GetInst.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
    public sealed class DeviceMemoryHeat : DeviceMemoryS<DeviceMemoryHeat>
    {
        #region Construction

        /// <summary>
        /// The mapping table is filled before NameMapper is assigned, and the mapper receives this
        /// instance.
        /// </summary>
        private DeviceMemoryHeat()
        {
            CheckAlbatrosIdVariant = true;
            MemMappings.Add(new AlbatrosIdHeat(0x20D0001000A), typeof(Heat5BasicMemoryAllocationV1R1012));
            MemMappings.Add(new AlbatrosIdHeat(0x20D000103F2), typeof(Heat5BasicMemoryAllocationV2R1013));
            MemMappings.Add(new AlbatrosIdHeat(0x20D000107DA), typeof(Heat5BasicMemoryAllocationV3R1015));

            MemMappings.Add(new AlbatrosIdHeat(0x20D00070BC2), typeof(Heat5ComMemoryAllocationV1R1108));
            // Two different identifiers map to the same allocation type, so both devices are
            // served by one memory layout.
            MemMappings.Add(new AlbatrosIdHeat(0x20D00060BC2), typeof(Heat5ComMemoryAllocationV1R1108));


            MemMappings.Add(new AlbatrosIdHeat(0x20F0001000A), typeof(Heat5USMemoryAllocationV1));

            NameMapper = new NameMapperHeat(this);
        }

        #endregion Construction

        #region Properties
        /// <summary>
        /// Upper bound 99999999, the largest eight-digit decimal number.
        /// </summary>
        public override uint MaxStatisticsValue
        {
            get
            {
                return 99999999;
            }
        }
        #endregion Properties
    }
}
