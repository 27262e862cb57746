/*
 * Holds the application icon, logos and splash screen, plus an icon and an image for each device
 * plugin, which OemData picks by plugin id. Unset entries stay null, and a plugin icon must be a
 * Bitmap to be turned into an Icon.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Data
{
    internal class OemGraphicSettings : IOemGraphicSettings
    {
        public Icon AppIcon { get; internal set; }
        public Image AppLogo { get; internal set; }
        public Image BackgroundLogo { get; internal set; }
        public Image SplashScreen { get; internal set; }
        public Image CaloricIcon { get; internal set; }
        public Image CaloricImage { get; internal set; }
        public Image HeatIcon { get; internal set; }
        public Image HeatImage { get; internal set; }
        public Image ModuleIcon { get; internal set; }
        public Image ModuleImage { get; internal set; }
        public Image WaterIcon { get; internal set; }
        public Image WaterImage { get; internal set; }
    }
}
