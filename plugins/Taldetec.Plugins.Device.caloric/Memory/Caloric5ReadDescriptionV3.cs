/*
 * Lists the address ranges read from a Caloric 5 device: two RAM ranges and two ROM ranges, each
 * given to ReadDescription as a start and end address.
 */
using System.Collections.Generic;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.Memory
{
    class Caloric5ReadDescriptionV3 : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 0x200, 0x28A));  
            list_.Add(new ReadDescription(RamName(), 0x2C1, 0x308));
            list_.Add(new ReadDescription(RomName(), 0x1000, 0x1006));
            list_.Add(new ReadDescription(RomName(), 0xC000, 0xC01D));  
        }
    }
}
