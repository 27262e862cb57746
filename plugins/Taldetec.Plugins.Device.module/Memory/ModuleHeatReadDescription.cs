/*
 * Lists eight memory ranges, each tagged with RamName(), and supplies them through the InitItems
 * override to the ReadDescriptionCollection base.
 */
using System;

using System.Collections.Generic;




namespace Taldetec.Plugins.Device.module.Memory
{
    internal class ModuleHeatReadDescription : ReadDescriptionCollection
    {
        /// <summary>
        /// Adds entries in ascending address order, each with a start address followed by an end
        /// address, such as 0x457C to 0x457D.
        /// </summary>
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 0x1800, 0x1865));
            list_.Add(new ReadDescription(RamName(), 0x18E2, 0x18EC));
            list_.Add(new ReadDescription(RamName(), 0x1C02, 0x1C5E));
            list_.Add(new ReadDescription(RamName(), 0x1C84, 0x1C8E));
            list_.Add(new ReadDescription(RamName(), 0x1DE6, 0x1E34));

            // A second group begins here at 0x4400, well above the first group, which ends at
            // 0x1E34.
            list_.Add(new ReadDescription(RamName(), 0x4400, 0x44D8));
            list_.Add(new ReadDescription(RamName(), 0x450C, 0x4538));
            list_.Add(new ReadDescription(RamName(), 0x457C, 0x457D));

        }
    }
}
