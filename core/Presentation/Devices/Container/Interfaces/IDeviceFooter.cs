/*
 * Describes the footer of a device view as a styled container control that adds ReadDevice and
 * ParamDevice buttons to the common footer members. IDeviceMenuStrip and IDeviceToolStrip expose
 * the same pair of actions.
 */
using Taldetec.Presentation.Common.Container.Interfaces;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceFooter : ICommonFooter, IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        ICommonButton ReadDevice { get; }
        ICommonButton ParamDevice { get; }
    }
}
