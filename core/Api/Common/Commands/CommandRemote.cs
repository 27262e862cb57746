/*
 * Command that runs through another command held in ExecCommand. Execute calls that command's
 * ExecuteMain and copies its DialogOkResult state onto this one, and that state in turn decides
 * whether a follow-up command is allowed. With no inner command, Execute only writes a trace line.
 */
namespace Taldetec.Api.Common.Commands
{
    using Enums;
    using System.Diagnostics;

    #region COMMAND

    public class CommandRemote : Command
    {
        private string _translatedName = string.Empty;

        protected CommandRemote(ECommandId cmdId_, EState state_)
            : base(cmdId_, state_)
        {
            ExecCommand = null;
        }

        #region BEHAVIOUR

        protected override void Execute()
        {
            if (ExecCommand != null)
            {
                ExecCommand.ExecuteMain();                
                SetState(EWorkingState.DialogOkResult, ExecCommand.IsState(EWorkingState.DialogOkResult));
            }
            else
            {
                Trace.WriteLine(string.Format("Command {0} has nothing to execute", ToString()));
            }
        }

        protected override bool IsFollowUpCommandAllowed { get { return IsState(EWorkingState.DialogOkResult); } }

        #endregion //BEHAVIOUR

        #region PROPERTIES

        public string TranslatedName
        {
            // Falls back to Name while the stored translated text is empty.
            get { return (_translatedName.Length > 0) ? _translatedName : Name; }
            set { _translatedName = value; }
        }

        Command ExecCommand { get; set; }
        
        #endregion //PROPERTIES
    }

    #endregion //COMMAND
}
