/*
 * Defines the settings a port-based connection must expose: derived classes supply the port name
 * and read timeout, while Mode has an overridable stored value.
 */
using System;

namespace Taldetec.Api.Common.Communication
{
    [Serializable]
    public abstract class ComPortSettingsBase : CommunicationSettings
    {
        public abstract string PortName
        {
            get;
            set;
        }

        public abstract int ReadTimeout
        {
            get;
            set;
        }

        public virtual int Mode
        {
            get;
            set;
        }
    }
}
