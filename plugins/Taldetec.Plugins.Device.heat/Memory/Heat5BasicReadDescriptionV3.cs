/*
 * Lists four RAM and ROM address ranges, appending them in order to the list the base class hands
 * to InitItems.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Plugins.Device.heat.Memory
{
    class Heat5BasicReadDescriptionV3 : ReadDescriptionCollection
    {
        /// <summary>
        /// Only the second RAM range differs from Heat5BasicReadDescriptionV2: it ends at 0x03AC
        /// instead of 0x03A6, so it spans 194 rather than 188 from 0x02EA.
        /// </summary>
        protected override void InitItems(IList<ReadDescription> list_)
        {
            // 30st RAM
            list_.Add(new ReadDescription(RamName(), 0x0200, 0x02B4));

            // 49st RAM
            list_.Add(new ReadDescription(RamName(), 0x02EA, 0x03AC));

            // TALDETEC 전용 ROM
            list_.Add(new ReadDescription(RomName(), 0x1012, 0x1017));
            // 45st Min/Max ROM
            list_.Add(new ReadDescription(RomName(), 0x1078, 0x10FE));
        }
    }
}
