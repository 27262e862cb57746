/*
 * Describes the tool strip of a device view as a styled control with ReadDevice and ParamDevice
 * buttons, the same pair that the footer and the menu strip expose.
 */
using Taldetec.Presentation.Common.Controls.ToolBarItems.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceToolStrip : IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        ICommonToolStripButtonBase ReadDevice { get; }
        ICommonToolStripButtonBase ParamDevice { get; }
    }
}
