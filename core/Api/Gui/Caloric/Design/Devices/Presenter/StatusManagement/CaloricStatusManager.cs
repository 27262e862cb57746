/*
 * Keeps the caloric device status current by listening to four sources: workspace navigation, the
 * global COM port manager, the model's plugin communication and the data manager. It routes their
 * events to handlers shared with its base activator. Construction requires a view and a model,
 * records whether configuration data is already loaded and subscribes at once on the GUI thread.
 * UnregisterEventHandler detaches the same subscriptions, and it must be called to drop the
 * references the sources hold to this instance, above all the process-wide ComManager.
 */
#region Using Directives

using System;
using System.Reflection;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer;
using Taldetec.Api.Tools;
using Taldetec.Communication;
using Taldetec.Communication.Events;

#endregion // Using Directives

namespace Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.StatusManagement
{
    /// <summary>
    /// CaloricStatusManager
    /// </summary>
    public sealed class CaloricStatusManager : CaloricStatusActivator
    {
        #region Constructor

        /// <summary>
        /// CaloricStatusManager
        /// </summary>
        public CaloricStatusManager(ICaloricView view_, IModel model_, IDataManager dataManager_)
            : base(view_)
        {
            // The data manager is not checked here; a null one is tolerated because both
            // registration and unregistration skip it.
            if (model_ == null)
            {
                throw new ArgumentNullException("model_");
            }
            
            Model = model_;
            DataManager = dataManager_;
            // Set from the model as it is now: a model whose ConfigData is still null starts the
            // manager with HasData false.
            HasData = Model.ConfigData != null;
            
            RegisterEventHandler();
        }
        #endregion

        #region Register/Unregister controller event handler
        /// <summary>
        /// Register event handler of the view.
        /// </summary>
        private void RegisterEventHandler()
        {
            // Subscriptions are made only on the GUI thread: a call from another thread reposts
            // this same method there and returns without subscribing itself.
            if (!InvokeHelper.ThreadIsGuiThread())
            {
                InvokeHelper.InvokeOnGuiThread(new Action(RegisterEventHandler));
                return;
            }

            // Each link of the chain is checked because the view or its workspace may not expose a
            // navigation panel, and in that case navigation changes are not tracked.
            if (View != null && View.CaloricWorkspace != null && View.CaloricWorkspace.NavigationPanel != null)
            {
                View.CaloricWorkspace.NavigationPanel.NavigationChanging += ViewNavigationButtonChanging;
                View.CaloricWorkspace.NavigationPanel.NavigationChanged += ViewNavigationButtonChanged;
            }

            // Register event to communication status
            ComManager.Inst.ComPortChanged += ViewCommunicationUpdated;

            // Register events to each plugin
            if (Model != null && Model.Communication != null)
            {
                Model.Communication.CommandStarted += ViewInteractionWithPluginStarted;
                Model.Communication.CommandFinished += ViewInteractionWithPluginFinished;
                // An error reply goes to the same handler as a normal finish, so a failed command
                // is handled exactly like a completed one.
                Model.Communication.ErrorReceived += ViewInteractionWithPluginFinished;
            }

            if (DataManager != null)
            {
                DataManager.DataChanged += ViewDataAfterUpdate;
            }
        }
        /// <summary>
        /// Unregister event handler of the view.
        /// </summary>
        public override void UnregisterEventHandler()
        {
            // Each detach is wrapped in its own try/catch that discards any exception, so one
            // failing source does not stop the others from being detached.
            if (DataManager != null)
            {
                try
                {
                    DataManager.DataChanged -= ViewDataAfterUpdate;
                }
                catch
                { }
            }

            // The source is read into a local once, so the null check and all three removals act
            // on the same object.
            IPropertyCommunicationEventsSummary communication = null;
            if (Model != null)
            {
                communication = Model.Communication;
            }
            if (communication != null)
            {
                try
                {
                    communication.CommandStarted -= ViewInteractionWithPluginStarted;
                    communication.CommandFinished -= ViewInteractionWithPluginFinished;
                    communication.ErrorReceived -= ViewInteractionWithPluginFinished;
                }
                catch
                { }
            }

            // Unregister events
            try
            {
                ComManager.Inst.ComPortChanged -= ViewCommunicationUpdated;
            }
            catch
            { }

            INavigationContainer navigation = null;
            if (View != null && View.CaloricWorkspace != null)
            {
                navigation = View.CaloricWorkspace.NavigationPanel;
            }
            if (navigation != null)
            {
                try
                {
                    navigation.NavigationChanging -= ViewNavigationButtonChanging;
                    navigation.NavigationChanged -= ViewNavigationButtonChanged;
                }
                catch
                { }
            }

            // The base class detaches its own handlers last, after the caloric-specific ones.
            base.UnregisterEventHandler();
        }
        #endregion
        #region Event handler for controller events

        #region NavigationChanged
        /// <summary>
        /// After clicking one of the navigation buttons in the workspace.
        /// </summary>
        private void ViewNavigationButtonChanged(object sender_, NavigationChangedEventArgs evArgs_)
        {
            // A missing argument object is ignored and leaves both selection flags unchanged.
            if (evArgs_ == null)
            {
                return;
            }

            // The two flags record whether the single-device or the multi-device parameter page is
            // now active; selecting any other page, such as the general page, sets both to false
            // before RefreshStatus recomputes the status.
            IsSelectedConfigDeviceNavigation = (evArgs_.ActiveButton == View.CaloricWorkspace.ParameterSettings.NavigationButton);
            IsSelectedCloneDeviceNavigation = (evArgs_.ActiveButton == View.CaloricWorkspace.MultiParameterSettings.NavigationButton);

            RefreshStatus();
            DebugWrite(MethodBase.GetCurrentMethod());        
        }
        #endregion
        #endregion
    }
}
