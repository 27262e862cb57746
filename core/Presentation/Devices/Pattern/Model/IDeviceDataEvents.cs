/*
 * Groups four events for received data, one each for identify, device, config and raw data, and
 * each event has its own event-args type.
 */
using System;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    public interface IDeviceDataEvents
    {
        event EventHandler<IdentifyDataEventArgs> IdentifyDataReceived;
        event EventHandler<DeviceDataEventArgs> DeviceDataReceived;
        event EventHandler<ConfigDataEventArgs> ConfigDataReceived;
        event EventHandler<RawDataEventArgs> RawDataReceived;
    }
}
