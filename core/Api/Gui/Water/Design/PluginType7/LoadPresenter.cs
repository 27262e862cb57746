/*
 * Gives plugin type 7 its presenter by subclassing the water presenter without adding members or
 * overrides, so all of its behaviour comes from the base class.
 */
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;

namespace Taldetec.Api.Gui.Water.Design.PluginType7
{
    /// <summary>
    /// Presenter for plugin type 7
    /// </summary>
    public class LoadPresenter : Gui.Water.Design.Devices.Presenter.Pattern.WaterPresenter
    {
        /// <summary>
        /// The command forward data is optional and defaults to null, and every argument is passed
        /// to the base unchanged.
        /// </summary>
        public LoadPresenter(IModel model_,
            IWaterView view_,
            DeviceDataItemsSet extDeviceData_,
            DeviceDataItemsSet extConfigData_,
            DeviceCommandForwardData extCmdForwardData_ = null)
            : base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }
    }
}
