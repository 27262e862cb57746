/*
 * Describes the status image as a styled control with a read-write State and a StateChanged event.
 * Several StatusImageStates names are aliases; for example, Ok equals Success and Default equals
 * None.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;

namespace Taldetec.Presentation.Devices.Controls.Interfaces
{
    public interface IDeviceStatusImage : IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        StatusImageStates State { get; set; }

        event EventHandler<StateChangedEventArgs> StateChanged;
    }
}
