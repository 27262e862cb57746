// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Controls.Localizer, the
// editors' own texts (English).
namespace DevExpress.XtraEditors.Controls {
    public class Localizer {
        #region fields
        private static Localizer _active = new Localizer();
        #endregion

        #region properties
        public static Localizer Active {
            get { return _active; }
            set { _active = value ?? new Localizer(); }
        }
        #endregion

        #region methods
        public virtual string GetLocalizedString(StringId id_) {
            switch (id_) {
                case StringId.InvalidValueText:
                    return "Invalid Value";
                default:
                    // Every other id gives its enum name in this stub, while the DevExpress
                    // localizer returns an English text for each id.
                    return id_.ToString();
            }
        }
        #endregion
    }
}
