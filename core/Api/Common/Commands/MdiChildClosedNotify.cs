/*
 * Notification command with the MdiChildClosed id; device commands re-check their availability
 * when they receive it.
 */
namespace Taldetec.Api.Common.Commands
{
    #region NOTIFY COMMAND

    public class MdiChildClosedNotify : NotifyCommand
    {
        public MdiChildClosedNotify()
            : base(ECommandId.MdiChildClosed)
        {

        }

    #endregion //NOTIFY COMMAND
    }
}
