using System;
using Taldetec.Api.Common;
using Taldetec.Api.Gui.Common.Design.Devices.Presenter.StatusManagement;
using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.View.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Properties;
using Taldetec.Api.Gui.Design.Common.View;
using Taldetec.Api.Gui.Water.Design.Devices.View.Pattern;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Framework;

namespace Taldetec.Api.Gui.Water.Design.Devices.Presenter.StatusManagement
{
    /// <summary>
    /// Base class for water status handling; routes the common status logic to the water view's
    /// workspace, footer, menu strip and tool strip.
    /// </summary>
    public abstract class WaterStatusActivator : CommonStatusActivator
    {
        #region Properties

        protected IWaterView View
        {
            // Returns null when the base view is not an IWaterView, so callers that dereference
            // View assume the constructor's view is still in place.
            get { return base.View as IWaterView; }
            set { base.View = value; }
        }

        #endregion
        #region Constructor

        /// <summary>
        /// A null view is rejected here, so every override below can reach View members without its
        /// own null check.
        /// </summary>
        protected WaterStatusActivator(IWaterView view_)
        {
            if (view_ == null)
            {
                throw new ArgumentNullException("view_");
            }
            View = view_;
        }

        #endregion Constructor

        #region Public Methods


        /// <summary>
        /// Get the Program Settings for the Framework.
        /// The Settings of the framework contain data from the current MUM Settings.
        /// </summary>
        protected override ProgramSettings GetProgramSettings()
        {
            // Settings are read fresh on each call rather than cached in this class.
            return Singleton<FrameworkManager>.Inst.ReadProgramSettings();
        }

        /// <summary>
        /// Returns the workspace of the water view.
        /// </summary>
        protected override IDeviceWorkspace GetWorkspace()
        {
            return this.View.WaterWorkspace;
        }

        /// <summary>
        /// Activate the  first page of the data manager view
        /// </summary>
        protected override void ActivateFirstPage()
        {
            // The General page of the water workspace is treated as the first page.
            this.View.WaterWorkspace.General.Activate();
        }

        /// <summary>
        /// Enables the Multiconfig button in the Water footer membership
        /// </summary>
        protected override void EnableButtonMultiConfig(bool enable_)
        {
            // The footer button is the single source for the multi-config enabled state; the menu
            // and toolbar copy from it.
            this.View.WaterFooter.ButtonMultiConfiguring.Enabled = enable_;
        }

        /// <summary>
        /// Enables the Multiconfig Menu Button in the Water Menu Strip membership
        /// </summary>
        protected override void UpdateMultiConfigMenuItemEnabledState()
        {
            // Mirrors the footer button, so this must run after EnableButtonMultiConfig or the
            // menu shows the previous state.
            this.View.WaterMenuStrip.MenuItemMultiConfiguring.Enabled = (
                this.View.WaterFooter.ButtonMultiConfiguring as IPropertyEnabled).Enabled;
        }

        /// <summary>
        /// Enables the Multiconfig Button in the Water Toolbar membership
        /// </summary>
        protected override void UpdateMultiConfigToolButtonEnabledState()
        {
            // Same rule as the menu item: call after the footer button is updated, otherwise the
            // toolbar lags one step behind.
            this.View.WaterToolStrip.ButtonMultiConfiguring.Enabled = (
                this.View.WaterFooter.ButtonMultiConfiguring as IPropertyEnabled).Enabled;
        }

        /// <summary>
        /// Left empty, so the DebugWrite calls in derived classes produce no output.
        /// </summary>
        protected override void DebugWrite(System.Reflection.MethodBase method_)
        {
        }

        #endregion Public Methods
    }
}
