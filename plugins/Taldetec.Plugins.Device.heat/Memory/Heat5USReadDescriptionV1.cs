/*
 * Declares two ROM windows and one RAM window whose bounds enclose every entry that
 * Heat5USMemoryAllocationV1 places.
 */
using System.Collections.Generic;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
	class Heat5USReadDescriptionV1 : ReadDescriptionCollection
	{
		protected override void InitItems(IList<ReadDescription> list_)
		{
			list_.Add(new ReadDescription(RomName(), 0x1012, 0x1017)); 
			list_.Add(new ReadDescription(RomName(), 0x18A2, 0x18C4));
			list_.Add(new ReadDescription(RamName(), 0x1C00, 0x1CC0));
		}
	}
}
