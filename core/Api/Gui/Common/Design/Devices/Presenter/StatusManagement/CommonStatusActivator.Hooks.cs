using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Api.Gui.Common.Design.Devices.Presenter.StatusManagement
{
    /// <summary>
    /// What each device family supplies to the common status logic: settings, its workspace and
    /// the activation of its first page.
    /// </summary>
    public abstract partial class CommonStatusActivator
    {
        protected abstract ProgramSettings GetProgramSettings();
        protected abstract IDeviceWorkspace GetWorkspace();
        protected abstract void ActivateFirstPage();
    }
}
