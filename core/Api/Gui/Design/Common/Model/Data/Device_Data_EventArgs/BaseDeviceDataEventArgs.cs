/*
 * Base for the device data event args: stores the payload once, at construction, as a plain object
 * that subclasses expose under a typed property.
 */
using System;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Data_EventArgs
{
    public abstract class BaseDeviceDataEventArgs : EventArgs
    {
        /// <summary>
        /// The private setter keeps the payload fixed after construction.
        /// </summary>
        protected object Data
        {
            get;
            private set;
        }


        protected BaseDeviceDataEventArgs(object dataPackage)
        {
            InitInstance(dataPackage);
        }

        private void InitInstance(object dataPackage)
        {
            Data = dataPackage;
        }
    }
}
