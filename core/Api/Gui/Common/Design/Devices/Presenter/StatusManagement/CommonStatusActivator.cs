/*
 * Keeps the enabled and visible state of a device window's controls in step with the device
 * session. Handlers for form activation, program-settings changes, port changes, tab changes,
 * plugin command start and finish, and data updates record flags such as data presence, radio
 * state and channel usability, then call RefreshStatus. RefreshStatus does nothing until
 * InitializeStatus has set IsInitialized. It moves itself to the GUI thread and pushes the flags
 * into the view in a fixed order: general, header, navigation, workspace, footer, menu bar,
 * toolbar. The menu bar and toolbar copy their enabled states from the footer buttons, so the
 * footer must be refreshed before them.
 */
using System;
using System.Reflection;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.View.Components.Footer.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems;
using Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement;
using Taldetec.Api.Logging;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;
using Taldetec.Communication.Events;
using HeaderRadioState = Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems.HeaderRadioState;

namespace Taldetec.Api.Gui.Common.Design.Devices.Presenter.StatusManagement
{
	public abstract partial class CommonStatusActivator : StatusBase
	{
		/// <summary>
		/// Used only to log a debug message when a tab change with changed values is allowed during
		/// device interaction.
		/// </summary>
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger (typeof (CommonStatusActivator));

		#region ctor, dtor

		protected CommonStatusActivator ()
		{
			// The initial description flag is read from the current program settings; later
			// changes arrive through the UpdateProgramSettings subscription made next.
			InitializeProperties ();
			RegisterEventHandler ();
		}

		private void InitializeProperties ()
		{
			var programSettings = GetProgramSettings ();

			ShowPropertyGridDescription = programSettings.OptShowParameterDescription;
		}

		private void RegisterEventHandler ()
		{
			// Lets ShowPropertyGridDescription follow the program option at runtime;
			// UnregisterEventHandler removes this subscription again.
			EventManager.UpdateProgramSettings += ViewPropertyGridShowDescription;

			RegisterViewEventHandler ();
		}

		private void RegisterViewEventHandler ()
		{
			// Only a view that is a Windows Forms Form gets the Activated hook; any other view, or
			// a null one, gets no refresh on activation.
			var theForm = View as System.Windows.Forms.Form;

			if (theForm == null)
			{
				return;
			}

			theForm.Activated += ViewActivated;
		}

		~CommonStatusActivator ()
		{
			// Detaches the handlers when the object is finalized.
			UnregisterEventHandler ();
		}

		public override void UnregisterEventHandler ()
		{
			// Each detach step is wrapped on its own, so an exception in one step still lets the
			// following steps run, including the base class's unregistration.
			UnregisterViewEventHandler ();

			try
			{
				EventManager.UpdateProgramSettings -= ViewPropertyGridShowDescription;
			}
			catch
			{
				// ignored
			}

			try
			{
				base.UnregisterEventHandler ();
			}
			catch
			{
				// ignored
			}
		}

		private void UnregisterViewEventHandler ()
		{
			var theForm = View as System.Windows.Forms.Form;

			if (theForm == null)
			{
				return;
			}

			try
			{
				theForm.Activated -= ViewActivated;
			}
			catch
			{
				// ignored
			}
		}

		#endregion

		// --- Properties ----------------------------------------------------------

		#region protected IModel Model

		protected IModel Model { get; set; }

		#endregion

		#region protected IView View

		private IView _view;

		protected virtual IView View
		{
			get
			{
				return _view;
			}
			set
			{
				// Assigning the same reference again changes nothing and keeps the existing
				// Activated subscription.
				if (ReferenceEquals (_view, value))
				{
					return;
				}

				if (_view != null)
				{
					// Detaching must happen while _view still holds the old form, because
					// UnregisterViewEventHandler reads View to find it.
					UnregisterViewEventHandler ();
				}

				_view = value;

				if (_view != null)
				{
					RegisterViewEventHandler ();
				}
			}
		}

		#endregion

		#region protected IDataManager DataManager

		protected IDataManager DataManager { get; set; }

		#endregion

		#region protected bool IsSelectedConfigDeviceNavigation

		protected bool IsSelectedConfigDeviceNavigation { get; set; }

		#endregion

		#region protected bool IsSelectedCloneDeviceNavigation

		protected bool IsSelectedCloneDeviceNavigation { get; set; }

		#endregion

		#region protected RadioStates RadioStatus

		protected HeaderRadioState.RadioStates RadioStatus { get; set; }

		#endregion

		#region protected bool HasRadioSettings

		protected bool HasRadioSettings { get; set; }

		#endregion

		#region protected bool ShowPropertyGridDescription

		protected bool ShowPropertyGridDescription { get; set; }

		#endregion

		#region protected bool IsInitialized

		/// <summary>
		/// Set only by InitializeStatus; RefreshStatus returns early while it is false.
		/// </summary>
		protected bool IsInitialized { get; private set; }

		#endregion

		// --- Methods -------------------------------------------------------------

		#region protected virtual void EnableButtonMultiConfig (bool enable_)

		protected virtual void EnableButtonMultiConfig (bool enable_)
		{
		}

		#endregion

		#region protected virtual void UpdateMultiConfigMenuItemEnabledState()

		/// <summary>
		/// Empty hook called from RefreshViewMenubar after the read-out and configure items are
		/// set; a subclass with a multi-configuration menu item overrides it.
		/// </summary>
		protected virtual void UpdateMultiConfigMenuItemEnabledState ()
		{
		}

		#endregion

		#region protected virtual void UpdateMultiConfigToolButtonEnabledState()

		/// <summary>
		/// Empty hook called from RefreshViewToolbar after the read-out and configure buttons are
		/// set; a subclass overrides it for its multi-configuration tool button.
		/// </summary>
		protected virtual void UpdateMultiConfigToolButtonEnabledState ()
		{
		}

		#endregion

		// --- Events --------------------------------------------------------------

		#region protected virtual void ViewActivated (object sender_, EventArgs evArgs_)

		protected virtual void ViewActivated (object sender_, EventArgs evArgs_)
		{
			RefreshStatus ();
		}

		#endregion

		#region protected virtual void ViewCommunicationUpdated (object sender_, ComPortChangedEvArgs evArgs_)

		protected virtual void ViewCommunicationUpdated (object sender_, ComPortChangedEvArgs evArgs_)
		{
			// Only changes to the current default port affect this window; other ports and null
			// arguments are ignored.
			if (evArgs_ == null
				|| !evArgs_.IsCurrentDefault)
			{
				return;
			}

			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				// Re-runs the handler on the GUI thread with the same arguments and returns, so
				// the flag and refresh below always run on the GUI thread.
				InvokeHelper.InvokeOnGuiThread (() => ViewCommunicationUpdated (sender_, evArgs_));

				return;
			}

			// The channel counts as usable only if the port is usable and is either unreserved or
			// reserved by this model's session. For example, a usable port reserved by another
			// session gives false, as does any port that is not usable.
			if (evArgs_.IsPortUsable
				&& (evArgs_.ReservedBySession == Guid.Empty
					|| evArgs_.ReservedBySession == Model.GetSessionId ()))
			{
				IsCommunicationChannelUsable = true;
			}
			else if (evArgs_.ReservedBySession != Guid.Empty
					 && Model.GetCurrenConnectionId () == evArgs_.ConnectionId)
			{
				IsCommunicationChannelUsable = false;
			}
			else
			{
				IsCommunicationChannelUsable = false;
			}

			RefreshStatus ();
		}
		#endregion

		#region protected virtual void ViewNavigationButtonChanging (object sender_, CancelCmdEventArgs evArgs_)

		protected virtual void ViewNavigationButtonChanging (object sender_, CancelCmdEventArgs evArgs_)
		{
			// A change already cancelled by an earlier handler is left alone, and so are calls
			// with a null sender or null arguments.
			if (evArgs_ == null || sender_ == null || evArgs_.DoCancel)
			{
				return;
			}

			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				InvokeHelper.InvokeOnGuiThread (() => ViewNavigationButtonChanging (sender_, evArgs_));

				return;
			}

			var navButton = sender_ as ISimpleNavigationButton;

			if (navButton == null)
			{
				return;
			}

			// Only the parameter and multi-parameter settings buttons map to a data set; for any
			// other button the change goes ahead without a check.
			DeviceDataItemsSet deviceDataItemsSet = null;

			if (navButton is Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.NavigationButtonParameterSettings)
			{
				deviceDataItemsSet = Model.ConfigData;
			}
			else if (navButton is Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.NavigationButtonMultiParameterSettings)
			{
				deviceDataItemsSet = Model.DeviceDataForWriteMp;
			}

			if (deviceDataItemsSet != null)
			{
				// While a device interaction runs, the tab change is allowed without asking, even
				// if values were changed.
				if (View != null && View.IsDeviceInteraction)
				{
					if (_log.IsDebugEnabled
						&& deviceDataItemsSet.HasChangedValues)
					{
						_log.Debug ("Tab-Wechsel wird während einer Geräteinteraktion ohne Rückfrage erlaubt...");
					}
				}
				else
				{
					// Asks the user about discarding changed data and returns a dialog result that
					// drives the three cases below.
					var ret = Utils.ChkChangedDataAndAskUserToDiscard (deviceDataItemsSet, ChangeTabMsg);

					// On None or No, erroneous entries in the data set are cleared.
					if ((ret == System.Windows.Forms.DialogResult.None) || (ret == System.Windows.Forms.DialogResult.No))
					{
						deviceDataItemsSet.ClearErroneus ();
					}

					if (ret == System.Windows.Forms.DialogResult.No)
					{
						// No also cancels the tab change; Yes keeps it and reloads the data
						// through DataManager.
						evArgs_.DoCancel = true;
					}
					else if (ret == System.Windows.Forms.DialogResult.Yes)
					{
						DataManager.ReloadData ();
					}
				}
			}

			DebugWrite (MethodBase.GetCurrentMethod ());
		}

		#endregion

		#region protected virtual void ViewInteractionWithPluginStarted (object sender, CommandStartedEventArgs e)

		protected virtual void ViewInteractionWithPluginStarted (object sender_, CommandStartedEventArgs evArgs_)
		{
			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				InvokeHelper.InvokeOnGuiThread (() => ViewInteractionWithPluginStarted (sender_, evArgs_));

				return;
			}

			// Set before the refresh so the close button, footer buttons and workspaces are
			// disabled while the plugin command runs.
			HasInteractionWithPlugin = true;

			HasData = Model.DeviceData != null;

			if (Model.DeviceData != null)
			{
				FamilyCode = Model.DeviceData.AlbatrosId.FamilyKnown;
			}

			RefreshStatus ();

			DebugWrite (MethodBase.GetCurrentMethod ());
		}

		#endregion

		#region protected virtual void ViewInteractionWithPluginFinished (object sender, EventArgs e)

		protected virtual void ViewInteractionWithPluginFinished (object sender_, EventArgs evArgs_)
		{
			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				InvokeHelper.InvokeOnGuiThread (() => ViewInteractionWithPluginFinished (sender_, evArgs_));

				return;
			}

			HasInteractionWithPlugin = false;

			// HasData is updated only when the arguments are not CommandFinishedEventArgs or
			// report a good exit code; after a failed command the previous HasData stays, while
			// FamilyCode is still refreshed.
			var evFinished = evArgs_ as CommandFinishedEventArgs;

			if (evFinished == null
				|| evFinished.IsExitCodeGood)
			{
				HasData = Model.DeviceData != null;
			}

			if (Model.DeviceData != null)
			{
				FamilyCode = Model.DeviceData.AlbatrosId.FamilyKnown;
			}
			RefreshStatus ();

			DebugWrite (MethodBase.GetCurrentMethod ());
		}

		#endregion

		#region protected virtual void ViewDataAfterUpdate (object sender_, DataChangedEventArgs e)

		protected virtual void ViewDataAfterUpdate (object sender_, DataChangedEventArgs evArgs_)
		{
			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				InvokeHelper.InvokeOnGuiThread (() => ViewDataAfterUpdate (sender_, evArgs_));

				return;
			}

			// After these three steps, HasRadioSettings is true exactly when RadioStatus is not
			// None. For example, Off3 gives true and keeps the radio tab visible, while None gives
			// false and hides it.
			HasRadioSettings = DataManager.HasRadioSettings;

			RadioStatus = DataManager.RadioStateValue;

			HasRadioSettings = (RadioStatus != HeaderRadioState.RadioStates.None);

			RefreshStatus ();
		}

		#endregion

		#region protected virtual void ViewPropertyGridShowDescription (object sender_, ProgramSettingsEventArgs evArgs_)

		protected virtual void ViewPropertyGridShowDescription (object sender_, ProgramSettingsEventArgs evArgs_)
		{
			// Null arguments or settings keep the current flag but still trigger a refresh.
			if (evArgs_ != null
				&& evArgs_.Settings != null)
			{
				ShowPropertyGridDescription = evArgs_.Settings.OptShowParameterDescription;
			}

			RefreshStatus ();
		}

		#endregion

		#region Refresh 

		protected virtual void RefreshStatus ()
		{
			// Before InitializeStatus, events only update flags; nothing is pushed to the view.
			if (!IsInitialized)
			{
				return;
			}

			if (!InvokeHelper.ThreadIsGuiThread ())
			{
				InvokeHelper.InvokeOnGuiThread (RefreshStatus);

				return;
			}

			// A NullReferenceException from any step is discarded and the remaining steps of this
			// pass are skipped. The menu bar and toolbar steps read View, its strips and the
			// footer buttons without null checks.
			try
			{
				RefreshViewGeneral ();
				RefreshViewHeader ();
				RefreshViewNavigation ();
				RefreshViewWorkspace ();
				RefreshViewFooter ();
				RefreshViewMenubar ();
				RefreshViewToolbar ();
			}
			catch (NullReferenceException)
			{
			}
		}

		private void RefreshViewGeneral ()
		{
			if (View == null)
			{
				return;
			}

			var form = View as System.Windows.Forms.Form;

			if (form == null)
			{
				return;
			}

			// A form being or already disposed is not touched.
			if (form.Disposing || form.IsDisposed)
			{
				return;
			}

			var hasInteract = HasInteractionWithPlugin;

			View.IsDeviceInteraction = hasInteract;

			// The close button stays disabled for as long as a plugin interaction runs.
			View.EnableCloseButton (!hasInteract);
		}

		private void RefreshViewHeader ()
		{
			if (View == null
				|| View.Header == null
				|| View.Header.RadioState == null)
			{
				return;
			}

			View.Header.RadioState.Value = RadioStatus;
		}

		private void RefreshViewNavigation ()
		{
			var workSpace = GetWorkspace ();

			if (workSpace == null)
			{
				return;
			}

			// The settings tabs can be entered only when device data exists; the radio tab is
			// shown only with radio settings.
			workSpace.ParameterSettings.NavigationButton.Enabled = HasData;

			if (workSpace.MultiParameterSettings != null)
			{
				workSpace.MultiParameterSettings.NavigationButton.Enabled = HasData;
			}

			workSpace.RadioSettings.NavigationButton.Visible = HasRadioSettings;

			// If the radio page is active when it becomes hidden, the first page is activated
			// instead.
			if (!HasRadioSettings
				&& workSpace.RadioSettings.IsActivated)
			{
				ActivateFirstPage ();
			}
		}

		private void RefreshViewWorkspace ()
		{
			var workSpace = GetWorkspace ();

			if (workSpace == null)
			{
				return;
			}

			if (workSpace.ParameterSettings != null)
			{
				// For example, HasData true, the config navigation selected and no plugin
				// interaction enable the parameter grid; any one condition failing disables it.
				workSpace.ParameterSettings.Enabled = HasData && IsSelectedConfigDeviceNavigation && !HasInteractionWithPlugin;

				if (workSpace.ParameterSettings.PropertyGrid != null)
				{
					workSpace.ParameterSettings.PropertyGrid.ShowDescription = ShowPropertyGridDescription;
					workSpace.ParameterSettings.PropertyGrid.RetrieveFields ();
				}
			}

			if (workSpace.MultiParameterSettings != null)
			{
				workSpace.MultiParameterSettings.Enabled = HasData && IsSelectedCloneDeviceNavigation && !HasInteractionWithPlugin;

				if (workSpace.MultiParameterSettings.PropertyGrid != null)
				{
					workSpace.MultiParameterSettings.PropertyGrid.ShowDescription = ShowPropertyGridDescription;
					workSpace.MultiParameterSettings.PropertyGrid.RetrieveFields ();
				}
			}
		}

		private void RefreshViewFooter ()
		{
			if (View == null
				|| View.Footer == null)
			{
				return;
			}

			IDeviceFooter footer = View.Footer;

			// Read-out needs no running plugin interaction, a channel not in use and a usable
			// channel; all three must hold.
			var isAllowed = !HasInteractionWithPlugin 
				&& !IsCommunicationChannelInUse 
				&& IsCommunicationChannelUsable;

			if (footer.ButtonReadOut != null)
			{
				footer.ButtonReadOut.Enabled = isAllowed;
			}
			if (footer.ButtonConfiguring != null)
			{
				// Configuring additionally needs data and the config navigation selected. For
				// example, with isAllowed true but HasData false, read-out is enabled and
				// configuring is not.
				footer.ButtonConfiguring.Enabled = (HasData && IsSelectedConfigDeviceNavigation && isAllowed);
			}

			// The multi-configuration state is computed the same way with the clone navigation,
			// then handed to the EnableButtonMultiConfig hook.
			var enableMultiConfiguring = (HasData && IsSelectedCloneDeviceNavigation && isAllowed);

			EnableButtonMultiConfig (enableMultiConfiguring);

			if (footer.CloseView != null)
			{
				footer.CloseView.Enabled = !HasInteractionWithPlugin;
			}
		}

		private void RefreshViewMenubar ()
		{
			var menuStrip = View.MenuStrip;
			var footer = View.Footer;
			// Mirrors the footer states, so it depends on RefreshViewFooter having run earlier in
			// the same pass.
			menuStrip.MenuItemReadOut.Enabled = footer.ButtonReadOut.Enabled;
			menuStrip.MenuItemConfiguring.Enabled = footer.ButtonConfiguring.Enabled;

			UpdateMultiConfigMenuItemEnabledState ();

			menuStrip.MenuItemConfigureDefaultParameters.Enabled = footer.ButtonReadOut.Enabled && HasData;

			// The reset-error-status item is disabled for the InstallerDoor family even when
			// read-out is allowed and data exists.
			var isInstaller = FamilyCode == Devices.FamilyCode.InstallerDoor;

			if (menuStrip.MenuItemResetErrorStatus != null)
			{
				menuStrip.MenuItemResetErrorStatus.Enabled = footer.ButtonReadOut.Enabled && HasData && !isInstaller;
			}

			// Sending installation telegrams needs read-out allowed and radio settings present.
			menuStrip.MenuItemSendInstallationTelegrams.Enabled = footer.ButtonReadOut.Enabled && HasRadioSettings;
		}

		private void RefreshViewToolbar ()
		{
			var toolStrip = View.ToolStrip;
			var footer = View.Footer;
			// Mirrors the footer in the same way as the menu bar, so the footer must already be
			// refreshed.
			toolStrip.ButtonReadOut.Enabled = footer.ButtonReadOut.Enabled;
			toolStrip.ButtonConfiguring.Enabled = footer.ButtonConfiguring.Enabled;

			UpdateMultiConfigToolButtonEnabledState ();

			toolStrip.ButtonConfigureDefaultParameters.Enabled = footer.ButtonReadOut.Enabled && HasData;

			var isInstaller = FamilyCode == Devices.FamilyCode.InstallerDoor;

			if (toolStrip.ButtonResetErrorStatus != null)
			{
				toolStrip.ButtonResetErrorStatus.Enabled = footer.ButtonReadOut.Enabled && HasData && !isInstaller;
			}

			toolStrip.ButtonSendInstallationTelegrams.Enabled = footer.ButtonReadOut.Enabled && HasRadioSettings;
		}
		#endregion

		#region public override void InitializeStatus ()

		public override void InitializeStatus ()
		{
			// HasData is false when either Model or its DeviceData is null; FamilyCode is then
			// left unchanged.
			HasData = Model != null 
				&& Model.DeviceData != null;

			if (HasData
				&& Model != null
				&& Model.DeviceData != null
				&& Model.DeviceData.AlbatrosId != null)
			{
				FamilyCode = Model.DeviceData.AlbatrosId.FamilyKnown;
			}

			// Starts by assuming radio settings in the Off3 state; the next data update replaces
			// both values with those from DataManager.
			HasRadioSettings = true;

			RadioStatus = HeaderRadioState.RadioStates.Off3;

			// Must be set before the refresh call, or RefreshStatus would return without updating
			// the view.
			IsInitialized = true;

			RefreshStatus ();
		}

		#endregion
	}
}
