#region Using Directives

using Taldetec.Api.Common;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Common.Design.Common.Presenter.Components;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Components.Display;
using Taldetec.Api.Gui.Design.Common.View.Pattern.Interfaces;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Framework;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Data.Device;
using System;

#endregion

namespace Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.Pattern
{
   /// <summary>
   ///  Implements the Caloric Presenter
   /// </summary>
    public class CaloricPresenter : CommonDevicePresenter
    {
       private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(CaloricPresenter));

         private ICaloricView View
        {
           // The 'as' cast yields null when the base view is not an ICaloricView;
           // View.CaloricWorkspace would then throw NullReferenceException.
           get { return base.View as ICaloricView; }
        }


        /// <summary>
        /// Constructor 
        /// </summary>
        /// <param name="model_"></param>
        /// <param name="view_"></param>
        /// <param name="extDeviceData_"></param>
        /// <param name="extConfigData_"></param>
        /// <param name="extCmdForwardData_"></param>
        protected CaloricPresenter(IModel model_, ICaloricView view_, DeviceDataItemsSet extDeviceData_, DeviceDataItemsSet extConfigData_, DeviceCommandForwardData extCmdForwardData_ = null)
           : base(model_, view_, extDeviceData_, extConfigData_, extCmdForwardData_)
        {
        }

        /// <summary>
        /// Get The Program Settings
        /// </summary>
        /// <returns></returns>
        protected override ProgramSettings GetProgramSettings()
        {
            // Settings are read anew on every call rather than cached.
            return Singleton<FrameworkManager>.Inst.ReadProgramSettings();
        }

        /// <summary>
        /// Create Caloric Data Manager object
        /// </summary>
        /// <returns></returns>
        protected override CommonDeviceDataManager CreateDataManager()
        {
            return new DataManagerCaloric(Model, View);
        }

        /// <summary>
        /// Create Caloric Status Manager and pass View, Model and dataManager objects to it
        /// </summary>
        /// <returns></returns>
        protected override StatusBase CreateStatusManager()
        {
            return new CaloricStatusManager(View, Model, DataManager);
        }

      /// <summary>
      /// Close Edit Window
      /// </summary>
        protected override void CloseEditor()
        {
            Taldetec.Data.Editors.Events.EventHandlerEditors.InvokeCloseEditor(this, new EventArgs());
        }

      /// <summary>
      /// Get Workspace, pass it to the caller
      /// </summary>
      /// <returns></returns>
        protected override IDeviceWorkspace GetWorkspace()
        {
            return View.CaloricWorkspace;
        }

      /// <summary>
      /// Dispose view and Unregister event handeling
      /// </summary>
        public override void Dispose()
        {
            // Status handlers are detached first, while StatusManager is still reachable, and only
            // then does base teardown run.
            StatusManager.UnregisterEventHandler();
            base.Dispose();
        }

        protected override EAdditionalFeatureFlags GetAdditionalFeatureFlags()
        {
            // Both features are combined as bit flags; dropping AskWalkbyToAmrAfterMultiConfig
            // would turn off the post-configuration radio-mode question.
            return EAdditionalFeatureFlags.AskWalkbyToAmrAfterMultiConfig |
                                        EAdditionalFeatureFlags.PositionDialogForHelp;
        }


        /// <summary>
        ///  This protected member notifies the presenter that a radio dialog needs to be displayed
        /// </summary>
        protected override bool WantsRadioDialog()
        {
            return true;
        }

        /// <summary>
        /// Set ui state to radio dialog mode request
        /// </summary>
        protected override void DoAdditionalMultiConfigSettings()
        {
            // The value is logged before it is written, so the log shows exactly what the UI state
            // receives.
            _log.DebugFormat("AskAboutWalkbyToAmrSwitch, DisplayRadioModeDialog = {0}",
                                              DataManager.DisplayRadioModeDialog);

            Model.DeviceDataForWriteMp.SetUIState(DataItem.EUiState.RadioModeDialogRequest,
                                                        DataManager.DisplayRadioModeDialog);
        }

        /// <summary>
        /// Display A timer event to ask about WalkBye To Amr Switch
        /// </summary>
        protected override void TimerEventShowRadioMode(object sender_, EventArgs evArgs_)
        {
            base.TimerEventShowRadioMode(sender_, evArgs_);

            if (AskBeforeSetRadioModeWalkByToAmr())
            {
               // The flag is cleared before multi-configuration runs again, so the
               // RadioModeDialogRequest state written from it afterwards is false and the walk-by
               // question is not asked a second time.
               DataManager.DisplayRadioModeDialog = false;
               // No originating control exists here, so the sender is null.
               InvokeActionMultiConfiguring(null, EventArgs.Empty); 
            }
            else
            {
               // If the user declines the switch, the workspace display is reset so no radio-mode
               // prompt stays visible.
               View.CaloricWorkspace.Display.Setting = DisplaySetting.None;
            }
        }
    }
}
