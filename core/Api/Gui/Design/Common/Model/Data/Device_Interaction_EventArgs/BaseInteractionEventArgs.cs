/*
 * Abstract base for device interaction event data. It carries the action id and the command
 * involved, both set once by the protected constructor and read-only afterwards.
 */
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Threading;
using System;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs {

    public abstract class BaseInteractionEventArgs : EventArgs {
        public EAction Id { get; private set; }
        public CommandBase Command { get; private set; }

        protected BaseInteractionEventArgs( EAction actionId_, CommandBase cmd_ ) {
            this.Id = actionId_;
            this.Command = cmd_;
        }
    }
}
