/*
 * Event data for an error reported during a device interaction. It carries an argument string and
 * a severity level alongside the base action id and command.
 */
using Taldetec.Api.Core;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Threading;
using System;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs {

    public sealed class ErrorReceivedEventArgs : BaseInteractionEventArgs {
        public String Argument { get; private set; }
        /// <summary>
        /// Uses the severity enum nested in ErrorEventArgs. This class does not validate it, and
        /// Argument may be null.
        /// </summary>
        public ErrorEventArgs.ESeverity ErrorLevel { get; private set; }

        public ErrorReceivedEventArgs( EAction actionId_, CommandBase cmd_, String argument_, ErrorEventArgs.ESeverity errorLevel_ )
            : base( actionId_, cmd_ ) {
            this.InitInstance( argument_, errorLevel_ );
        }

        private void InitInstance( String argument_, ErrorEventArgs.ESeverity errorLevel_ ) {
            this.Argument = argument_;
            this.ErrorLevel = errorLevel_;
        }
    }
}
