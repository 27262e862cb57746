// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.TrackBarControl, a slider
// whose edit value is its whole-number position.
namespace DevExpress.XtraEditors {
    using System;
    using System.Globalization;
    using System.Windows.Forms;
    using DevExpress.Utils;
    using DevExpress.XtraEditors.Repository;

    /// <summary>The value tool tip of a track bar is about to show.</summary>
    public class TrackBarValueToolTipEventArgs : EventArgs {
        public TrackBarValueToolTipEventArgs(ToolTipControllerShowEventArgs showArgs_) {
            ShowArgs = showArgs_;
        }

        public ToolTipControllerShowEventArgs ShowArgs { get; private set; }
    }

    public delegate void TrackBarValueToolTipEventHandler(object sender, TrackBarValueToolTipEventArgs e);

    public class TrackBarControl : BaseEdit {
        #region fields
        private readonly TrackBar _trackBar;
        private readonly ToolTip _valueToolTip = new ToolTip();
        private bool _updating;
        #endregion

        #region constructors
        public TrackBarControl() {
            // The slider is a Windows Forms TrackBar docked inside the editor and kept in step
            // with the properties by UpdateDisplay, unlike the DevExpress TrackBarControl, which
            // draws its own slider.
            _trackBar = new TrackBar { Dock = DockStyle.Fill, AutoSize = false, TickStyle = TickStyle.BottomRight };
            _trackBar.Scroll += OnTrackBarScroll;
            HookInnerControl(_trackBar);
            Controls.Add(_trackBar);
            EditValue = 0;
            OnPropertiesChanged();
        }
        #endregion

        #region events
        public event EventHandler ValueChanged;

        public event TrackBarValueToolTipEventHandler BeforeShowValueToolTip {
            add { Properties.BeforeShowValueToolTip += value; }
            remove { Properties.BeforeShowValueToolTip -= value; }
        }
        #endregion

        #region properties
        public new RepositoryItemTrackBar Properties { get { return (RepositoryItemTrackBar)base.Properties; } }

        public override string EditorTypeName { get { return "TrackBarControl"; } }

        /// <summary>The position, kept within Minimum..Maximum.</summary>
        public int Value {
            get {
                int value;
                try {
                    value = EditValue == null || EditValue is DBNull ? Properties.Minimum : Convert.ToInt32(EditValue, CultureInfo.InvariantCulture);
                } catch (Exception) {
                    value = Properties.Minimum;
                }
                return Math.Max(Properties.Minimum, Math.Min(Math.Max(Properties.Minimum, Properties.Maximum), value));
            }
            set { EditValue = value; }
        }
        #endregion

        #region methods
        protected override RepositoryItem CreateDefaultProperties() {
            return new RepositoryItemTrackBar();
        }

        private void OnTrackBarScroll(object sender_, EventArgs evArgs_) {
            if (_updating) {
                return;
            }
            SetEditValueFromUser(_trackBar.Value);
            if (Properties.ShowValueToolTip) {
                var showArgs = new ToolTipControllerShowEventArgs { ToolTip = Value.ToString(CultureInfo.CurrentCulture) };
                Properties.RaiseBeforeShowValueToolTip(this, new TrackBarValueToolTipEventArgs(showArgs));
                _valueToolTip.Show(showArgs.ToolTip ?? string.Empty, this, _trackBar.Left, -20, 1500);
            }
        }

        protected override void OnEditValueChanged() {
            base.OnEditValueChanged();
            EventHandler handler = ValueChanged;
            if (handler != null) handler(this, EventArgs.Empty);
        }

        protected override void UpdateDisplay() {
            if (_trackBar == null) {
                return;
            }
            _updating = true;
            try {
                int minimum = Properties.Minimum;
                int maximum = Math.Max(minimum, Properties.Maximum);
                _trackBar.Minimum = Math.Min(_trackBar.Minimum, minimum);
                _trackBar.Maximum = maximum;
                _trackBar.Minimum = minimum;
                _trackBar.SmallChange = Properties.SmallChange;
                _trackBar.LargeChange = Properties.LargeChange;
                _trackBar.Value = Value;
                _trackBar.Enabled = !Properties.ReadOnly;
            } finally {
                _updating = false;
            }
        }

        protected override void Dispose(bool disposing_) {
            if (disposing_) {
                _valueToolTip.Dispose();
            }
            base.Dispose(disposing_);
        }
        #endregion
    }
}
