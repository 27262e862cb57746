/*
 * Specializes ReadManager by handing its constructor the given read init and M-Bus protocol
 * together with a new AlbatrosIdHeat.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Plugins.Device.Read;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.heat.Read
{
  public class ReadManagerHeat : ReadManager
  {
    public ReadManagerHeat(IReadInit readInit_, MbusProtocolAsync protocol_)
      : base(readInit_, protocol_, new AlbatrosIdHeat())
    { }  
  }
}
