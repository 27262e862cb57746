/*
 * Internal contract for a common command that carries the name of a help file.
 */
using Taldetec.Presentation.Common.Commands.Interfaces;

namespace Taldetec.Presentation.Devices.Commands.Base
{
    interface IDeviceHelpCommand : ICommonCommand
    {
        string HelpFile { get; set; }
    }
}
