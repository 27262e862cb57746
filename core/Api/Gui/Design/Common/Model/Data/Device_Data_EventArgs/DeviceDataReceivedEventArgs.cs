/*
 * Event args for device data received from a device. The payload is read back as a
 * DeviceDataItemsSet, and ToString formats it, giving an empty string when the payload is missing
 * or of another type.
 */
using Taldetec.Api.Data.Device;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs
{
    public sealed class DeviceDataReceivedEventArgs : BaseDeviceDataEventArgs
    {
        /// <summary>
        /// The as cast returns null rather than throwing when the stored payload is not a
        /// DeviceDataItemsSet.
        /// </summary>
        public new DeviceDataItemsSet Data
        {
            get { return base.Data as DeviceDataItemsSet; }
        }


        public DeviceDataReceivedEventArgs(object data)
            : base(data)
        {
        }


        public override string ToString()
        {
            string stringData = string.Format("{0}", Data);
            return stringData;
        }
    }
}
