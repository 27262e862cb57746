/*
 * Carries a command with an event, plus a Result that starts true and can be changed by handlers.
 * Dispose drops the command reference.
 */
namespace Taldetec.Api.Common.Commands
{
    using System;

    public class CommandEventArgs : EventArgs, IDisposable
    {
        public CommandEventArgs(Command command_)
        {
            Command = command_;
            Result = true;
        }

        public void Dispose()
        {
            Command = null;
            GC.SuppressFinalize(this);
        }

        public Command Command { get; private set; }

        public bool Result { get; set; }
    }
}
