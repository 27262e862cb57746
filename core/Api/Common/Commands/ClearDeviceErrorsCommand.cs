/*
 * Declares a command that clears device errors; it is registered as visible and runs
 * asynchronously.
 */
namespace Taldetec.Api.Common.Commands
{
    public class ClearDeviceErrorsCommand : CommandRemoteDevice
    {
        public ClearDeviceErrorsCommand()
            : base(ECommandId.ClearDeviceErrors, Command.EState.Visible | Command.EState.Async)
        {
        }
    }
}
