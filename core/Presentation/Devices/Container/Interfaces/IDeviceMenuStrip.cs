/*
 * Describes the menu strip of a device view as a styled control. It exposes an Action menu item
 * and tooltip-capable entries for ReadDevice, ParamDevice and a Help group with content, index and
 * search.
 */
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceMenuStrip : IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        /// <summary>
        /// Action is typed as a common menu item, while every other member is an IMenuToolTipBase
        /// entry.
        /// </summary>
        ICommonMenuItemBase Action { get; }
        IMenuToolTipBase ReadDevice { get; }
        IMenuToolTipBase ParamDevice { get; }
        IMenuToolTipBase Help{ get; }
        IMenuToolTipBase HelpContent { get; }
        IMenuToolTipBase HelpIndex { get; }
        IMenuToolTipBase HelpSearch { get; }
    }
}
