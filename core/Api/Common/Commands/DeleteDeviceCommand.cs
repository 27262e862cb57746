/*
 * Command with the DeleteDevice id that carries a plugin and a device. The plugin is also stored
 * as Tag, and the command's own Execute does nothing.
 */
namespace Taldetec.Api.Common.Commands
{
    using Device.BusinessObjects;
    using Plugins;

    #region PLUGIN

    public class DeleteDeviceCommand : Command
    {
        public IPlugin Plugin { get; set; }
        public Devices Device { get; set; }
        
        #region BEHAVIOUR

        public DeleteDeviceCommand(IPlugin plugin_) : base(ECommandId.DeleteDevice, EState.None)
        {
            Plugin = plugin_;
            Tag = plugin_;
        }

        protected override void Execute()
        {
        }
        #endregion //BEHAVIOUR
    }
    #endregion //PLUGIN
}
