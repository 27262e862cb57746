// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.XtraScrollableControl and
// XtraUserControl.
namespace DevExpress.XtraEditors {
    using System.Windows.Forms;
    using DevExpress.LookAndFeel;
    using DevExpress.Utils;

    /// <summary>A container that scrolls its content.</summary>
    public class XtraScrollableControl : ScrollableControl {
        #region fields
        private readonly UserLookAndFeel _lookAndFeel = new UserLookAndFeel();
        #endregion

        #region constructors
        public XtraScrollableControl() {
            AutoScroll = true;
        }
        #endregion

        #region properties
        /// <summary>
        /// The look and feel is only held here and nothing in this stub paints with it, while
        /// DevExpress draws the control by it.
        /// </summary>
        public UserLookAndFeel LookAndFeel { get { return _lookAndFeel; } }
        #endregion
    }

    /// <summary>A user control with an Appearance.</summary>
    public class XtraUserControl : UserControl {
        #region fields
        private readonly AppearanceObject _appearance = new AppearanceObject();
        #endregion

        #region constructors
        public XtraUserControl() {
            _appearance.Changed += (sender_, evArgs_) => ApplyAppearance();
        }
        #endregion

        #region properties
        public AppearanceObject Appearance { get { return _appearance; } }
        #endregion

        #region methods
        private void ApplyAppearance() {
            if (!_appearance.BackColor.IsEmpty) BackColor = _appearance.BackColor;
            if (!_appearance.ForeColor.IsEmpty) ForeColor = _appearance.ForeColor;
            if (_appearance.Font != null) Font = _appearance.Font;
        }
        #endregion
    }
}
