/*
 * Describes a command-started interaction by carrying an action identifier and the started
 * command, both passed unchanged to BaseInteractionEventArgs.
 */
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Threading;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs
{
   public sealed class CommandStartedEventArgs
      : BaseInteractionEventArgs
   {
      #region Constructors

      public CommandStartedEventArgs(EAction actionId_, CommandBase cmd_)
         : base(actionId_, cmd_)
      {
         // Nothing to do
      }

      #endregion
   }
}
