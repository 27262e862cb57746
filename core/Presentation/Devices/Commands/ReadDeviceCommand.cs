using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Presentation.Devices.Commands.Base;


namespace Taldetec.Presentation.Devices.Commands
{
    internal class ReadDeviceCommand : DeviceCommand
    {

        /// <summary>
        /// Accepts any CommandRemote, unlike the clear command, because a read carries no device
        /// data items.
        /// </summary>
        internal ReadDeviceCommand(CommandRemote command_)
            : base(command_, ECommandType.Command)
        {

        }

        public override void SetRuntimeData(DeviceDataItemsSet dataSet_)
        {
            //don't support this call, as there are no any parameters to set for device read command.
        }
        
    }
}
