// Stand-in for DevExpress (not the real library): enums of DevExpress.XtraEditors.Controls.
namespace DevExpress.XtraEditors.Controls {
    /// <summary>Border of an editor or label.</summary>
    public enum BorderStyles {
        Default,
        NoBorder,
        Simple,
        Flat,
        HotFlat,
        UltraFlat,
        Style3D,
        Office2003
    }

    /// <summary>Whether the text box of a button editor can be typed in.</summary>
    public enum TextEditStyles {
        Standard,
        DisableTextEditor,
        HideTextEditor
    }

    /// <summary>What an editor button shows and does.</summary>
    public enum ButtonPredefines {
        Ellipsis,
        Combo,
        DropDown,
        SpinUp,
        SpinDown,
        Glyph
    }

    /// <summary>Localised texts of the editors.</summary>
    public enum StringId {
        InvalidValueText
    }
}
