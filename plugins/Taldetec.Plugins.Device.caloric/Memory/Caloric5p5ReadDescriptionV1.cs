using System.Collections.Generic;
using Taldetec.Plugins.Device.Memory;


namespace Taldetec.Plugins.Device.caloric.Memory
{
    /// <summary>
    /// Minimum read requirements for Caloric 5p5
    /// </summary>
    /// <remarks>
    /// The intent here is to reduce the data throughput on the comms
    /// </remarks>
    class Caloric5p5ReadDescriptionV1 : ReadDescriptionCollection
    {
        /// <summary>
        /// Each entry is a start and end address in one memory area, so only these ranges are
        /// fetched instead of the whole RAM and ROM.
        /// </summary>
        protected override void InitItems(IList<ReadDescription> list_)
        {

            list_.Add(new ReadDescription(RamName(), 0x200, 0x29e));
            list_.Add(new ReadDescription(RamName(), 0x2d5, 0x332));

            list_.Add(new ReadDescription(RomName(), 0x1000, 0x1017));
            list_.Add(new ReadDescription(RomName(), 0x10dc, 0x10e2));

            // The range at 0x8000 is read from the ROM area like the two before it, so it sits
            // under the ROM name.
            list_.Add(new ReadDescription(RomName(), 0x8000, 0x8021));
        }
    }
}
