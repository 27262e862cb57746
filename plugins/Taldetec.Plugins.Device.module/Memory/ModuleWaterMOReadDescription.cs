/*
 * Lists the RAM and ROM address ranges read for this water module, added in a fixed order: four
 * RAM ranges and then one ROM range.
 */
using Taldetec.Plugins.Device.Memory;
 
namespace Taldetec.Plugins.Device.module.Memory
{
	internal class ModuleWaterMOReadDescription : ReadDescriptionCollection
	{
		protected override void InitItems(System.Collections.Generic.IList<ReadDescription> list_)
		{
			// Each range is given as two hex addresses; the first two ranges meet at 0x290.
			list_.Add(new ReadDescription(RamName(),  0x200 /* 512 */, 0x290 /* 656 */));
			list_.Add(new ReadDescription(RamName(),  0x290 /* 656 */, 0x2C0 /* 704 */));
			list_.Add(new ReadDescription(RamName(), 0x41C /* 1052 */, 0x448 /* 1096 */));
			list_.Add(new ReadDescription(RamName(), 0x1004 /* 4100 */, 0x1037 /* 4151 */));
			list_.Add(new ReadDescription(RomName(), 0x10CA /* 4298 */, 0x10D0 /* 4304 */));
		}
	}
}
