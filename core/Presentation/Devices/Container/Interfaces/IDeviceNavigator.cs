/*
 * Describes the navigation panel of a device view as a styled container. It holds six navigation
 * buttons, a device picture, a help lookup, a parameterization flag and two events raised around a
 * change of page. NavigationChanging takes CancelCmdEventArgs, while NavigationChanged takes plain
 * EventArgs.
 */
using Taldetec.Api.Common.Events;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceNavigator : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        INavigationButton General { get; }
        INavigationButton DeviceInformation { get; }
        INavigationButton MeterReadings { get; }
        INavigationButton StatisticalValues { get; }
        INavigationButton RadioSettings { get; }
        INavigationButton ParameterSettings { get; }
        ICommonPictureBox DevicePicture { get; }

        /// <summary>
        /// Returns a help jump address string for the active page. The value is the same kind of
        /// string as JumpAddress on IHelpContentDeviceCommand.
        /// </summary>
        string GetActiveHelpJumpAddress();

        bool IsParameterizationActivated { get; }

        event EventHandler<EventArgs> NavigationChanged;
        event EventHandler<CancelCmdEventArgs> NavigationChanging; 
    }
}
