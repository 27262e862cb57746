/*
 * Holds one font for each design scheme slot, read by OemData's text font lookup. Unlike the color
 * settings it has no Modified slot. The setters are internal, and an unset slot stays null, which
 * reaches callers as a null font.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Data
{
    internal class OemFontSettings : IOemFontSettings
    {
        public Font Application { get; internal set; }
        public Font MainFormHeader { get; internal set; }
        public Font Header { get; internal set; }
        public Font Footer { get; internal set; }
        public Font Information { get; internal set; }
        public Font Warning { get; internal set; }
        public Font Error { get; internal set; }
        public Font Success { get; internal set; }
        public Font Activated { get; internal set; }
        public Font Title { get; internal set; }
        public Font Disabled { get; internal set; }
        public Font Accent1 { get; internal set; }
        public Font Accent2 { get; internal set; }
        public Font Accent3 { get; internal set; }
    }
}
