/*
 * Fills the device view with a panel that, in the shown code, holds only the navigation container.
 * The panel passes the PreCreateControls and PostCreateControls phases on to that container, so it
 * is initialized together with the workspace.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace.Interfaces;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Common.Design.Devices.View.Components.Workspace
{
    /// <summary>
    /// Workspace of a device view with the navigation panel on the left; a device family's
    /// workspace adds the editor pages and the status display.
    /// </summary>
    public class SimpleWorkspace : PanelBase, ISimpleWorkspace
    {
        #region fields

        /// <summary>
        /// Created in the constructor and held for the lifetime of the workspace; it is exposed
        /// only through the INavigationContainer interface.
        /// </summary>
        private readonly NavigationContainer _navigationPanel;

        #endregion

        #region properties

        public INavigationContainer NavigationPanel { get { return _navigationPanel; } }

        #endregion

        #region methods

        public SimpleWorkspace(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            // The workspace takes its size from Fill docking instead of sizing itself.
            AutoResize = false;
            Dock = DockStyle.Fill;

            // The navigation panel uses the same design as the workspace.
            _navigationPanel = new NavigationContainer(oemDesign_);
            Controls.Add(_navigationPanel);
        }

        /// <summary>
        /// The base runs first, then the child, so the navigation panel is prepared after its
        /// parent.
        /// </summary>
        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);
            _navigationPanel.PreCreateControls(sender_, evArgs_);
        }

        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);
            _navigationPanel.PostCreateControls(sender_, evArgs_);
        }

        #endregion
    }
}
