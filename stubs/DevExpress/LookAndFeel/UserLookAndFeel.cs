// Stand-in for DevExpress (not the real library): DevExpress.LookAndFeel. There are no skins; the
// look-and-feel settings are plain properties.
namespace DevExpress.LookAndFeel {
    public enum LookAndFeelStyle {
        Flat,
        UltraFlat,
        Style3D,
        Office2003,
        Skin
    }

    /// <summary>Look-and-feel settings of one control.</summary>
    public class UserLookAndFeel {
        #region properties
        public bool UseDefaultLookAndFeel { get; set; } = true;
        public bool UseWindowsXPTheme { get; set; }
        public LookAndFeelStyle Style { get; set; } = LookAndFeelStyle.Skin;
        #endregion
    }
}
