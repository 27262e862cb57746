/*
 * Wraps a DevExpress vertical property grid together with a label that shows the description of
 * the focused property. The constructor wires the grid's refresh and focus events so that the
 * label follows the current row, then applies the OEM fonts and colors on top of the designer
 * values. Assigning SelectedObject rebinds the grid, keeps the scroll position when the row count
 * is unchanged, and best-fits the row headers. UpdateData copies write states from DeviceData into
 * the selected DeviceDataItemsSet and then rebinds it. AddFormDeactivateHandler takes effect only
 * once the control sits in a form whose own containing form implements IActivateApp.
 */
using DevExpress.LookAndFeel;
using DevExpress.XtraEditors;
using DevExpress.XtraVerticalGrid;
using DevExpress.XtraVerticalGrid.Events;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.Tools;
using System;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace Taldetec.Api.GuiItems
{
    public partial class PropertyGridUserControl : XtraUserControl, IPropertyGridUserControl
    {
        /// <summary>
        /// One logger shared by all instances.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(PropertyGridUserControl));

        /// <summary>
        /// Backing field for DeviceData, which UpdateData uses as the source of write states; while
        /// it is null, UpdateData does nothing.
        /// </summary>
        private DeviceDataItemsSet _dataItemSet = null;

        private const bool CUpdateMode1 = false;

        /// <summary>
        /// Cleared after the first paint that finds rows, so the best-fit in the Paint handler runs
        /// only once per control.
        /// </summary>
        private bool _firstVisible = true;

        public PropertyGridUserControl()
        {
            InitializeComponent();
            _propGridEx.LayoutStyle = LayoutViewStyle.SingleRecordView;
            _propGridEx.OnRefresh += propGrid_OnRefresh;
            _propGridEx.FocusedRowChanged += propGrid_OnFocusedRowChanged;
            // NoSort keeps the rows in property order instead of sorting them alphabetically.
            _propGridEx.OptionsBehavior.PropertySort = DevExpress.XtraVerticalGrid.PropertySort.NoSort;
            _propGridEx.OptionsBehavior.ResizeRowHeaders = false;
            // Overrides the true value set in InitializeComponent.
            _propGridEx.OptionsView.FixRowHeaderPanelWidth = false;

            // Runs after InitializeComponent so that the OEM appearance replaces the designer
            // colors and fonts.
            SetOemSettings();
        }

        public void CreateControls(object sender_, EventArgs evArgs_)
        {
            // Unbinds the grid directly, bypassing the SelectedObject setter, so the description
            // label keeps its text.
            _propGridEx.SelectedObject = null;
        }

        public void ClearData()
        {
            SelectedObject = null;
            _labelControl.Text = string.Empty;
        }

        private void SetOemSettings()
        {
            _propGridEx.Appearance.RecordValue.Font = OemSettings.FontStandard;
            _propGridEx.Appearance.RecordValue.ForeColor = OemSettings.TextColorStandard;
            _propGridEx.Appearance.RecordValue.BackColor = OemSettings.FillColorBase;
            _propGridEx.Appearance.ReadOnlyRecordValue.ForeColor = OemSettings.TextColorDisabled;
            // Category rows use a bold copy of the standard OEM font.
            _propGridEx.Appearance.Category.Font = new Font(OemSettings.FontStandard, FontStyle.Bold);
            _propGridEx.Appearance.Category.ForeColor = OemSettings.TextColorStandard;
            _propGridEx.Appearance.Category.BackColor = OemSettings.FillColorHeader;

            _propGridEx.Appearance.HorzLine.BackColor = Color.LightGray;
            _propGridEx.Appearance.VertLine.BackColor = Color.LightGray;

            // Focused rows and unfocused selected rows share TextColorHeader as their background.
            Color selRowColor = OemSettings.TextColorHeader;
            _propGridEx.Appearance.FocusedRow.BackColor = selRowColor;
            _propGridEx.Appearance.FocusedRow.BackColor2 = selRowColor;
            Color hideSelRowColor = OemSettings.TextColorHeader;
            _propGridEx.Appearance.HideSelectionRow.BackColor = hideSelRowColor;
            _propGridEx.Appearance.HideSelectionRow.BackColor2 = hideSelRowColor;

            OemSettings.SetTextStandard(_labelControl);
        }

        private void propGrid_OnFocusedRowChanged(object sender_, FocusedRowChangedEventArgs evArgs_)
        {
            // Keeps the description label in step with the row the user moves to.
            UpdatePropertyDescription();
        }

        private void propGrid_OnRefresh(object sender_, EventArgs evArgs_)
        {
            // A refresh can rebuild the rows, so the description is read again from the focused
            // row.
            UpdatePropertyDescription();
        }

        public void UpdateDataState()
        {
            if (_propGridEx == null)
                return;

            // With nothing bound there is nothing to refresh.
            if (_propGridEx.SelectedObject == null)
                return;

            InvokeHelper.InvokeIfRequired(_propGridEx, _propGridEx.Refresh);
        }

        private void UpdatePropertyDescription()
        {
            if (_propGridEx.FocusedRow != null)
            {
                PropertyDescriptor pDescriptor = _propGridEx.GetPropertyDescriptor(_propGridEx.FocusedRow);
                // A row without a descriptor leaves the previous description text in place.
                if (pDescriptor != null)
                    _labelControl.Text = pDescriptor.Description;
            }
        }

        public void ClearWriteState()
        {
            _log.Debug("Clear Write state", null);
            // Only a DataItemsSet carries write states; any other selected object leaves this
            // method with nothing to do.
            var dis = SelectedObject as DataItemsSet;
            if (dis != null)
            {
                dis.ClearWriteStateOfAllItems();
                // Refreshes the grid so that the cleared states become visible.
                UpdateDataState();
            }
        }

        /// <summary>
        /// update scrollbar appearance to TALDETEC oem standard
        /// </summary>
        /// <param name="owner_"></param>
        private void UpdateScrollbars(Control owner_)
        {
            if (owner_ == null)
                return;

            // Only the direct children of owner are examined; scrollbars nested deeper keep their
            // look.
            foreach (Control c in owner_.Controls)
            {
                VGridHorzScrollBar horzScrollBar = c as VGridHorzScrollBar;
                if (horzScrollBar != null)
                {
                    VGridHorzScrollBar scrollBarHor = horzScrollBar;
                    scrollBarHor.LookAndFeel.UseDefaultLookAndFeel = false;
                    scrollBarHor.LookAndFeel.UseWindowsXPTheme = true;
                }
                VGridVertScrollBar vertScrollbar = c as VGridVertScrollBar;
                if (vertScrollbar != null)
                {
                    VGridVertScrollBar scrollBarVert = vertScrollbar;
                    scrollBarVert.LookAndFeel.UseDefaultLookAndFeel = false;
                    scrollBarVert.LookAndFeel.UseWindowsXPTheme = true;
                }
            }
        }

        private void BestFitGridUserControl(object sender_, EventArgs evArgs_)
        {
            // Waits for a paint that has rows, since best-fitting an empty grid would fix the
            // header width too early; the extra 10 pixels add padding after BestFit.
            if (_propGridEx.Rows.Count > 0)
                if (this._firstVisible)
                {
                    _propGridEx.BestFit();
                    _propGridEx.RowHeaderWidth = _propGridEx.RowHeaderWidth + 10;
                    this._firstVisible = false;
                }
        }

        private void propGrid_OnLoad(object sender_, EventArgs evArgs_)
        {
            _propGridEx.CausesValidation = false;
            _propGridEx.AutoGenerateRows = true;
            // Fills the scrollable container that InitializeComponent placed it in.
            _propGridEx.Dock = DockStyle.Fill;            
            _xtraScrollableControl.LookAndFeel.UseDefaultLookAndFeel = false;
            _xtraScrollableControl.LookAndFeel.Style = LookAndFeelStyle.Style3D;
            _xtraScrollableControl.LookAndFeel.UseWindowsXPTheme = true;

            // Applied to the grid's own child scrollbars, which do not take the container's
            // look-and-feel.
            UpdateScrollbars(_propGridEx);

            // The label grows in height so that long descriptions wrap instead of being cut off.
            _labelControl.AutoSizeMode = LabelAutoSizeMode.Vertical;
        }

        public bool CommitChanges()
        {
            // Passes on CommitEditor's result.
            return _propGridEx.CommitEditor();
        }

        public bool Editable
        {
            get { return _propGridEx.OptionsBehavior.Editable; }
            set { _propGridEx.OptionsBehavior.Editable = value; }
        }

        public object SelectedObject
        {
            get
            {
                // Returns null when the grid does not exist.
                object selObj = null;
                if (_propGridEx != null)
                {
                    selObj = _propGridEx.SelectedObject;
                }
                return selObj;
            }
            set
            {
                if (_propGridEx == null)
                    return;

                // Scroll position and row count are taken before the grid is cleared, since
                // clearing and binding rebuild the rows.
                int topRowIdx = _propGridEx.TopVisibleRowIndex;
                var rowCount = _propGridEx.Rows.Count;

                // The grid is cleared first in every case, so assigning null just empties it.
                _propGridEx.SelectedObject = null;
                if (value != null)
                {
                    _propGridEx.SelectedObject = value;

                    // Restores the scroll position only when the new binding has the same number
                    // of rows; for example, 20 rows scrolled to index 8 and rebound to 20 rows go
                    // back to 8, while a rebinding with 5 rows starts at the top.
                    if (_propGridEx.Rows.Count == rowCount)
                        _propGridEx.TopVisibleRowIndex = topRowIdx;

                    // The focused row may now belong to another property, so the old description
                    // is cleared.
                    _labelControl.Text = string.Empty;
                    _propGridEx.BestFit();
                    // Every non-null assignment best-fits again and widens the headers by 10
                    // pixels.
                    _propGridEx.RowHeaderWidth = _propGridEx.RowHeaderWidth + 10;
                }
            }
        }

        public bool ShowDescription
        {
            get { return _labelControl.Visible; }
            set
            {
                // Calls from another thread are re-run through Invoke so that the label is changed
                // on the control's thread.
                if (InvokeRequired)
                {
                    Invoke(new Action(() => ShowDescription = value));
                    return;
                }

                _labelControl.Visible = value;
            }
        }

        public DeviceDataItemsSet DeviceData
        {
            get { return _dataItemSet; }
            set { _dataItemSet = value; }
        }

        public void UpdateData()
        {
            if (_dataItemSet != null)
            {
                // Works only when a DeviceDataItemsSet is currently selected.
                var herstelItemsSet = SelectedObject as DeviceDataItemsSet;
                if (herstelItemsSet != null)
                {
                    herstelItemsSet.UpdateWriteState(_dataItemSet);
                    // Reassigning rebinds the grid so that the new write states show, and the
                    // scroll position survives if the row count is unchanged.
                    SelectedObject = herstelItemsSet;
                }
            }
        }

        public void AddFormDeactivateHandler()
        {
            // Looks two levels up, at the form that contains this control's form, for the
            // IActivateApp source.
            Form ownForm = ParentForm;
            if (ownForm != null)
            {
                Form parentForm = ownForm.ParentForm;
                IActivateApp activateForm = parentForm as IActivateApp;
                if (activateForm != null)
                {
                    // Each call adds another subscription, and nothing here removes it.
                    activateForm.ActivateApp += MainForm_ActivateApp;
                }
            }
        }

        private void MainForm_ActivateApp(bool activated_)
        {
            // On deactivation only a popup editor is closed, so its dropdown does not stay open;
            // other active editors are left as they are.
            if (activated_ == false)
            {
                PopupContainerEdit editor = _propGridEx.ActiveEditor as PopupContainerEdit;
                if (editor != null)
                {
                    _propGridEx.CloseEditor();
                }
            }
        }
    }
}
