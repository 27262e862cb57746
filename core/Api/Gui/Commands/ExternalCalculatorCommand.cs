/*
 * Starts the system calculator as a separate process, then raises the static Action event if
 * anything has subscribed.
 */
using System;
using System.Diagnostics;
using Taldetec.Api.Common.Commands;


namespace Taldetec.Api.Gui.Commands {
    /// <summary>
    /// 'Command' for opening an external 'Calculator'
    /// </summary>
    /// <remarks>'CommandExternalCalculator'</remarks>
    public class ExternalCalculatorCommand : Taldetec.Api.Common.Commands.Command {
        public static event EventHandler Action;







        public ExternalCalculatorCommand()
        :
            base(ECommandId.ExternalCalculator) {
        }

        protected override void Execute() {
                try {
                    // Any failure to start the process is swallowed, so subscribers to Action are
                    // still notified.
                    Process.Start("calc.exe");
                } catch {}

                if (Action != null) {
                    Action(this, new EventArgs());
                    return;
                }
        }
    }
}
