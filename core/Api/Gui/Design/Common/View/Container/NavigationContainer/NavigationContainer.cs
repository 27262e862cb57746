/*
 * Holds the left navigation column of a device workspace and switches between editor pages.
 * AddControls stacks each button and routes its Click to one handler. A click first raises
 * NavigationChanging with a cancellable argument. If not cancelled, it restyles the previous
 * button and hides its editor, applies the active design to the clicked button, shows that
 * button's editor, and finally raises NavigationChanged. _activeButton is the only state kept
 * between clicks.
 */
using System;
using System.Windows.Forms;

using Taldetec.Api.Common.Events;
using Taldetec.Api.Gui.Design.Base.View.Container.PanelBase;
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems;
using Taldetec.Api.Gui.Design.Common.View.Controls.NavigationButtonItems.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.PictureBoxItems;
using Taldetec.Api.Oem;

namespace Taldetec.Api.Gui.Design.Common.View.Container.NavigationContainer
{
    /// <summary>
    /// Navigation panel on the left of a device workspace: one button per editor page, top down in
    /// the order added, and the device image below. A click shows the button's page unless a
    /// NavigationChanging handler cancels.
    /// </summary>
    public class NavigationContainer : PanelBase, INavigationContainer
    {
        #region fields

        private const int PanelWidth = 170;

        private readonly SimplePictureBox _deviceImage;
        /// <summary>
        /// Null until the first click that is not cancelled. ActiveButton returns it unchanged.
        /// </summary>
        private SimpleNavigationButton _activeButton;

        #endregion

        #region properties

        public IPictureBoxBase DeviceImage { get { return _deviceImage; } }
        public ISimpleNavigationButton ActiveButton { get { return _activeButton; } }

        #endregion

        public event EventHandler<NavigationChangedEventArgs> NavigationChanged;
        public event EventHandler<CancelCmdEventArgs> NavigationChanging;

        #region methods

        public NavigationContainer(IOemDesign oemDesign_)
            : base(oemDesign_)
        {
            AutoResize = false;
            Width = PanelWidth;
            Dock = DockStyle.Left;

            // The image is added before any button, so it stays docked at the bottom while the
            // buttons docked Top fill the space from the top.
            _deviceImage = new SimplePictureBox(oemDesign_) { Dock = DockStyle.Bottom };
            Controls.Add(_deviceImage);
        }

        public void AddControls(SimpleNavigationButton button_)
        {
            button_.Dock = DockStyle.Top;
            Controls.Add(button_);
            // Later buttons go below the earlier ones.
            button_.BringToFront();
            // Every button is routed to OnNavigationButtonClick, which acts only when the sender
            // is a SimpleNavigationButton.
            button_.Click += OnNavigationButtonClick;
        }

        private void OnNavigationButtonClick(object sender_, EventArgs evArgs_)
        {
            var button = sender_ as SimpleNavigationButton;
            if (button == null)
                return;

            // The args start uncancelled, so the switch goes ahead unless a handler sets DoCancel.
            // The delegate is copied to a local first, so the null check and the call use the same
            // handler list.
            var changingArgs = new CancelCmdEventArgs(false);
            var changing = NavigationChanging;
            if (changing != null) changing(button, changingArgs);
            if (changingArgs.DoCancel)
                return;

            if (_activeButton != null)
            {
                // The old button gets the container's Design back. Its editor is hidden only when
                // a different button was clicked, so clicking the active button again keeps its
                // editor shown and just reapplies the styles.
                Design.ApplyTo(_activeButton);
                if (_activeButton.Editor != null && _activeButton != button)
                {
                    _activeButton.Editor.IsActivated = false;
                    _activeButton.Editor.Visible = false;
                }
            }

            _activeButton = button;
            button.ActiveDesign.ApplyTo(button);
            if (button.Editor != null)
            {
                // The editor is made visible and brought in front of its siblings before
                // IsActivated is set.
                button.Editor.Visible = true;
                button.Editor.BringToFront();
                button.Editor.IsActivated = true;
            }

            // NavigationChanged is raised with this container as sender, whereas
            // NavigationChanging passes the clicked button as sender.
            var changed = NavigationChanged;
            if (changed != null) changed(this, new NavigationChangedEventArgs(button));
        }

        #endregion
    }
}
