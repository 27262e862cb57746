/*
 * Lists seven RAM ranges to read from the Caloric 5.5 MSP device. Each end equals the address of
 * the last variable registered in that range plus its size, for example 0x449D plus 3 gives
 * 0x44A0.
 */
using System.Collections.Generic;
using Taldetec.Plugins.Device.Memory;

namespace Taldetec.Plugins.Device.caloric.Memory
{
    class Caloric5p5MSPReadDescription : ReadDescriptionCollection
    {
        protected override void InitItems(IList<ReadDescription> list_)
        {
            list_.Add(new ReadDescription(RamName(), 0x18C2, 0x18C4));  
            list_.Add(new ReadDescription(RamName(), 0x1C0F, 0x1C62));  
            list_.Add(new ReadDescription(RamName(), 0x1E22, 0x1E26));  
            list_.Add(new ReadDescription(RamName(), 0x4400, 0x44A0));
            list_.Add(new ReadDescription(RamName(), 0x44CA, 0x4501));  
            list_.Add(new ReadDescription(RamName(), 0x45C2, 0x4684));  
            list_.Add(new ReadDescription(RamName(), 0x4954, 0x4955));  
        }
    }
}
