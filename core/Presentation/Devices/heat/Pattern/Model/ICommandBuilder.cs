using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Presentation.Devices.Commands.Base;

namespace Taldetec.Presentation.Devices.heat.Pattern.Model
{
    /// <summary>
    /// Defines all available command types and initializes corresponding commands.
    /// </summary>
    internal interface ICommandBuilder
        // Base interface
        : IDisposable
    {
        /// <summary>
        /// Returns the device command for the given command type; implementations are disposable
        /// because they hold the commands they create.
        /// </summary>
        DeviceCommand GetCommand(ECommandType cmdType_);
    }
}
