/*
 * Connects the water view, model and data manager to the inherited status logic. Construction
 * records whether configuration data is already present and subscribes handlers to navigation, COM
 * port, device command and data-change events, doing the subscription on the GUI thread.
 * UnregisterEventHandler detaches the same handlers, since the event sources otherwise keep
 * holding delegates to this object, and then runs the base cleanup. Navigation changes update
 * which settings grid is selected and refresh the status.
 */
using System;
using System.Reflection;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Design.Common.View;
using Taldetec.Api.Gui.Design.Common.View.Container;
using Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer;
using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;
using Taldetec.Api.Tools;
using Taldetec.Communication;
using Taldetec.Communication.Events;

namespace Taldetec.Api.Gui.Water.Design.Devices.Presenter.StatusManagement
{
    public sealed class WaterStatusManager : WaterStatusActivator
    {
        #region Constructor

        /// <summary>
        /// Constructor
        /// This object connects the View and Model.
        /// </summary>
        public WaterStatusManager(IWaterView view_, IModel model_, IDataManager dataManager_)
            : base(view_)
        {
            // The base constructor has already rejected a null view, so only the model is checked
            // here; a null data manager is accepted and skipped when events are wired.
            if (model_ == null)
            {
                throw new ArgumentNullException("model_");
            }
            Model = model_;
            DataManager = dataManager_;

            // Starts with the data state the model already holds, so the status is correct before
            // any DataChanged event arrives.
            HasData = Model.ConfigData != null;
            RegisterEventHandler();
        }

        #endregion Constructor

        #region Private Methods

        /// <summary>
        /// Register event handler for navigation and interaction notifications.
        /// </summary>
        private void RegisterEventHandler()
        {
            // check for GUI Thread only
            if (!InvokeHelper.ThreadIsGuiThread())
            {
                // Called off the GUI thread, the method hands itself to the GUI thread and
                // returns, so the subscriptions below are made only from the GUI thread.
                InvokeHelper.InvokeOnGuiThread(RegisterEventHandler);
                return;
            }

            // object checking
            if (View != null && View.WaterWorkspace != null && View.WaterWorkspace.NavigationPanel != null)
            {
                // register events
                View.WaterWorkspace.NavigationPanel.NavigationChanging += ViewNavigationButtonChanging;
                View.WaterWorkspace.NavigationPanel.NavigationChanged += ViewNavigationButtonChanged;
            }

            ComManager.Inst.ComPortChanged += ViewCommunicationUpdated;

            if (Model != null && Model.Communication != null)
            {
                Model.Communication.CommandStarted += ViewInteractionWithPluginStarted;
                Model.Communication.CommandFinished += ViewInteractionWithPluginFinished;
                // Errors go to the same handler as finished commands, so a failed command ends the
                // started state just as a completed one does.
                Model.Communication.ErrorReceived += ViewInteractionWithPluginFinished;
            }

            if (DataManager != null)
            {
                // get data for displaying in GUI
                DataManager.DataChanged += ViewDataAfterUpdate;
            }
        }

        #endregion Private Methods

        #region Public Methods

        public override void UnregisterEventHandler()
        {
            #region DataManager

            if (DataManager != null)
            {
                // Each detach has its own empty catch, so an exception from one event source
                // cannot stop the others or the base cleanup from running.
                try
                {
                    DataManager.DataChanged -= ViewDataAfterUpdate;
                }
                catch
                {
                }
            }

            #endregion DataManager

            #region Model

            // Model and its Communication are read and null-checked separately because either may
            // be missing, matching the checks made during registration.
            IPropertyCommunicationEventsSummary com = null;
            if (Model != null)
            {
                com = Model.Communication;
            }
            if (com != null)
            {
                try
                {
                    com.CommandStarted -= ViewInteractionWithPluginStarted;
                    com.CommandFinished -= ViewInteractionWithPluginFinished;
                    com.ErrorReceived -= ViewInteractionWithPluginFinished;
                }
                catch
                {
                }
            }

            #endregion Model

            #region Communication

            try
            {
                ComManager.Inst.ComPortChanged -= ViewCommunicationUpdated;
            }
            catch
            {
            }

            #endregion Communication

            #region View

            INavigationContainer nav = null;
            if (View != null && View.WaterWorkspace != null)
            {
                nav = View.WaterWorkspace.NavigationPanel;
            }

            if (nav != null)
            {
                try
                {
                    nav.NavigationChanging -= ViewNavigationButtonChanging;
                    nav.NavigationChanged -= ViewNavigationButtonChanged;
                }
                catch
                {
                }
            }

            #endregion View

            // The base cleanup runs last, after every handler added by this class has been
            // removed.
            base.UnregisterEventHandler();
        }

        private void ViewNavigationButtonChanged(object sender_, NavigationChangedEventArgs evArgs_)
        {
            // check parameter
            if (evArgs_ == null)
            {
                // Without event arguments the active button is unknown, so the selection flags
                // keep their previous values.
                return;
            }
            // Set NavigationButton-States
            // - IsSelectedConfigDeviceNavigation
            // - IsSelectedCloneDeviceNavigation
            IsSelectedConfigDeviceNavigation = (evArgs_.ActiveButton == View.WaterWorkspace.ParameterSettings.NavigationButton);
            // Both flags are false when the active button belongs to neither settings page, for
            // example the General page.
            IsSelectedCloneDeviceNavigation = (evArgs_.ActiveButton == View.WaterWorkspace.MultiParameterSettings.NavigationButton);

            // Status is recomputed only after both flags are set, so it sees a consistent
            // selection.
            RefreshStatus();
            DebugWrite(MethodInfo.GetCurrentMethod());
        }

        #endregion Public Methods
    }
}
