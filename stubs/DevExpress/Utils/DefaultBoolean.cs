// Stand-in for DevExpress (not the real library): DevExpress.Utils.DefaultBoolean.
namespace DevExpress.Utils {
    /// <summary>A three-state flag: True, False, or the owner's default.</summary>
    public enum DefaultBoolean {
        True,
        False,
        Default
    }
}
