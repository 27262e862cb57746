/*
 * OEM font for each design area, named as in DesignScheme and IOemColorSettings, but with no entry
 * for Modified.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Data
{   internal interface IOemFontSettings
    {   Font Application { get; }
        Font MainFormHeader { get; }
        Font Header { get; }
        Font Footer { get; }
        Font Information { get; }
        Font Warning { get; }
        Font Error { get; }
        Font Success { get; }
        Font Activated { get; }
        Font Title { get; }
        Font Disabled { get; }
        Font Accent1 { get; }
        Font Accent2 { get; }
        Font Accent3 { get; }
    }
}
