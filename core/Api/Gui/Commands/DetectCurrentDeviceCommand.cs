/*
 * Registered with no states, this command forwards a detect-current-device request to
 * EventManager, with itself as sender and null as the arguments.
 */
using Taldetec.Api.Common.Events;


namespace Taldetec.Api.Gui.Commands {
    public class DetectCurrentDeviceCommand : Taldetec.Api.Common.Commands.Command {


        public DetectCurrentDeviceCommand()
        :
            base(Taldetec.Api.Common.Commands.ECommandId.DetectCurrentDevice,
                 Taldetec.Api.Common.Commands.Command.EState.None) {
        }

        protected override void Execute() {
            EventManager.DetectCurrentDevice(this, null);
        }
    }
}
