/*
 * Extends the help command contract with a settable jump address string.
 */
using Taldetec.Presentation.Devices.Commands.Base;

namespace Taldetec.Presentation.Devices.Commands.Interfaces
{
    interface IHelpContentDeviceCommand : IDeviceHelpCommand
    {
        string JumpAddress { get; set; }
    }
}
