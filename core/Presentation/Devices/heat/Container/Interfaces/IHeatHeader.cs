using Taldetec.Api.Gui.Design.Base.Common.Interfaces;
using Taldetec.Presentation.Devices.Container.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Container.Interfaces
{
    /// <summary>
    /// The <see langword="interface"/> of the header control.
    /// </summary>
    public interface IHeatHeader
        // Base interface
        : IDeviceHeader
    {
        /// <summary>
        /// Gets the logical device instance of a device.
        /// </summary>
        ILogicalDevices LogicalDevice { get; }
    }
}
