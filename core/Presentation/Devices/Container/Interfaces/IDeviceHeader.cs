/*
 * Describes the header of a device view as a styled container control that adds two members to the
 * common header. One is a label for the serial number, and the other is a radio settings control
 * whose Status is a RadioSettingsStates value.
 */
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Devices.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceHeader : ICommonHeader, IContainer,IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        ICommonLabel   SerialNumber  { get; }
        IDeviceRadioSettings RadioSettings { get; }
    }
}
