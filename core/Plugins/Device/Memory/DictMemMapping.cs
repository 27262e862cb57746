using System;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Memory
{
    /// <summary>
    /// All EVBxx special MemoryAllocation...() or static EVBxx.Memory.AllocationRam/AllocationRom type instance mapping for all supported albatros ids
    /// Ony alive because of all the CreateMemoryAlloc handling for the EVBxx, nut used anymore otherwise....
    /// </summary>
    public class DictMemMapping:DictAlbatrosIdT<Type>
    {
        /// <summary>
        /// Both Add overloads accept only MemoryAllocation or a subclass of it, so the types can
        /// later be created and cast as allocations.
        /// </summary>
        public override void Add(ulong albatrosIdVal_, Type memMappingType_)
        {
            if (!IsCorrectType(memMappingType_))
            {
                throw new ArgumentException("Type must be a (sub)type of MemoryAllocation!", "memMappingType_");
            }
            base.Add(albatrosIdVal_, memMappingType_);
        }

        public void Add(AlbatrosId albatrosId_, Type memMappingType_)
        {
            if (!IsCorrectType(memMappingType_))
            {
                throw new ArgumentException("Type must be a (sub)type of MemoryAllocation!","memMappingType_");
            }
            base.Add(albatrosId_, memMappingType_);
        }


        private bool IsCorrectType(Type memMappingType_)
        {
            Type typeBase = typeof(MemoryAllocation);
            if (memMappingType_ == null)
            {
                return false;
            }
            else if (memMappingType_.IsSubclassOf(typeBase) || (memMappingType_ == typeBase))
            {
                return true;
            }
            return false;
        }
    }
}
