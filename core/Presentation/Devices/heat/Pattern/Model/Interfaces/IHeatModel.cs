using Taldetec.Api.Common.Commands;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Pattern.Model;

namespace Taldetec.Presentation.Devices.heat.Pattern.Model.Interfaces
{
    /// <summary>
    /// Provides members for clients to work with (heat control) device model.
    /// </summary>
    public interface IHeatModel
        // Base interface
        : IDeviceModel
    {
        /// <summary>
        /// Returns the device command for the given type, so presenters can run reads and parameter
        /// writes through the model.
        /// </summary>
        DeviceCommand GetCommand(ECommandType cmdType_);
    }
}
