/*
 * Event data wrapping one Devices object, which handlers may replace because the property has a
 * public setter.
 */
namespace Taldetec.Api.Common.Events
{
    using Device.BusinessObjects;
    using System;

    public class DeviceListDataEventArgs : EventArgs
    {
        public Devices DeviceData { get; set; }
        public DeviceListDataEventArgs(Devices deviceData_)
        {
            DeviceData = deviceData_;
        }
    }
}
