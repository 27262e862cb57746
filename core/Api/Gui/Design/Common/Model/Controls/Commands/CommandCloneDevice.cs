/*
 * Command wrapper for cloning a device. It registers as CloneDevice over a write-data command and
 * requires DeviceDataForWriteMp data. SetData stores non-null data on the wrapped command and
 * throws on null.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public sealed class CommandCloneDevice : CommandBase
    {
        /// <summary>
        /// Typed view of the base command; the as cast yields null for any other command type.
        /// </summary>
        public new WriteDataCommand Command
        {
            get { return base.Command as WriteDataCommand; }
        }


        public CommandCloneDevice(WriteDataCommand command_, DeviceSession session_)
            : base(ECommandType.CloneDevice, command_, session_)
        {
            RequiredDataType = DataTypes.DeviceDataForWriteMp;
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
