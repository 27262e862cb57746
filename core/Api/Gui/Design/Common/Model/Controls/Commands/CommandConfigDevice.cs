/*
 * Command wrapper for configuring a device. It registers as ConfigDevice over a write-data command
 * and requires config data. SetData stores non-null data on the wrapped command and throws on
 * null.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public sealed class CommandConfigDevice : CommandBase
    {
        /// <summary>
        /// Typed view of the base command; the as cast yields null for any other command type.
        /// </summary>
        public new WriteDataCommand Command
        {
            get { return base.Command as WriteDataCommand; }
        }


        public CommandConfigDevice(WriteDataCommand command_, DeviceSession session_)
            : base(ECommandType.ConfigDevice, command_, session_)
        {
            RequiredDataType = DataTypes.ConfigData;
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
