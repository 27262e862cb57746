/*
 * Describes the status display of a device view. It pairs a status image, whose State is a
 * StatusImageStates value, with a label for the status message.
 */
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Devices.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container.Interfaces
{
    public interface IDeviceStatusViewer : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
        IDeviceStatusImage StatusImage { get;}
        ICommonLabel StatusMessage { get; }
        /// <summary>
        /// IDeviceProgressViewer also declares Clear, and IDeviceWorkspace exposes both viewers
        /// next to its ViewerStatus.
        /// </summary>
        void Clear();
    }
}
