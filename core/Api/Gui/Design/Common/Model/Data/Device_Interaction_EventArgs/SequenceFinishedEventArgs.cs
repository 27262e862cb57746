/*
 * Event args for the end of a sequence, adding the interaction outcome to the base action id and
 * command. NotificationManager fills the outcome from the exit code of the sequence finish and
 * reuses it for the matching CommandFinished.
 */
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Threading;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs
{
    public sealed class SequenceFinishedEventArgs : BaseInteractionEventArgs
    {
        /// <summary>
        /// Set once in the constructor and read-only afterwards.
        /// </summary>
        public InteractionExit Exit
        {
            get;
            private set;
        }


        public SequenceFinishedEventArgs(EAction actionId_, CommandBase cmd_, InteractionExit exitFlag_)
            : base(actionId_, cmd_)
        {
            InitInstance(exitFlag_);
        }

        private void InitInstance(InteractionExit exitFlag_)
        {
            Exit = exitFlag_;
        }
    }
}
