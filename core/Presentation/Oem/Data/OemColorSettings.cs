/*
 * Holds one color for each design scheme slot. OemData's fill color lookup and its text color
 * lookup each read one instance. The setters are internal, so only code in this assembly fills
 * them, and an unset slot stays Color.Empty, which OemData returns unchanged.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Data
{
    internal class OemColorSettings : IOemColorSettings
    {
        public Color Application { get; internal set; }
        public Color MainFormHeader { get; internal set; }
        public Color Header { get; internal set; }
        public Color Footer { get; internal set; }
        public Color Information { get; internal set; }
        public Color Warning { get; internal set; }
        public Color Error { get; internal set; }
        public Color Success { get; internal set; }
        public Color Activated { get; internal set; }
        public Color Title { get; internal set; }
        public Color Disabled { get; internal set; }
        public Color Accent1 { get; internal set; }
        public Color Accent2 { get; internal set; }
        public Color Accent3 { get; internal set; }
        public Color Modified { get; internal set; }
    }
    
}
