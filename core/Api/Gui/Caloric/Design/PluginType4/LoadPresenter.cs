/*
 * Defines a presenter that adds no behaviour to CaloricPresenter. Its constructor only passes the
 * model, view, device data, configuration data and optional command-forwarding data to the base
 * class.
 */
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.Pattern;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Common.NewCommands;

namespace Taldetec.Api.Gui.Caloric.Design.PluginType4
{
    public class LoadPresenter :
        CaloricPresenter
    {
        /// <summary>
        /// The command-forwarding data defaults to null, so callers may leave it out. Whatever
        /// value is given goes to the base constructor unchanged.
        /// </summary>
        public LoadPresenter(
            IModel model_,
            ICaloricView view_,
            DeviceDataItemsSet extDeviceData_,
            DeviceDataItemsSet extConfigData_,
            DeviceCommandForwardData extCmdForwardData_ = null)
            : base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }
    }
}
