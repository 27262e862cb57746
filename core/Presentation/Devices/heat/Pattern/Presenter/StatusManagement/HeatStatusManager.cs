/*
 * Keeps the heat view's status flags in step with navigation, the COM port, command execution and
 * data changes. The constructor stores the model and data manager, takes the initial data flag,
 * and subscribes to navigator, port manager, model communication and data manager events on the
 * GUI thread. Each handler updates one inherited flag (data present, channel usable, interaction
 * running, parameterization selected, description shown) and then calls RefreshStatus.
 * UnregisterEventHandler detaches the same handlers, skipping a missing view, model or data
 * manager and swallowing exceptions from each removal.
 */
using System;
using System.Windows.Forms;
using Taldetec.Communication;
using Taldetec.Communication.Events;
using Taldetec.Presentation.Devices.Container.Interfaces;
 
using Taldetec.Presentation.Devices.heat.Pattern.Model.Interfaces;
using Taldetec.Presentation.Devices.heat.Pattern.View.Interfaces;
using Taldetec.Presentation.Common.Pattern.DataManager;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Logging;
using System.Reflection;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data;
using Taldetec.Api.Data.DataItems;
using Taldetec.Api.Common;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Tools;
using Taldetec.Presentation.Commands.Interfaces;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Container;
using Taldetec.Presentation.Devices.heat.Pattern.Model;
 
namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter.StatusManagement
{
    public sealed class HeatStatusManager : StatusActivator
	{
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(HeatStatusManager));
		
		/// <summary>
        /// Gets the specific model type of the mvp triad.
        /// </summary>
        private IHeatModel Model { get; set; }
        private IHeatDataManager DataManager { get; set; }

        public HeatStatusManager(IHeatView view_, IHeatModel model_, IHeatDataManager dataManager_)
            : base(view_)
        {
            if (model_ == null)
            {
                throw new ArgumentNullException("model_");
            }
            this.Model = model_;
            this.DataManager = dataManager_;
            // The initial data flag is set here because later changes arrive only through the
            // handlers registered next.
            this.HasData = (null != DataManager.DeviceDataCollection);
			InitializeProperties();
			RegisterEventHandler();
		}

		private void InitializeProperties()
		{
		}

        private void RegisterEventHandler()
        {
			// Off the GUI thread, the method hands itself to InvokeHelper and does nothing more on
			// the calling thread, so every subscription is made from the GUI thread.
			if (!InvokeHelper.ThreadIsGuiThread())
			{
				InvokeHelper.InvokeOnGuiThread(RegisterEventHandler);
			}
			else
			{
					this.View.Workspace.Navigator.NavigationChanging += ViewNavigationButtonChanging;
					this.View.Workspace.Navigator.NavigationChanged += ViewNavigationButtonChanged;
					ComManager.Inst.ComPortChanged += OnComPortChanged;

				this.Model.Communication.CommandStarted += ViewInteractionWithPluginStarted;
				this.Model.Communication.CommandFinished += ViewInteractionWithPluginFinished;
				// ErrorReceived shares the finished handler, so an error also ends the interaction
				// state and re-checks whether data is present.
				this.Model.Communication.ErrorReceived += ViewInteractionWithPluginFinished;
                this.DataManager.DataChanged += ViewDataAfterUpdate;
            }
        }

		/// <summary>
		/// Each removal sits in its own try block so that one failure does not stop the rest. The
		/// base cleanup runs last.
		/// </summary>
		public override void UnregisterEventHandler()
		{
            IDeviceNavigator navigator = null;
            if (this.View != null && this.View.Workspace != null)
            {
                navigator = View.Workspace.Navigator;
            }
			if (null != navigator)
			{
				try
				{
					navigator.NavigationChanging -= ViewNavigationButtonChanging;
					navigator.NavigationChanged -= ViewNavigationButtonChanged;
				}
				catch { }
			}

			try
            {
                ComManager.Inst.ComPortChanged -= OnComPortChanged;
            }
            catch { }

            IDeviceInteractionEvents interactionEvents = null;
			if (null != this.Model)
			{
				interactionEvents = this.Model.Communication;
			}
			if (null != interactionEvents)
			{
				try
				{
					interactionEvents.CommandStarted -= ViewInteractionWithPluginStarted;
					interactionEvents.CommandFinished -= ViewInteractionWithPluginFinished;
					interactionEvents.ErrorReceived -= ViewInteractionWithPluginFinished;
                }
				catch { }
			}

			if (null != DataManager)
            {
                try
                {
                    DataManager.DataChanged -= ViewDataAfterUpdate;
                }
                catch { }
            }

            base.UnregisterEventHandler();
		}

        private void OnComPortChanged(object sender_, ComPortChangedEvArgs evArgs_)
        {
            // Only events for the current default port are handled, and a null argument is
            // ignored.
            if ((null == evArgs_) || (!evArgs_.IsCurrentDefault))
                return;

            // The channel is usable when the port is usable and is either unreserved (Guid.Empty)
            // or reserved by this model's session. For example, a usable port reserved by another
            // session falls to the else branch and is marked unusable.
            if ((evArgs_.IsPortUsable) && ((Guid.Empty == evArgs_.ReservedBySession) || ((Model.GetSessionId() == evArgs_.ReservedBySession))))
            {
                IsCommunicationChannelUsable = true;
            }
            else
            {
                // Both remaining branches mark the channel unusable. The first covers a
                // reservation on this model's current connection, and the second covers any other
                // reserver.
                if ((Guid.Empty != evArgs_.ReservedBySession) && (Model.GetCurrenConnectionId() == evArgs_.ConnectionId))
                {
                    IsCommunicationChannelUsable = false;
                }
                else
                {
                    IsCommunicationChannelUsable = false; // Unknown reservor
                }
            }
            RefreshStatus();
        }

        private void ViewNavigationButtonChanging(object sender_, CancelCmdEventArgs evArgs_)
        {
			// Requests that are already cancelled, and calls without a sender or arguments, are
			// left alone. The sender must also be an INavigationButton, or nothing further
			// happens.
			if ((null == evArgs_) || (null == sender_) || (evArgs_.DoCancel))
				return;
         
			if (!InvokeHelper.ThreadIsGuiThread())
			{
				InvokeHelper.InvokeOnGuiThread(() => ViewNavigationButtonChanging(sender_, evArgs_));				
			}
			else
			{
				INavigationButton newNavigationButton = sender_ as INavigationButton;
				if (null == newNavigationButton)
					return;

				DeviceDataItemsSet dataItemsSet = DataManager.ConfigDataCollection;
				if (null != dataItemsSet)
				{
					// During a device interaction the tab change is allowed without asking, and
					// pending changes are only logged at debug level.
					if ((null != View) && (View.IsDeviceInteraction))
					{
						if ((_log.IsDebugEnabled) && (dataItemsSet.HasChangedValues))
						{
							_log.Debug("Tab-Wechsel wird während einer Geräteinteraktion ohne Rückfrage erlaubt...");
						}
					}
					else
					{
						// The user is asked whether to discard the changed configuration values.
						// None or No clears the erroneous entries, and No also cancels the tab
						// change. Yes reloads the data through the data manager and lets the
						// change go ahead.
						DialogResult discard = Utils.ChkChangedDataAndAskUserToDiscard(dataItemsSet, ChangeTabMsg);                        
						if (DialogResult.None == discard || DialogResult.No == discard)
						{
							dataItemsSet.ClearErroneus();
						}
						if (DialogResult.No == discard)
						{
							evArgs_.DoCancel = true;
						}
						else if (DialogResult.Yes == discard)
						{
							DataManager.ReloadData();
						}
					}
				}
				DebugWrite(MethodBase.GetCurrentMethod());
			}
        }

        private void ViewNavigationButtonChanged(object sender_, EventArgs evArgs_)
        {
			if (!InvokeHelper.ThreadIsGuiThread())
			{
				InvokeHelper.InvokeOnGuiThread(() => ViewNavigationButtonChanged(sender_, evArgs_));				
			}
			else
			{
				// The parameterization state is read from the navigator after the switch, so the
				// status follows the newly selected tab.
				IsSelectedConfigDeviceNavigation = View.Workspace.Navigator.IsParameterizationActivated;
				RefreshStatus();
				DebugWrite(MethodBase.GetCurrentMethod());
			}
        }

        private void ViewInteractionWithPluginStarted(object sender_, CommandStartedEventArgs evArgs_)
        {
            HasInteractionWithPlugin = true;
			RefreshStatus();
			DebugWrite(MethodBase.GetCurrentMethod());
        }

        private void ViewInteractionWithPluginFinished(object sender_, EventArgs evArgs_)
        {
            HasInteractionWithPlugin = false;
            HasData = (null != DataManager.DeviceDataCollection);
			RefreshStatus();
			DebugWrite(MethodBase.GetCurrentMethod());
        }

        private void ViewDataAfterUpdate(object sender_, EventArgs evArgs_)
        {
            HasData = (null != DataManager.DeviceDataCollection);
            RefreshStatus();
        }

        protected override void ViewPropertyGridShowDescription(object sender_, ProgramSettingsEventArgs evArgs_)
        {
            // The flag comes straight from the settings carried by the event, so evArgs_ and its
            // Settings must not be null.
            ShowPropertyGridDescription = evArgs_.Settings.OptShowParameterDescription;
			RefreshStatus();
        }

		/// <summary>
		/// Sets the starting flags, marks the manager as initialized and refreshes.
		/// HasRadioSettings is set to false here.
		/// </summary>
		public override void InitializeStatus()
		{
			HasData = (null != DataManager.DeviceDataCollection);
			HasRadioSettings = false;
			IsInitialized = true;
			RefreshStatus();
		}

    }
}
