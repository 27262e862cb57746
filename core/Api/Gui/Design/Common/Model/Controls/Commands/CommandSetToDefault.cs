/*
 * Command wrapper that resets a device to defaults. It registers as SetToDefault over a
 * remote-device command and requires config data. SetData stores non-null data and throws on null,
 * and the class is left open for subclassing.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Common.Model.Controls.Commands
{
    public class CommandSetToDefault : CommandBase
    {
        /// <summary>
        /// Typed view of the base command; the as cast yields null for any other command type.
        /// </summary>
        public new CommandRemoteDevice Command
        {
            get { return base.Command as CommandRemoteDevice; }
        }


        public CommandSetToDefault(CommandRemoteDevice command_, DeviceSession session_)
            : base(ECommandType.SetToDefault, command_, session_)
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
