/*
 * Command wrapper for sending radio telegrams. It registers as SendRadioTelegrams over a remote
 * command and needs no input data, so SetData ignores its argument, null included.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public sealed class CommandSendRadioTelegrams : CommandBase
    {
        /// <summary>
        /// Typed view of the base command; null if the base holds another command type.
        /// </summary>
        public new CommandRemote Command
        {
            get { return base.Command as CommandRemote; }
        }

        public CommandSendRadioTelegrams(CommandRemote command_, DeviceSession session_)
            : base(ECommandType.SendRadioTelegrams, command_, session_)
        {
            RequiredDataType = DataTypes.None;
        }


        public override void SetData(DeviceDataItemsSet data_)
        {
        }
    }
}
