/*
 * Checks that DeviceMaskBuilder turns a NewDeviceCommand into the mask of the plugin's device
 * family. Each case builds the command over an MDI main form and a test plugin of one id. It then
 * checks the presenter type, its view type and that the view is a child of that form. An id of no
 * device family must throw NotSupportedException.
 */
namespace Taldetec.Tests.Masks
{
    using System;
    using System.Windows.Forms;
    using Taldetec.Api.Common.NewCommands;
    using Taldetec.Api.Gui.Design.Base.Presenter.Pattern.Interfaces;
    using Taldetec.Api.Plugins;
    using Taldetec.Presentation.Builder.Factories;
    using Taldetec.Tests.Stores;
    using Xunit;

    /// <summary>
    /// A device family's plugin builds its mask through the mask builder: the presenter of its
    /// plugin type with that type's view in the main window.
    /// </summary>
    public class DeviceMaskBuilderTests
    {
        [Theory]
        [InlineData(PluginIds.DEVICE_CALORIC, typeof(Taldetec.Api.Gui.Caloric.Design.PluginType4.LoadPresenter), typeof(Taldetec.Api.Gui.Caloric.Design.PluginType4.LoadView))]
        [InlineData(PluginIds.DEVICE_MODULE, typeof(Taldetec.Api.Gui.Module.Design.PluginType6.LoadPresenter), typeof(Taldetec.Api.Gui.Module.Design.PluginType6.LoadView))]
        [InlineData(PluginIds.DEVICE_WATER, typeof(Taldetec.Api.Gui.Water.Design.PluginType7.LoadPresenter), typeof(Taldetec.Api.Gui.Water.Design.PluginType7.LoadView))]
        public void EachFamilyGetsThePresenterAndViewOfItsPluginType(int pluginId_, Type presenterType_, Type viewType_)
        {
            // The view is made an MDI child of this form, and Windows Forms only accepts an
            // MdiParent whose IsMdiContainer is true.
            using (var mainForm = new Form { IsMdiContainer = true })
            {
                var command = new NewDeviceCommand(mainForm, new TestDevicePlugin(pluginId_));

                // The as cast gives null for a result that is no IBasePresenter, and IsType then
                // fails.
                var presenter = new DeviceMaskBuilder(command).CreateDeviceMask() as IBasePresenter;

                Assert.IsType(presenterType_, presenter);
                Assert.IsType(viewType_, presenter.View);
                // Same checks reference identity: the view must hang under this very form, not
                // just any MDI container.
                Assert.Same(mainForm, ((Form)presenter.View).MdiParent);
            }
        }

        [Fact]
        public void APluginOfNoDeviceFamilyIsRejected()
        {
            using (var mainForm = new Form { IsMdiContainer = true })
            {
                // EXPORT_REP is a plugin id outside the three device families above, so the
                // builder has no mask for it.
                var command = new NewDeviceCommand(mainForm, new TestDevicePlugin(PluginIds.EXPORT_REP));

                Assert.Throws<NotSupportedException>(() => new DeviceMaskBuilder(command).CreateDeviceMask());
            }
        }
    }
}
