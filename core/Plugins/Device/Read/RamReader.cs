/*
 * Wraps an IReadRam so that ReadManager can read the whole device RAM in one call, passing the
 * authorization flag through and returning the resulting Condition.
 */
using Taldetec.Api.Threading;
using Taldetec.Plugins.Device.Memory;

// ReSharper disable CheckNamespace
namespace Taldetec.Plugins.Device.Read
// ReSharper restore CheckNamespace
{
    public class RamReader
    {
        public DeviceMemory DeviceMemory { get; set; }

        IReadRam            _readRam;

        public RamReader(DeviceMemory deviceMemory_, IReadRam readRam_)
        {
            DeviceMemory = deviceMemory_;
            _readRam     = readRam_;
        } // c'tor

        public Condition Read(bool useAuthorization_)
        {
            var res = _readRam.SelectAllRam(useAuthorization_);
            return res;
        }
    }
}
