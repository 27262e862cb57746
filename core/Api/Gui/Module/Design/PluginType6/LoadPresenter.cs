/*
 * Presenter for plugin type 6 that adds no behaviour of its own. Its constructor passes the model,
 * view, both data sets and the optional command-forward data unchanged to ModulePresenter.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Common;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Module.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Module.Design.Devices.Presenter.Pattern;
using Taldetec.Api.Common.NewCommands;
//============================================================PLUGIN TYPE 6 START============================================================
namespace Taldetec.Api.Gui.Module.Design.PluginType6
{
    public class LoadPresenter : ModulePresenter
    {
        /// <summary>
        /// Callers that need no command forwarding can omit the last argument. The default null
        /// then goes to the base constructor.
        /// </summary>
        public LoadPresenter(IModel model_, IModuleView view_, DeviceDataItemsSet extDeviceData_, DeviceDataItemsSet extConfigData_, DeviceCommandForwardData extCmdForwardData_ = null)
            : base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }
    }
}
//============================================================PLUGIN TYPE 6 END============================================================
