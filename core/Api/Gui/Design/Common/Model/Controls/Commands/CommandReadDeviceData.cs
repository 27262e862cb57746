/*
 * Command wrapper for reading device data. It registers as ReadDeviceData over a remote command
 * and needs no input data, so SetData ignores whatever it receives, null included.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Plugins;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public sealed class CommandReadDeviceData : CommandBase
    {
        /// <summary>
        /// Typed view of the base command; null if the base holds another command type.
        /// </summary>
        public new CommandRemote Command
        {
            get { return base.Command as CommandRemote; }
        }


        public CommandReadDeviceData(CommandRemote command_, DeviceSession session_)
            : base(ECommandType.ReadDeviceData, command_, session_)
        {
            RequiredDataType = DataTypes.None;
        }


        public override void SetData(DeviceDataItemsSet data_)
        {
        }
    }
}
