// Stand-in for DevExpress (not the real library): DevExpress.XtraEditors.Controls.EditorButton and
// its collection.
namespace DevExpress.XtraEditors.Controls {
    using System.Collections.ObjectModel;

    /// <summary>A button at the right of a button editor.</summary>
    public class EditorButton {
        #region constructors
        public EditorButton()
            : this(ButtonPredefines.Ellipsis) {
        }

        public EditorButton(ButtonPredefines kind_) {
            Kind = kind_;
            Visible = true;
        }
        #endregion

        #region properties
        public ButtonPredefines Kind { get; set; }
        /// <summary>Text of a Glyph button.</summary>
        public string Caption { get; set; }
        public bool Visible { get; set; }
        #endregion

        #region methods
        internal EditorButton Copy() {
            return new EditorButton(Kind) { Caption = Caption, Visible = Visible };
        }
        #endregion
    }

    public class EditorButtonCollection : Collection<EditorButton> {
    }
}
