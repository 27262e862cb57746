/*
 * Device command with the InitializeDevice id, created visible and asynchronous, with all of its
 * logic inherited.
 */
namespace Taldetec.Api.Common.Commands
{
    #region INITIALIZE

    public class InitializeDeviceCommand : CommandRemoteDevice
    {
        public InitializeDeviceCommand()
            : base(ECommandId.InitializeDevice, EState.Visible | EState.Async)
        {
        }
    }
    #endregion //INITIALIZE
}
