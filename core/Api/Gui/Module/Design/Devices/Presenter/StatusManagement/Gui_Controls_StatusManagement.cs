/*
 * Adapts common device-status handling to the module view. The abstract activator gives the base
 * class the module's workspace, first page, program settings and multi-configuration controls. The
 * sealed manager connects navigation, COM-port, communication and data-change events to handlers
 * when it is constructed, marshalling to the GUI thread if needed. UnregisterEventHandler detaches
 * each of these in its own guarded block before the base class does its own cleanup.
 */
using System;
using System.Reflection;
using System.Windows.Forms;

using Taldetec.Api.Common.Events;
using static Taldetec.Api.Data.DataItems.AlbatrosId;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.EditorPageBase.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.Model.Data.Device_Interaction_EventArgs;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Settings.BusinessObjects;

using Taldetec.Api.Gui.Module.Design.Devices.View.Pattern;
using Taldetec.Communication;
using Taldetec.Communication.Events;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Module.Design.Devices.Presenter.StatusManagement
{
	public abstract class ModuleStatusActivator : CommonStatusActivator
	{
		#region Properties (1)
		/// <summary>
		/// Uses the base View storage; reading gives null if the base holds a view that is not an
		/// IModuleView.
		/// </summary>
		protected IModuleView View
		{
			get { return base.View as IModuleView; }
			set { base.View = value; }
		}
		#endregion Properties ()

		#region Constructors (1)
		protected ModuleStatusActivator(IModuleView view_)
		{
			if (view_ == null) { throw new ArgumentNullException("view_"); }
			this.View = view_;
		}
		#endregion Constructors

		protected override Taldetec.Api.Settings.BusinessObjects.ProgramSettings GetProgramSettings()
		{
			return Singleton<Taldetec.Framework.FrameworkManager>.Inst.ReadProgramSettings();
		}

		protected override Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces.IDeviceWorkspace GetWorkspace()
		{
			return View.ModuleWorkspace;
		}

		protected override void ActivateFirstPage()
		{
			((IEditorPageBase)View.ModuleWorkspace.General).Activate();
		}

		/// <summary>
		/// The footer button holds the authoritative enabled state that the two mirroring methods
		/// below copy to the menu and tool strips.
		/// </summary>
		protected override void EnableButtonMultiConfig(bool enable_)
		{
			((IPropertyEnabled)View.ModuleFooter.ButtonMultiConfiguring).Enabled = enable_;
		}

		/// <summary>
		/// Copies the footer button's current state, so the footer button is set before this is
		/// called.
		/// </summary>
		protected override void UpdateMultiConfigMenuItemEnabledState()
		{
			((IPropertyEnabled)View.ModuleMenuStrip.MenuItemMultiConfiguring).Enabled = ((IPropertyEnabled)View.ModuleFooter.ButtonMultiConfiguring).Enabled;
		}

		protected override void UpdateMultiConfigToolButtonEnabledState()
		{
			((IPropertyEnabled)View.ModuleToolStrip.ButtonMultiConfiguring).Enabled = ((IPropertyEnabled)View.ModuleFooter.ButtonMultiConfiguring).Enabled;
		}

		/// <summary>
		/// Left empty, so the DebugWrite call in the navigation handler produces no output for
		/// modules.
		/// </summary>
		protected override void DebugWrite(System.Reflection.MethodBase method_)
		{
		}

	}


	public sealed class ModuleStatusManager : ModuleStatusActivator
	{
		#region Constructors (1)
		public ModuleStatusManager(IModuleView view_, IModel model_, IDataManager dataManager_)
			: base(view_)
		{
			if (model_ == null) { throw new ArgumentNullException("model_"); }

			this.Model = model_;
			this.DataManager = dataManager_;

			// HasData reflects only whether ConfigData was set at construction; FamilyCode keeps
			// its default when DeviceData is null.
			this.HasData = Model.ConfigData != null;

			if (Model.DeviceData != null)
			{
				this.FamilyCode = Model.DeviceData.AlbatrosId.FamilyKnown;
			}

			this.RegisterEventHandler();
		}
		#endregion Constructors

		#region Methodes (3)

		private void RegisterEventHandler()
		{
			// Re-enters itself on the GUI thread and returns, so subscriptions are made only from
			// the GUI thread.
			if (!Api.Tools.InvokeHelper.ThreadIsGuiThread()) { Api.Tools.InvokeHelper.InvokeOnGuiThread(RegisterEventHandler); return; }

			// Navigation, communication and data-change subscriptions are skipped if their source
			// is null, but ComManager is subscribed unconditionally.
			if ((View != null) && (View.ModuleWorkspace != null) && (View.ModuleWorkspace.NavigationPanel != null))
			{
				View.ModuleWorkspace.NavigationPanel.NavigationChanging += new System.EventHandler<Taldetec.Api.Common.Events.CancelCmdEventArgs>(ViewNavigationButtonChanging);
				View.ModuleWorkspace.NavigationPanel.NavigationChanged += ViewNavigationButtonChanged;
			}

			ComManager.Inst.ComPortChanged += new EventHandler<ComPortChangedEvArgs>(ViewCommunicationUpdated);

			if ((Model != null) && (Model.Communication != null))
			{
				Model.Communication.CommandStarted += new EventHandler<CommandStartedEventArgs>(ViewInteractionWithPluginStarted);
				Model.Communication.CommandFinished += new EventHandler<CommandFinishedEventArgs>(ViewInteractionWithPluginFinished);
				// Errors go to the same handler as a finished command, so both end an interaction
				// the same way.
				Model.Communication.ErrorReceived += new EventHandler<ErrorReceivedEventArgs>(ViewInteractionWithPluginFinished);
			}

			if (DataManager != null)
			{
				DataManager.DataChanged += new EventHandler<Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement.DataChangedEventArgs>(ViewDataAfterUpdate);
			}		
		}

		public override void UnregisterEventHandler()
		{
			if (DataManager != null)
			{
				// Removing with a new delegate instance works because delegates compare equal by
				// target and method; each removal is wrapped so one failure does not stop the
				// rest.
				try { DataManager.DataChanged -= new EventHandler<Taldetec.Api.Gui.Design.Devices.Presenter.DataManagement.DataChangedEventArgs>(ViewDataAfterUpdate); }
				catch { }
			}
			
			IPropertyCommunicationEventsSummary communicationEvents = null;
			if (Model != null) { communicationEvents = Model.Communication; }
			
			if (communicationEvents != null)
			{
				try
				{
					communicationEvents.CommandStarted -= new EventHandler<CommandStartedEventArgs>(ViewInteractionWithPluginStarted);
					communicationEvents.CommandFinished -= new EventHandler<CommandFinishedEventArgs>(ViewInteractionWithPluginFinished);
					communicationEvents.ErrorReceived -= new EventHandler<ErrorReceivedEventArgs>(ViewInteractionWithPluginFinished);
				}
				catch { }
			}
			
			try { ComManager.Inst.ComPortChanged -= new EventHandler<ComPortChangedEvArgs>(ViewCommunicationUpdated); }
			catch { }

			INavigationContainer containerReference = null;
			if ((View != null) && (View.ModuleWorkspace != null)) { containerReference = View.ModuleWorkspace.NavigationPanel; }
			if (containerReference != null)
			{
				try
				{
					containerReference.NavigationChanging -= new System.EventHandler<Taldetec.Api.Common.Events.CancelCmdEventArgs>(ViewNavigationButtonChanging);
					containerReference.NavigationChanged -= ViewNavigationButtonChanged;
				}
				catch { }
			}

			base.UnregisterEventHandler();
		}

		private void ViewNavigationButtonChanged(object sender_, NavigationChangedEventArgs evArgs_)
		{
			if (evArgs_ == null) { return; }

			// Compares the newly active button with the two grids' navigation buttons; both flags
			// are false when any other page is active, and the status is then recomputed.
			IsSelectedConfigDeviceNavigation = evArgs_.ActiveButton == View.ModuleWorkspace.ParameterSettings.NavigationButton;
			IsSelectedCloneDeviceNavigation = evArgs_.ActiveButton == View.ModuleWorkspace.MultiParameterSettings.NavigationButton;

			RefreshStatus();
			DebugWrite(System.Reflection.MethodBase.GetCurrentMethod());
		}

		#endregion Methodes (3)
	}
}
