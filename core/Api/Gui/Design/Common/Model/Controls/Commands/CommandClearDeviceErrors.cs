/*
 * Command wrapper for clearing device errors. It registers as ClearDeviceErrors and asks for
 * device data. Data passed to SetData is stored on the wrapped remote-device command, and null is
 * rejected with ArgumentNullException.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public sealed class CommandClearDeviceErrors : CommandBase
    {
        /// <summary>
        /// Shadows the base property with a typed view; the as cast yields null if the base holds a
        /// different command type.
        /// </summary>
        public new CommandRemoteDevice Command
        {
            get { return base.Command as CommandRemoteDevice; }
        }


        public CommandClearDeviceErrors(CommandRemoteDevice command_, DeviceSession session_)
            : base(ECommandType.ClearDeviceErrors, command_, session_)
        {
            RequiredDataType = DataTypes.DeviceData;
        }


        public override void SetData(DeviceDataItemsSet data_)
        {
            if (data_ == null)
            {
                throw new System.ArgumentNullException("data_", "The runtime data must not be null!");
            }

            Command.DataItems = data_;
        }
    }
}
