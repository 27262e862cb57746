/*
 * Provides a vertical navigation panel for a device: six navigation buttons stacked in a
 * one-column grid, with a device picture in the bottom row. CreateOnInstance builds the grid and
 * the General button. PreCreateControls adds the other five buttons and the picture, and it needs
 * the grid to exist already because every setup step adds into _gridLayout. SetEditorPage attaches
 * editor pages to buttons by row, and the first page attached while nothing is active gets
 * activated. Every button click goes through OnActivateNavigator, which tracks the single active
 * button, lets subscribers veto leaving parameter settings through NavigationChanging, and then
 * raises NavigationChanged.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using Taldetec.Api.Common.Events;
using Taldetec.Presentation.Common.Controls;
using Taldetec.Presentation.Common.Controls.Interfaces;
using Taldetec.Presentation.Common.Interfaces;
using Taldetec.Presentation.Controls;
using Taldetec.Presentation.Devices.Container.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Devices.Container
{
    internal class DeviceNavigator : PanelBase, IDeviceNavigator
    {
        #region Attributes

        /// <summary>
        /// One column and seven auto-sized rows: rows 0 to 5 hold the navigation buttons in fixed
        /// order, and row 6 holds the picture.
        /// </summary>
        private ContainerGrid _gridLayout;
        private NavigationButton _generalButton;
        private NavigationButton _deviceInformationButton;
        private NavigationButton _meterReadingsButton;
        private NavigationButton _statisticalValuesButton;
        private NavigationButton _radioSettingsButton;
        private NavigationButton _parameterSettingsButton;
        private CommonPictureBox _picture;
        /// <summary>
        /// Button currently shown as activated; null until the first activation, and while null
        /// SetEditorPage activates the page it receives.
        /// </summary>
        private NavigationButton _activeNavigator;
        /// <summary>
        /// True only while the parameter settings button is the active one; recomputed on every
        /// successful activation.
        /// </summary>
        private bool _isParameterizationActivated;

        INavigationButton IDeviceNavigator.General { get { return _generalButton; } }
        INavigationButton IDeviceNavigator.DeviceInformation { get { return _deviceInformationButton; } }
        INavigationButton IDeviceNavigator.MeterReadings { get { return _meterReadingsButton; } }
        INavigationButton IDeviceNavigator.StatisticalValues { get { return _statisticalValuesButton; } }
        INavigationButton IDeviceNavigator.RadioSettings { get { return _radioSettingsButton; } }
        INavigationButton IDeviceNavigator.ParameterSettings { get { return _parameterSettingsButton; } }
        ICommonPictureBox IDeviceNavigator.DevicePicture { get { return _picture; } }
        bool IDeviceNavigator.IsParameterizationActivated { get { return _isParameterizationActivated; } }

        /// <summary>
        /// Application-wide design, applied to this panel inside the suspended layout block of
        /// InitializeProperties.
        /// </summary>
        private readonly IOemDesign _design = OemDesign.AppDesign;

        #endregion

        #region Construction

        internal DeviceNavigator()
        {
            InitializeProperties();
        }

        #endregion

        #region Initialization

        private void InitializeProperties()
        {
            SuspendLayout();

            // Five pixels of padding on the left, top and right and none at the bottom; the
            // minimum size fixes only the width at 200.
            Padding = new Padding(5, 5, 5, 0);
            MinimumSize = new Size(200, 0);

            _design.SetTo(this);

            ResumeLayout();
        }

        #endregion
        
        #region Container Interface

        /// <summary>
        /// Builds only the grid and the first button here; the remaining controls come from
        /// PreCreateControls, which relies on the grid created by this call.
        /// </summary>
        protected override void CreateOnInstance(object sender_, EventArgs evArgs_)
        {
            base.CreateOnInstance(sender_, evArgs_);

            SetupGridLayout();
            SetupGeneral();
        }

        /// <summary>
        /// Each setup step checks its field for null first, so calling this again adds no duplicate
        /// controls.
        /// </summary>
        public virtual void PreCreateControls()
        {
            SetupDeviceInformation();
            SetupMeterReadings();
            SetupStatisticalValues();
            SetupRadioSettings();
            SetupParameterSettings();
            SetupPicture();
        }

        public virtual void PostCreateControls()
        {
        }

        #region internal controls

        #region GridLayout

        private void SetupGridLayout()
        {
            if (_gridLayout == null)
            {
                _gridLayout = new ContainerGrid();
                InitializeGridLayout();

                Controls.Add(_gridLayout);
            }
        }

        private void InitializeGridLayout()
        {
            _gridLayout.SuspendLayout();

            _gridLayout.ColumnCount = 1;
            _gridLayout.LayoutSettings.ColumnCount = 1;
            _gridLayout.LayoutSettings.ColumnStyles.Clear();
            _gridLayout.LayoutSettings.ColumnStyles.Add(new ColumnStyle(SizeType.Percent, 100.0f));

            // Seven rows: six for the buttons and the last one for the picture, whose row
            // SetupPicture derives as RowCount - 1.
            _gridLayout.RowCount = 7;
            _gridLayout.LayoutSettings.RowCount = 7;
            _gridLayout.LayoutSettings.RowStyles.Clear();
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));
            _gridLayout.LayoutSettings.RowStyles.Add(new RowStyle(SizeType.AutoSize));

            _gridLayout.CellBorderStyle = TableLayoutPanelCellBorderStyle.None;

            _gridLayout.ResumeLayout();
        }

        #endregion GridLayout

        #region General

        private void SetupGeneral()
        {
            if (_generalButton == null)
            {
                _generalButton = new NavigationButton();
                // All buttons share this one handler, which tells them apart by sender.
                _generalButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_generalButton, 0, 0);
            }
        }

        #endregion General

        #region DeviceInformation

        private void SetupDeviceInformation()
        {
            if (_deviceInformationButton == null)
            {
                _deviceInformationButton = new NavigationButton();
                _deviceInformationButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_deviceInformationButton, 0, 1);
            }
        }

        #endregion DeviceInformation

        #region MeterReadings

        private void SetupMeterReadings()
        {
            if (_meterReadingsButton == null)
            {
                _meterReadingsButton = new NavigationButton();
                _meterReadingsButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_meterReadingsButton, 0, 2);
            }
        }

        #endregion MeterReadings

        #region StatisticalValues

        private void SetupStatisticalValues()
        {
            if (_statisticalValuesButton == null)
            {
                _statisticalValuesButton = new NavigationButton();
                _statisticalValuesButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_statisticalValuesButton, 0, 3);
            }
        }

        #endregion StatisticalValues

        #region RadioSettings

        private void SetupRadioSettings()
        {
            if (_radioSettingsButton == null)
            {
                _radioSettingsButton = new NavigationButton();
                _radioSettingsButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_radioSettingsButton, 0, 4);
            }
        }

        #endregion RadioSettings

        #region ParameterSettings

        private void SetupParameterSettings()
        {
            if (_parameterSettingsButton == null)
            {
                _parameterSettingsButton = new NavigationButton();
                _parameterSettingsButton.Click += OnActivateNavigator;

                _gridLayout.Controls.Add(_parameterSettingsButton, 0, 5);
            }
        }

        #endregion ParameterSettings

        #region Picture

        private void SetupPicture()
        {
            if (_picture == null)
            {
                _picture = new CommonPictureBox();
                InitializePicture();

                // With RowCount 7 this gives index 6, directly below the parameter settings button
                // in row 5; changing RowCount moves the picture.
                var index = _gridLayout.RowCount - 1;
                _gridLayout.Controls.Add(_picture, 0, index);
            }
        }

        private void InitializePicture()
        {
            _picture.SuspendLayout();

            // In a table layout cell, anchoring to the bottom only keeps the control at the bottom
            // of its cell and centres it horizontally; AutoSize sizes the box to its image.
            _picture.Anchor = AnchorStyles.Bottom;
            _picture.SizeMode = PictureBoxSizeMode.AutoSize;

            _picture.ResumeLayout();
        }

        #endregion Picture

        #endregion internal controls

        #region IDeviceNavigator interface

        /// <summary>
        /// Returns an empty string when no button has been activated yet; otherwise it returns the
        /// active button's HelpJumpAddress converted with ToString.
        /// </summary>
        string IDeviceNavigator.GetActiveHelpJumpAddress()
        {
            var jumpAddress = string.Empty;

            if (_activeNavigator != null)
            {
                INavigationButton navigationButton = _activeNavigator;
                jumpAddress = navigationButton.HelpJumpAddress.ToString();
            }

            return jumpAddress;
        }

        /// <summary>
        /// index_ is the grid row of the target button, for example 1 for DeviceInformation. Any
        /// exception inside, such as an out-of-range index, is swallowed and nothing changes. The
        /// first page attached while no button is active is activated. After that, a non-null page
        /// is hidden, and a null page hides its button instead.
        /// </summary>
        public void SetEditorPage(BaseEditorPage editorPage_, int index_)
        {
            try
            {
                // GetControlFromPosition returns null for an empty cell; the fallback then reads
                // the grid's children by add order, which can throw for an index beyond the child
                // count.
                var c = _gridLayout.GetControlFromPosition(0, index_)
                        ??
                        _gridLayout.Controls[index_];

                // Anything that is not a navigation button, such as the picture in the last row,
                // is ignored.
                if (c is NavigationButton)
                {
                    var navigationButton = (NavigationButton)c;
                    navigationButton.EditorPage = editorPage_;

                    if (_activeNavigator == null)
                    {
                        // The simulated click runs OnActivateNavigator, the same path as a user
                        // click, so events and the parameterization flag update as usual.
                        navigationButton.PerformClick();
                    }
                    else
                    {
                        if (editorPage_ != null)
                        {
                            // Pages attached after the first activation stay hidden, so only the
                            // active page is visible.
                            editorPage_.Visible = false;
                        }
                        else
                        {
                            // A row with no page gets its button hidden, so it cannot be selected.
                            navigationButton.Visible = false;
                        }
                    }
                }
            }
            catch
            {
            }
        }

        #endregion IDeviceNavigator interface

        #endregion Container Interface

        #region Events Handler

        /// <summary>
        /// The handler ignores senders that are not navigation buttons and clicks on the button
        /// that is already active. When leaving parameter settings toward a button with non-empty
        /// text, it first raises NavigationChanging, and a subscriber setting DoCancel keeps the
        /// current button. Otherwise the old button drops to Loaded, the sender becomes Activated,
        /// the flag is recomputed and NavigationChanged is raised.
        /// </summary>
        private void OnActivateNavigator(object sender_, EventArgs evArgs_)
        {
            var sender = sender_ as NavigationButton;

            if (sender == null)
            {
                return;
            }

            if (sender == _activeNavigator)
            {
                return;
            }

            if (_activeNavigator != null)
            {
                // Only targets with non-empty text take the veto path; a button with empty text
                // switches without asking.
                if (!string.IsNullOrEmpty(sender.Text))
                {
                    if ((_activeNavigator == _parameterSettingsButton))
                    {
                        // Subscribers can set DoCancel on this object to stop the switch; it is
                        // checked right after the event returns.
                        var ea = new CancelCmdEventArgs(false);
                        OnNavigationChanging(sender, ea);

                        if (ea.DoCancel)
                        {
                            return;
                        }
                    }
                }

                // The previous button is demoted before the new one is recorded, so at most one
                // button holds the Activated state.
                _activeNavigator.Status = NavigationButton.State.Loaded;
            }

            _activeNavigator = sender;

            if (_activeNavigator != null)
            {
                _activeNavigator.Status = NavigationButton.State.Activated;

                // Clicking the parameter settings button sets this to true; clicking any other
                // button sets it back to false.
                _isParameterizationActivated = _activeNavigator == _parameterSettingsButton;

                if (_isParameterizationActivated)
                {
                    // Each time parameter settings becomes active, the button and its page are
                    // repainted and the page's EditPageUpdate is called; a page that is not a
                    // BaseEditorPage skips the page part.
                    _activeNavigator.Invalidate();

                    var editorPage = _activeNavigator.EditorPage as BaseEditorPage;

                    if (editorPage != null)
                    {
                        editorPage.Invalidate();
                        editorPage.EditPageUpdate();
                    }
                }

                // Raised after all state is updated, so handlers already see the new active button
                // and flag.
                OnNavigationChanged();
            }
        }

        #endregion

        #region Events

        public event EventHandler<EventArgs> NavigationChanged;
        /// <summary>
        /// Raised with the target button as sender, not this panel; see OnNavigationChanging.
        /// </summary>
        public event EventHandler<CancelCmdEventArgs> NavigationChanging;
        
        private void OnNavigationChanged()
        {
            // Copying the delegate to a local avoids a race where the last subscriber detaches
            // between the null check and the call.
            var eh = NavigationChanged;

            if (eh != null)
            {
                eh(this, EventArgs.Empty);
            }
        }

        private void OnNavigationChanging(NavigationButton btn_, CancelCmdEventArgs e_)
        {
            var eh = NavigationChanging;

            if (eh != null)
            {
                // The sender passed on is the button being navigated to, and e_ carries the cancel
                // decision back to OnActivateNavigator.
                eh(btn_, e_);
            }
        }

        #endregion Events
    }
}
