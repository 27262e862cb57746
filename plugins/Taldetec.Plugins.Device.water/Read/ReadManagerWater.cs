/*
 * Specializes ReadManager for water devices by passing a new AlbatrosIdWater to the base along
 * with the given init and protocol.
 */
using Taldetec.Plugins.Device.Read;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.water.Read
{
    public class ReadManagerWater : ReadManager
    {
        #region ctors
        public ReadManagerWater(IReadInit readInit_, MbusProtocolAsync protocol_)
            : base(readInit_, protocol_, new AlbatrosIdWater())
        {
        }

        #endregion 
    }
}
