/*
 * Reports the end of a device command. It pairs the interaction exit flag with the completion
 * arguments and derives the exit code and two success checks from those arguments.
 */
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Threading;
using static Taldetec.Api.Threading.DefaultExitCondition;
using System;
using System.Diagnostics.CodeAnalysis;

namespace Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs {

    public sealed class CommandFinishedEventArgs : BaseInteractionEventArgs {
        public InteractionExit Exit { get; private set; }
        /// <summary>
        /// Falls back to General_Failed when no completion arguments are held, so a missing EvArgs
        /// reads as a failure.
        /// </summary>
        public EExitCode ExitCode {
            get {
                var exitCode = EExitCode.General_Failed;
                if( this.EvArgs != null ) {
                    exitCode = this.EvArgs.ExitCode;
                }
                return exitCode;
            }
        }

        /// <summary>
        /// Both Success and Success_SignalForwarded count as good. Any other code, including the
        /// General_Failed fallback, gives false.
        /// </summary>
        public Boolean IsExitCodeGood {
            get {
                var isGood = false;
                if( this.ExitCode == EExitCode.Success || this.ExitCode == EExitCode.Success_SignalForwarded ) {
                    isGood = true;
                }
                return isGood;
            }
        }

        /// <summary>
        /// True only for the forwarded variant. DeviceModelBase uses this to skip saving buffered
        /// data for forwarded commands.
        /// </summary>
        public Boolean IsExitCodeOkForwarded {
            get {
                return this.ExitCode == EExitCode.Success_SignalForwarded;
            }
        }

        private ExecCompletedEventArgs EvArgs { get; set; }

        /// <summary>
        /// The action id comes from evArgs_.ActionId before the body runs, so a null evArgs_ throws
        /// NullReferenceException here.
        /// </summary>
        public CommandFinishedEventArgs( ExecCompletedEventArgs evArgs_, CommandBase cmd_, InteractionExit exitFlag_ ) : base( evArgs_.ActionId, cmd_ ) {
            this.EvArgs = evArgs_;
            this.Exit = exitFlag_;
        }

        [SuppressMessage( "Microsoft.Design", "CA1062:Validate arguments of public methods", MessageId = "System.String.Format(System.String,System.Object,System.Object,System.Object)", Justification = "String tag is not localized!" )]
        public override string ToString() {
            var message = "";
            {
                string cmdTag = null;
                if( this.Command != null ) {
                    cmdTag = this.Command.GetType().Name;
                }
                // A missing command prints as "<null>". The completion arguments are formatted
                // through their own ToString.
                message = string.Format( "cmd={0}, exit={1}, args={2}", cmdTag ?? "<null>", this.Exit, this.EvArgs );
            }
            return message;
        }
    }

}
