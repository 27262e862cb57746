/*
 * Binds the shared read manager to AlbatrosIdCaloric and passes the read setup and M-Bus protocol
 * straight through.
 */
using Taldetec.Plugins.Device.Read;
using Taldetec.Protocol.Mbus;

namespace Taldetec.Plugins.Device.caloric.Read
{
	public class ReadManagerCaloric : ReadManager
	{
		public ReadManagerCaloric(IReadInit readInit_, MbusProtocolAsync protocol_)
			: base(readInit_, protocol_, new AlbatrosIdCaloric())
		{
		}
	}
}
