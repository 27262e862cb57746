/*
 * Exposes the heat editor's read command as an IDeviceCommand and its parameter command as an
 * ICommonCommand, both settable.
 */
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Devices.Commands.Base;

namespace Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces
{
    public interface IHeatDeviceCommands
    {
        IDeviceCommand ReadDeviceCommand { get; set; }

        ICommonCommand ParamDeviceCommand { get; set; }
    }
}
