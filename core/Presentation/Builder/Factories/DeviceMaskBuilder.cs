using System;
using System.Windows.Forms;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Builder.Interfaces;
using Taldetec.Presentation.Data;
using Taldetec.Presentation.Data.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.Presenter;
using Taldetec.Presentation.Interfaces;

namespace Taldetec.Presentation.Builder.Factories
{
    public class DeviceMaskBuilder : UiFactory
    {
        /// <summary>
        /// Hides the base Data with the plugin type; the constructor only accepts IDeviceMaskData,
        /// so this is null only when null was passed.
        /// </summary>
        private new IDeviceMaskData Data
        {
            get { return base.Data as IDeviceMaskData; }
        }

        internal DeviceMaskBuilder(IDeviceMaskData runtimeData_) : base(runtimeData_) {}

        /// <summary>
        /// The mask for a new device command: its plugin and data, shown in its MDI parent.
        /// </summary>
        public DeviceMaskBuilder(NewDeviceCommand ndc_)
            : this(new DeviceMaskData(ndc_.MdiParent, ndc_.Plugin as DeviceComponent, ndc_.DeviceData, ndc_.ConfigData, ndc_.CmdForwardData)) {}

        /// <summary>
        /// Builds the presenter of the plugin's device family from the family's plugin type (caloric
        /// 4, module 6, water 7) with its model and view; the plugin's GetPluginForm then builds
        /// the view. Any other plugin is rejected with its ToString as the message.
        /// </summary>
        public object CreateDeviceMask()
        {
            DeviceComponent plugin = Data.Plugin;
            Form mainForm = Data.MainForm;

            switch (plugin.Id)
            {
                case PluginIds.DEVICE_CALORIC:
                    return new Api.Gui.Caloric.Design.PluginType4.LoadPresenter(new Api.Gui.Caloric.Design.PluginType4.LoadModel(plugin),
                        new Api.Gui.Caloric.Design.PluginType4.LoadView(mainForm), Data.DeviceData, Data.ConfigData, Data.CmdForwardData);

                case PluginIds.DEVICE_MODULE:
                    return new Api.Gui.Module.Design.PluginType6.LoadPresenter(new Api.Gui.Module.Design.PluginType6.LoadModel(plugin),
                        new Api.Gui.Module.Design.PluginType6.LoadView(mainForm), Data.DeviceData, Data.ConfigData, Data.CmdForwardData);

                case PluginIds.DEVICE_WATER:
                    return new Api.Gui.Water.Design.PluginType7.LoadPresenter(new Api.Gui.Water.Design.PluginType7.LoadModel(plugin),
                        new Api.Gui.Water.Design.PluginType7.LoadView(mainForm), Data.DeviceData, Data.ConfigData, Data.CmdForwardData);

                default:
                    throw new NotSupportedException(plugin.ToString());
            }
        }

        public override void ShowView()
        {
            var presenter = new HeatPresenter(Data) as IModelViewPresenter;

            // The as cast yields null if HeatPresenter is not an IModelViewPresenter; Create runs
            // only otherwise.
            if (CanCreatePattern(presenter))
            {
                presenter.Create();
            }
        }
    }
}
