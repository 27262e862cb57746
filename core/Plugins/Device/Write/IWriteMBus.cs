/*
 * Writing over the bus: a threshold test on a stream writer, sending values, and fetching device
 * username and password as ints.
 */
using Taldetec.Api.Threading;
using Taldetec.Api.Mbus;

namespace Taldetec.Plugins.Device.Write
{
    public interface IWriteMBus
    {
        bool IsBeyondThreshold(MbusStreamWriter streamWriter_);
        Condition SendUdSd(MbusValuesList valuesForWrite_);
        void GetAuthorization(out int deviceUsername_, out int devicePassword_);
    }
}
