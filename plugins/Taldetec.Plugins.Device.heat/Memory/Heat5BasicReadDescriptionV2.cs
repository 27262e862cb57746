/*
 * Fills a ReadDescriptionCollection with four address ranges, two tagged by RamName() and two by
 * RomName(), which InitItems appends in this order to the list the base class passes in.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Plugins.Device.heat.Memory
{
    class Heat5BasicReadDescriptionV2 : ReadDescriptionCollection
    {
        /// <summary>
        /// The second RAM range runs from 0x02EA to 0x03A6, 188 apart; the first RAM range and both
        /// ROM ranges are the same as in Heat5BasicReadDescriptionV1.
        /// </summary>
        protected override void InitItems(IList<ReadDescription> list_)
        {
            // 30st RAM
            list_.Add(new ReadDescription(RamName(), 0x0200, 0x02B4));

            // 35st RAM
            list_.Add(new ReadDescription(RamName(), 0x02EA, 0x03A6));

            // TALDETEC 전용 ROM
            list_.Add(new ReadDescription(RomName(), 0x1012, 0x1017));
            // 45st Min/Max ROM
            list_.Add(new ReadDescription(RomName(), 0x1078, 0x10FE));
        }
    }
}
