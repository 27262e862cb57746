/*
 * Event args for raw received data; the constructor accepts only a RawData, so the typed property
 * returns exactly what was passed in.
 */
using Taldetec.Api.Device.BusinessObjects;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs
{
    public sealed class RawDataReceivedEventArgs: BaseDeviceDataEventArgs
    {
        public new RawData Data
        {
            get { return base.Data as RawData; }
        }


        public RawDataReceivedEventArgs(RawData data)
            : base(data)
        {
        }
    }
}
