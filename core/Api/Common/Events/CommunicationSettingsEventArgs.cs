/*
 * Event data that stores the list of device communication settings it is given; the list is set
 * only at construction.
 */
namespace Taldetec.Api.Common.Events
{
    using Communication.BusinessObjects;
    using System;
    using System.Collections.Generic;

    public class CommunicationSettingsEventArgs : EventArgs
    {
        public IList<DeviceCommunicationSetting> Settings { get; private set; }
        public CommunicationSettingsEventArgs(IList<DeviceCommunicationSetting> settings)
        {
            Settings = settings;
        }
    }
}
