/*
 * Presents a water device by giving a common device presenter its water-specific parts through
 * overrides: settings, data manager, status manager, workspace and feature flags. The status
 * manager is built from the base's data manager, so it depends on that manager already existing.
 * Dispose detaches the status manager's handlers first, then runs the base cleanup. On the
 * radio-mode timer tick, it starts multi-configuring if the user confirms the walk-by-to-AMR
 * switch, and otherwise clears the workspace display.
 */
using System;

using Taldetec.Api.Common;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Water.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Water.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;
using Taldetec.Api.MultiLang;
using Taldetec.Data.Editors.Events;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Water.Design.Devices.Presenter.Pattern
{
    public class WaterPresenter : CommonDevicePresenter
    {
        /// <summary>
        /// The "as" cast yields null when the base view is not an IWaterView, so members that use
        /// WaterWorkspace would then throw.
        /// </summary>
        private IWaterView View
        {
            get { return (base.View as IWaterView); }
        }

        protected WaterPresenter(IModel model_,
                                          IWaterView view_,
                                          DeviceDataItemsSet extDeviceData_,
                                          DeviceDataItemsSet extConfigData_,
                                          DeviceCommandForwardData extCmdForwardData_ = null)
            : base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }

        protected override Taldetec.Api.Settings.BusinessObjects.ProgramSettings GetProgramSettings()
        {
            return Singleton<FrameworkManager>.Inst.ReadProgramSettings();
        }

        protected override CommonDeviceDataManager CreateDataManager()
        {
            return new DataManagerWater(base.Model, this.View);
        }

        protected override StatusBase CreateStatusManager()
        {
            // This reads base.DataManager, so the data manager must already be created when this
            // runs.
            return new WaterStatusManager(this.View, base.Model, base.DataManager);
        }

        protected override void CloseEditor()
        {
            EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());
        }

        protected override IDeviceWorkspace GetWorkspace()
        {
            return this.View.WaterWorkspace;
        }

        public override void Dispose()
        {
            // The status manager's event handlers are detached before the base disposal runs.
            base.StatusManager.UnregisterEventHandler();
            base.Dispose();
        }

        protected override EAdditionalFeatureFlags GetAdditionalFeatureFlags()
        {
            // Download is the only additional feature flag reported.
            return EAdditionalFeatureFlags.Download;
        }

        protected override bool AskBeforeStandardParameterization()
        {
            // Text 1260 is looked up with an English fallback, and the user's yes or no becomes
            // the result.
            string text = MultiLangBase<ml>.ml_string(1260, "Do you really want to perform the standard parameter assignment now?");
            return base.ShowAskDialog(text);
        }

        protected override void TimerEventShowRadioMode(object myObject_, EventArgs myEventArgs_)
        {
            base.TimerEventShowRadioMode(myObject_, myEventArgs_);
            // The base handler runs first. On confirmation, multi-configuring starts with a null
            // sender and returns early, so the display is left unchanged. On refusal, the display
            // setting is reset to Empty.
            if (base.AskBeforeSetRadioModeWalkByToAmr())
            {
                base.InvokeActionMultiConfiguring(null, EventArgs.Empty);
                return;
            }

            this.View.WaterWorkspace.Display.Setting = DisplaySetting.Empty;
        }
    }
}
