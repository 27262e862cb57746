/*
 * Specializes ReadManager for module devices by passing a new AlbatrosIdModule to the base,
 * together with the given read init and protocol.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Read;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.module.Read
{
    public class ReadManagerModule : ReadManager
    {
        public ReadManagerModule( IReadInit readInit_, MbusProtocolAsync protocol_ ) : base( readInit_, protocol_, new AlbatrosIdModule() )
        {
        }
    }
}
