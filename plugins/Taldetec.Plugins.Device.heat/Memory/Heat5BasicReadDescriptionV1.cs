using System;
using System.Collections.Generic;

namespace Taldetec.Plugins.Device.heat.Memory
{
    /// <summary>
    /// Basic readout layout for V1: working memory split into three RAM ranges with gaps between
    /// them, then the same two ROM ranges as V2 and V3.
    /// </summary>
    class Heat5BasicReadDescriptionV1 : ReadDescriptionCollection
    {
        /// <summary>
        /// Ranges are added in ascending address order, RAM before ROM.
        /// </summary>
        protected override void InitItems(IList<ReadDescription> list_)
        {
            // 30st RAM
            list_.Add(new ReadDescription(RamName(), 0x0200, 0x02B4));

            // 23st RAM
            list_.Add(new ReadDescription(RamName(), 0x02EA, 0x03A2));
            // 4st RAM
            list_.Add(new ReadDescription(RamName(), 0x03D8, 0x03DC));   // last address of 0x3D8->984

            // TALDETEC 전용 ROM
            list_.Add(new ReadDescription(RomName(), 0x1012, 0x1017));
            // 45st Min/Max ROM
            list_.Add(new ReadDescription(RomName(), 0x1078, 0x10FE));
        }
    }
}
