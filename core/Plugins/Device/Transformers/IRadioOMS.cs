/*
 * Tells whether the device is an OMS device.
 */
using Taldetec.Api.Mbus;
using Taldetec.Api.Data.DataItems;

namespace Taldetec.Plugins.Device.Transformers
{
    public interface IRadioOMS
    {
        bool IsOMSDevice();
    }
}
