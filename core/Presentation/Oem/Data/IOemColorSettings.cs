/*
 * OEM colour for each design area. The names match the DesignScheme members, and Modified is the
 * only colour with no font in IOemFontSettings.
 */
using System.Drawing;


namespace Taldetec.Presentation.Oem.Data
{   internal interface IOemColorSettings
    {   Color Application { get; }
        Color MainFormHeader { get; }
        Color Header { get; }
        Color Footer { get; }
        Color Information { get; }
        Color Warning { get; }
        Color Error { get; }
        Color Success { get; }
        Color Activated { get; }
        Color Title { get; }
        Color Disabled { get; }
        Color Accent1 { get; }
        Color Accent2 { get; }
        Color Accent3 { get; }
        Color Modified { get; }
    }
}
