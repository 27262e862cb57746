/*
 * Lists eight address ranges to read from the module's RAM by overriding InitItems of
 * ReadDescriptionCollection, pairing RamName() with a start and end address for each range.
 */
using System.Collections.Generic;

namespace Taldetec.Plugins.Device.module.Memory
{
    class ModuleWaterAMSReadDescription : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 0x1800, 0x186E));
            list_.Add(new ReadDescription(RamName(), 0x18CA, 0x18E1));
            list_.Add(new ReadDescription(RamName(), 0x1c08, 0x1c52));
            list_.Add(new ReadDescription(RamName(), 0x1d84, 0x1D98));
            list_.Add(new ReadDescription(RamName(), 0x4400, 0x4466));
            list_.Add(new ReadDescription(RamName(), 0x446A, 0x44DA));
            // This range starts at 0x44DA, the same address at which the previous range ends.
            list_.Add(new ReadDescription(RamName(), 0x44DA, 0x452E));
            list_.Add(new ReadDescription(RamName(), 0x4800, 0x4809));
        }
    }
}
