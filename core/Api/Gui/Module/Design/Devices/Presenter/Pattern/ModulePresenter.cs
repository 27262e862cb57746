/*
 * Adapts the shared device presenter to modules by overriding its factory and hook methods. It
 * supplies a module data manager, a status manager built on that data manager, the module
 * workspace, and program settings read from the framework manager. It also adds a meter check to
 * the configuration checks and unregisters the status manager's event handler on dispose. After
 * the radio-mode timer fires, it either moves to multiconfiguration or forces the display into
 * permanent live view.
 */
using System;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.module;
using Taldetec.Api.Gui.Module.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Module.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Module.Design.Devices.View.Pattern;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Data.Editors.Events;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Module.Design.Devices.Presenter.Pattern
{
    public class ModulePresenter : CommonDevicePresenter
    {
        /// <summary>
        /// Casts the base view with "as", so this yields null if the base holds a view that is not
        /// an IModuleView.
        /// </summary>
        private IModuleView View { get { return base.View as IModuleView; } }

        protected ModulePresenter(IModel model_, IModuleView view_, DeviceDataItemsSet extDeviceData_, DeviceDataItemsSet extConfigData_, DeviceCommandForwardData extCmdForwardData_ = null): base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }

        protected override ProgramSettings GetProgramSettings() { return Singleton<FrameworkManager>.Inst.ReadProgramSettings(); }

        protected override CommonDeviceDataManager CreateDataManager() { return new DataManagerModule(Model, View); }

        /// <summary>
        /// DataManager is read when this runs, so the data manager must already exist or the status
        /// manager gets null.
        /// </summary>
        protected override StatusBase CreateStatusManager() { return new ModuleStatusManager(View, Model, DataManager); }

        protected override void CloseEditor() { EventHandlerEditors.InvokeCloseEditor(this, new EventArgs()); }

        protected override IDeviceWorkspace GetWorkspace() { return View.ModuleWorkspace; }

        public override void Dispose()
        {
            // The status manager's event handler is detached before the base dispose, so it stops
            // receiving events before the rest is released.
            StatusManager.UnregisterEventHandler();
            base.Dispose();
        }

        /// <summary>
        /// The two flags are combined by bitwise OR, so both features are enabled together.
        /// </summary>
        protected override EAdditionalFeatureFlags GetAdditionalFeatureFlags() { return EAdditionalFeatureFlags.CanRadioMode | EAdditionalFeatureFlags.HasMultiButton; }

        protected override bool DoAdditionalConfigChecks()
        {
            // The extra check passes only when the meter checker, built from the model's config
            // data, allows the next step.
            var meterChecker = new MeterChecker(Model.ConfigData);
            return meterChecker.IsNextStepAllowed();
        }

        // Special case: after switching from Walk-By to AMR we transition to the multiconfiguration.
        protected override void TimerEventShowRadioMode(object sender_, EventArgs evArgs_)
        {
            // The base radio-mode handling runs first, and the module-specific branch follows it.
            base.TimerEventShowRadioMode(sender_, evArgs_);

            // A true answer from the Walk-By-to-AMR question starts multiconfiguration. Otherwise,
            // the display is pinned to live view.
            if (AskBeforeSetRadioModeWalkByToAmr())
            {
                InvokeActionMultiConfiguring(null, EventArgs.Empty);
            }
            else
            {
                View.ModuleWorkspace.Display.Setting = DisplaySetting.LiveViewAlways;
            }
        }
    }
}
