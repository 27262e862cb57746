namespace Taldetec.Tests.Plugins
{
    using System;
    using System.Linq;
    using System.Reflection;
    using System.Windows.Forms;
    using Taldetec.Api.Common.NewCommands;
    using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
    using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
    using Taldetec.Api.Plugins;
    using Taldetec.Presentation.Pattern.Presenter;
    using Taldetec.Tests.MainWindow;
    using Xunit;
    using HeatMaskView = Taldetec.Presentation.Pattern.View.Interfaces.IBaseView;

    /// <summary>
    /// Each family's mask opens as the main window opens it: its NewDeviceCommand runs, the
    /// command's SetParameters hands it to the plugin's CreateMdiChild (004 MainFormSession), and
    /// the plugin builds the mask with the builder of 038. Caloric, module and water get the
    /// presenter of their plugin type back in the command, whose Execute takes the view from the
    /// plugin's GetPluginForm; heat shows the HeatPresenter of 041 through UiFactory.
    /// </summary>
    public class FamilyMaskTests
    {
        [Theory]
        [InlineData("Taldetec.Plugins.Device.caloric.dll", PluginIds.DEVICE_CALORIC, typeof(Taldetec.Api.Gui.Caloric.Design.PluginType4.LoadPresenter), typeof(Taldetec.Api.Gui.Caloric.Design.PluginType4.LoadModel), typeof(Taldetec.Api.Gui.Caloric.Design.PluginType4.LoadView))]
        [InlineData("Taldetec.Plugins.Device.module.dll", PluginIds.DEVICE_MODULE, typeof(Taldetec.Api.Gui.Module.Design.PluginType6.LoadPresenter), typeof(Taldetec.Api.Gui.Module.Design.PluginType6.LoadModel), typeof(Taldetec.Api.Gui.Module.Design.PluginType6.LoadView))]
        [InlineData("Taldetec.Plugins.Device.water.dll", PluginIds.DEVICE_WATER, typeof(Taldetec.Api.Gui.Water.Design.PluginType7.LoadPresenter), typeof(Taldetec.Api.Gui.Water.Design.PluginType7.LoadModel), typeof(Taldetec.Api.Gui.Water.Design.PluginType7.LoadView))]
        public void The_mask_of_the_family_joins_presenter_model_and_view(string pluginFile_, int pluginId_, Type presenterType_, Type modelType_, Type viewType_)
        {
            var plugin = (DeviceComponent)PluginFiles.LoadAndAnnounce(pluginFile_);
            Assert.Equal(pluginId_, plugin.Id);

            using (var mainForm = new Form { IsMdiContainer = true })
            {
                NewDeviceCommand command = Open(mainForm, plugin);

                var presenter = Assert.IsAssignableFrom<IBasePresenter>(command.Presenter);
                Assert.IsType(presenterType_, presenter);
                object view = presenter.View;
                Assert.IsType(viewType_, view);
                Assert.Same(view, command.MdiChild);
                Assert.Same(mainForm, command.MdiChild.MdiParent);
                Assert.IsType(modelType_, ((IDeviceView)view).Model);
                Assert.Same(plugin, ((IDeviceView)view).Plugin);
                CloseAnsweringYes(command.MdiChild);
            }
        }

        [Fact]
        public void The_heat_mask_is_the_heat_presenter_with_its_model_and_view()
        {
            var plugin = (DeviceComponent)PluginFiles.LoadAndAnnounce("Taldetec.Plugins.Device.heat.dll");
            Assert.Equal(PluginIds.DEVICE_HEAT, plugin.Id);

            using (var mainForm = new Form { IsMdiContainer = true })
            {
                Open(mainForm, plugin);

                var view = Assert.IsAssignableFrom<HeatMaskView>(Assert.Single(mainForm.MdiChildren));
                Assert.Equal("HeatView", view.GetType().Name);
                BasePresenter presenter = view.Presenter;
                Assert.Equal("HeatPresenter", presenter.GetType().Name);
                PropertyInfo model = typeof(BasePresenter).GetProperty("Model", BindingFlags.Instance | BindingFlags.NonPublic);
                Assert.Equal("HeatModel", model.GetValue(presenter).GetType().Name);
                Assert.Same(plugin, ((Taldetec.Presentation.Data.Interfaces.IDeviceMaskData)presenter.RuntimeData).Plugin);
                // the model's read and parameterize commands of the heat session drive the view
                var commands = (Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces.IHeatDeviceCommands)view;
                Assert.NotNull(commands.ReadDeviceCommand);
                Assert.NotNull(commands.ParamDeviceCommand);
            }
        }

        /// <summary>
        /// Closes the shown mask before its main window goes, as closing the main window does; the
        /// mask's question before it closes is answered with Yes.
        /// </summary>
        private static void CloseAnsweringYes(Form mask_)
        {
            using (var answerer = new Timer { Interval = 50 })
            {
                answerer.Tick += (sender_, args_) => Application.OpenForms.Cast<Form>().Where(f_ => f_.Modal).SelectMany(MainWindowRun.Descendants)
                    .OfType<Button>().Where(b_ => (b_.Tag as string) == "buttonTextYes").ToList().ForEach(b_ => b_.PerformClick());
                answerer.Start();
                mask_.Close();
            }
        }

        /// <summary>
        /// Runs the open command of the plugin as the main window's session sets it up, on the GUI
        /// thread with the main window shown: the masks are built in a running message loop, and
        /// the heat mask's footer makes its buttons once its window has a handle.
        /// </summary>
        private static NewDeviceCommand Open(Form mainForm_, DeviceComponent plugin_)
        {
            var command = new NewDeviceCommand(mainForm_, plugin_);
            command.SetParameters += (sender_, evArgs_) => plugin_.CreateMdiChild((NewDeviceCommand)sender_, mainForm_);

            using (var context = new ApplicationContext())
            using (var timer = new Timer { Interval = 10 })
            {
                timer.Tick += (sender_, args_) =>
                {
                    timer.Stop();
                    try
                    {
                        mainForm_.Show();
                        command.ExecuteMain();
                    }
                    finally
                    {
                        context.ExitThread();
                    }
                };
                timer.Start();
                Application.Run(context);
            }
            return command;
        }
    }
}
