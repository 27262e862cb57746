/*
 * Wraps a CommandRemoteDevice as a DeviceCommand of type Command, and hands runtime data items to
 * that wrapped command.
 */
using Taldetec.Api.Common;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Devices.Commands.Base;


namespace Taldetec.Presentation.Devices.Commands
{
    internal class ClearDeviceErrorsCommand : DeviceCommand
    {
        /// <summary>
        /// Hides the base property and casts with as, so it yields null when the base value is not
        /// a CommandRemoteDevice.
        /// </summary>
        protected virtual CommandRemoteDevice SessionCommand { get { return base.SessionCommand as CommandRemoteDevice; } }

        internal ClearDeviceErrorsCommand(CommandRemoteDevice command_)
            : base(command_, ECommandType.Command)
        {

        }

        public override void SetRuntimeData(DeviceDataItemsSet dataSet_)
        {
            SessionCommand.DataItems = dataSet_;
        }
    }
}
