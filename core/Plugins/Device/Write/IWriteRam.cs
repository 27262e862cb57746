/*
 * Writes a list of modified memory blocks to RAM, returning a Condition.
 */
using System.Collections.Generic;
using Taldetec.Api.Threading;
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.Write
{
    public interface IWriteRam
    {
        Condition WriteRam(List<MemoryBlock> modifiedItems_);        
    }
}
