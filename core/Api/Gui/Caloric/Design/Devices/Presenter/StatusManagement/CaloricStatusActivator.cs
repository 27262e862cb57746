/*
 * Adapts the shared status-activation logic to the caloric device view by supplying program
 * settings, the caloric workspace, its general page and the multi-configuration controls. The view
 * is stored once in the constructor and read back through a narrowed View property. The footer's
 * multi-configuration button is the reference state: the menu item and the tool button copy its
 * Enabled value, so the footer must be updated before either copy is refreshed.
 */
#region ===== Using Directives === 

using System;
using System.Reflection;
using Taldetec.Framework;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.DataManagement.Interfaces;
using Taldetec.Api.Gui.Caloric.Design.Devices.View.Pattern;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
#endregion // ==== Using Directives ====

namespace Taldetec.Api.Gui.Caloric.Design.Devices.Presenter.StatusManagement
{
    /// <summary>
    /// CaloricStatusActivator
    /// </summary>
    public abstract class CaloricStatusActivator : CommonStatusActivator
    {
        #region ===== Property ===========================
        /// <summary>
        /// Get/set the current device view
        /// </summary>
        protected new ICaloricView View
        {
            // The as-cast yields null rather than throwing if the stored base view is not an
            // ICaloricView, and every override below dereferences View without a check.
            get { return base.View as ICaloricView; }
            set { base.View = value; }
        }
        #endregion

        #region ===== Constructors ========================
        /// <summary>
        /// Class constructor.
        /// </summary>
        /// <param name="view_">Current device view.</param>
        protected CaloricStatusActivator(ICaloricView view_)
        {            
            // Rejecting null here lets the View-based overrides assume that a view was supplied at
            // construction.
            if (view_ == null)
            {
                throw new ArgumentNullException("view_");
            }

            View = view_;
        }
        #endregion

        #region Template-Methods

        /// <summary>
        /// GetProgramSettings
        /// </summary>
        protected override ProgramSettings GetProgramSettings()
        {
            // Settings come from the process-wide FrameworkManager singleton rather than from the
            // view.
            return Singleton<FrameworkManager>.Inst.ReadProgramSettings();
        }

        protected override IDeviceWorkspace GetWorkspace()
        {
            return View.CaloricWorkspace;
        }

        /// <summary>
        /// ActivateFirstPage
        /// </summary>
        protected override void ActivateFirstPage()
        {
            // Opening the general page makes it the first page shown; the workspace opens the same
            // page itself at the end of PreCreateControls.
            View.CaloricWorkspace.General.Activate();
        }

        #region MultiConfigButton
        /// <summary>
        /// EnableButtonMultiConfig
        /// </summary>
        protected override void EnableButtonMultiConfig(Boolean enable_)
        {
            View.CaloricFooter.ButtonMultiConfiguring.Enabled = enable_;
        }
        /// <summary>
        /// UpdateMultiConfigMenuItemEnabledState
        /// </summary>
        protected override void UpdateMultiConfigMenuItemEnabledState()
        {
            // Copies the footer button's state rather than recomputing it, so calling this before
            // EnableButtonMultiConfig leaves the menu item showing the previous value.
            View.CaloricMenuStrip.MenuItemMultiConfiguring.Enabled = View.CaloricFooter.ButtonMultiConfiguring.Enabled;
        }
        /// <summary>
        /// UpdateMultiConfigToolButtonEnabledState
        /// </summary>
        protected override void UpdateMultiConfigToolButtonEnabledState()
        {
            View.CaloricToolStrip.ButtonMultiConfiguring.Enabled = View.CaloricFooter.ButtonMultiConfiguring.Enabled;
        }
        #endregion
        #endregion

        #region Debugging
        #region Message-Output
        /// <summary>
        /// DebugWrite
        /// </summary>
        protected override void DebugWrite(MethodBase method_)
        {
        }
        #endregion
        #endregion
    }
}
