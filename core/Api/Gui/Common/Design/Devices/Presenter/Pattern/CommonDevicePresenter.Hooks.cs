using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Settings.BusinessObjects;

namespace Taldetec.Api.Gui.Common.Design.Devices.Presenter.Pattern
{
    /// <summary>
    /// What each device family supplies to the common presenter: settings, data and status
    /// managers, its workspace and the closing of an open editor.
    /// </summary>
    public abstract partial class CommonDevicePresenter
    {
        protected abstract ProgramSettings GetProgramSettings();
        protected abstract CommonDeviceDataManager CreateDataManager();
        protected abstract StatusBase CreateStatusManager();
        protected abstract void CloseEditor();
        protected abstract IDeviceWorkspace GetWorkspace();

        /// <summary>
        /// Asked when the device reports walk-by mode during a configuration; Yes switches it to
        /// the fixed network (AMR).
        /// </summary>
        protected bool AskBeforeSetRadioModeWalkByToAmr()
        {
            string message = MultiLangBase<ml>.ml_string((int)ml.Mlid.ml_AskWalkbyToAmrSwitch,
                "The device works in walk-by mode.{99}Do you want to switch it to the fixed network (AMR) now?");
            return ShowAskDialog(message);
        }
    }
}
