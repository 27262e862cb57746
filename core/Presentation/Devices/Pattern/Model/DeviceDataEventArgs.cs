/*
 * Event arguments that carry a device data payload as an untyped object, with one subclass per
 * kind of data. Each subclass hides the base Data with a typed property that casts with as. A
 * payload of another type therefore reads as null instead of throwing.
 */
using System;
using Taldetec.Api.Data.Device;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    public abstract class BaseDataEventArgs : EventArgs
    {
        private object data;

        /// <summary>
        /// Subclasses replace this with a typed property using new, so code holding the base type
        /// still sees the raw object.
        /// </summary>
        protected virtual object Data
        {
            get { return data; }
        }

        protected BaseDataEventArgs(object dataPackage)
        {
            InitInstance(dataPackage);
        }

        private void InitInstance(object dataPackage)
        {
            this.data = dataPackage;
        }
    }


    public sealed class ConfigDataEventArgs : BaseDataEventArgs
    {
        /// <summary>
        /// Configuration, device and identify data all read the payload as a DeviceDataItemsSet, so
        /// only the event type tells them apart.
        /// </summary>
        public new DeviceDataItemsSet Data
        {
            get { return base.Data as DeviceDataItemsSet; }
        }

        public ConfigDataEventArgs(object data)
            : base(data)
        {

        }
    }


    public sealed class DeviceDataEventArgs : BaseDataEventArgs
    {
        public new DeviceDataItemsSet Data
        {
            get { return base.Data as DeviceDataItemsSet; }
        }

        public DeviceDataEventArgs(object data)
            : base(data)
        {

        }
    }


    public sealed class IdentifyDataEventArgs : BaseDataEventArgs
    {
        public new DeviceDataItemsSet Data
        {
            get { return base.Data as DeviceDataItemsSet; }
        }

        public IdentifyDataEventArgs(object data)
            : base(data)
        {

        }
    }


    public sealed class RawDataEventArgs : BaseDataEventArgs
    {
        public new Taldetec.Api.Device.BusinessObjects.RawData Data
        {
            get { return base.Data as Taldetec.Api.Device.BusinessObjects.RawData; }
        }

        /// <summary>
        /// Only raw data takes a typed payload in its constructor; the other subclasses accept any
        /// object.
        /// </summary>
        public RawDataEventArgs(Taldetec.Api.Device.BusinessObjects.RawData data)
            : base(data)
        {

        }
    }
}
