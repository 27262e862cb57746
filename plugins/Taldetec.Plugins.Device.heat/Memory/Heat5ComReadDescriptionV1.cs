/*
 * Lists memory windows to read: InitItems fills the list supplied by the base with four RAM
 * entries, then three ROM entries, each a memory name and two bounds, the second always larger.
 */
using System.Collections.Generic;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Mbus;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.heat.Memory
{
	internal class Heat5ComReadDescriptionV1 : ReadDescriptionCollection
	{
		protected override void InitItems(IList<ReadDescription> list_)
		{
			list_.Add(new ReadDescription(RamName(), 0x200, 0x2b4));
			list_.Add(new ReadDescription(RamName(), 0x2dc, 0x368));
			list_.Add(new ReadDescription(RamName(), 0x37E, 0x3BA));
			list_.Add(new ReadDescription(RamName(), 0x457, 0x45E));
			// This ROM window matches the first one in Heat5USReadDescriptionV1.
			list_.Add(new ReadDescription(RomName(), 0x1012, 0x1017));
			list_.Add(new ReadDescription(RomName(), 0x1078, 0x1080));
			list_.Add(new ReadDescription(RomName(), 0x10EE, 0x10FE)); 
		}
	}
}
