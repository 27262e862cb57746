/*
 * Sealed event-argument type with no members of its own; its constructor hands both arguments to
 * the base class.
 */
namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs
{
    public sealed class SequenceStartedEventArgs : BaseInteractionEventArgs
    {
        /// <summary>
        /// No null or range checks happen here.
        /// </summary>
        public SequenceStartedEventArgs(Threading.EAction actionId_, Base.Model.Controls.Commands.CommandBase cmd_)
            : base(actionId_, cmd_)
        {
        }
    }
}
