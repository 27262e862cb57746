/*
 * Supplies this module's read list: InitItems fills the base collection's list with four RAM
 * ranges and one ROM range, each given as two ascending bounds.
 */
namespace Taldetec.Plugins.Device.module.Memory
{
    using System.Collections.Generic;

    internal class ModuleWaterReadDescription : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 512, 656));
            // Begins at 656, where the previous range ends.
            list_.Add(new ReadDescription(RamName(), 656, 704));
            list_.Add(new ReadDescription(RamName(), 1052, 1096));
            list_.Add(new ReadDescription(RamName(), 4100, 4151));
            list_.Add(new ReadDescription(RomName(), 4298, 4304));
        }
    }
}
