/*
 * Selects all RAM, optionally only read RAM blocks, returning a Condition.
 */
using Taldetec.Api.Threading;

namespace Taldetec.Plugins.Device.Read
{
    public interface IReadRam
    {
        Condition SelectAllRam(bool useAuth_, bool onlyReadRamBlocks_);
        Condition SelectAllRam(bool useAuth_);        
    }
}
