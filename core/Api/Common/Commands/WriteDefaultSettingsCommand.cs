/*
 * Device command with the WriteDefaultSettings id, created visible and asynchronous; all of its
 * behaviour comes from CommandRemoteDevice.
 */
namespace Taldetec.Api.Common.Commands
{
    #region WRITE DEFAULT SETTINGS

    public class WriteDefaultSettingsCommand : CommandRemoteDevice
    {
        public WriteDefaultSettingsCommand()
            : base(ECommandId.WriteDefaultSettings, EState.Visible | EState.Async)
        {
        }
    }
    #endregion //WRITE DEFAULT SETTINGS
}
