/*
 * Event args for identification data from a device, read back as a DeviceDataItemsSet; a payload
 * of any other type reads as null, and there is no ToString override.
 */
using Taldetec.Api.Data.Device;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs
{
    public sealed class IdentifyDataReceivedEventArgs : BaseDeviceDataEventArgs
    {
        public new DeviceDataItemsSet Data
        {
            get { return base.Data as DeviceDataItemsSet; }
        }


        public IdentifyDataReceivedEventArgs(object data)
            : base(data)
        {
        }
    }
}
