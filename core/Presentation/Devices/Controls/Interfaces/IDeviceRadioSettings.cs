/*
 * Describes the radio settings indicator as a styled control with a read-write Status. In
 * RadioSettingsStates, Disabled is an alias of Deactivated, so the two names compare equal.
 */
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Controls.Interfaces
{
    public interface IDeviceRadioSettings : IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        RadioSettingsStates Status { get; set; }
    }
}
