/*
 * OEM graphics: the application icon, logos and splash screen, plus one icon and one image for
 * each device family: caloric, heat, module and water.
 */
using System.Drawing;


namespace Taldetec.Presentation.Oem.Data
{   internal interface IOemGraphicSettings
    {   Icon AppIcon { get; }
        Image AppLogo { get; }
        Image BackgroundLogo { get; }
        Image SplashScreen { get; }
        Image CaloricIcon { get; }
        Image CaloricImage { get; }
        Image HeatIcon { get; }
        Image HeatImage { get; }
        Image ModuleIcon { get; }
        Image ModuleImage { get; }
        Image WaterIcon { get; }
        Image WaterImage { get; }
    }
}
