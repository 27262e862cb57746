/*
 * Gets the OEM's default logos, splash screen, application icon, address and support address text.
 */
using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces
{   internal interface IOemDefaultInformation
    {   Image GetBackgroundLogo();

        Image GetAppLogo();

        Image GetSplashScreen();

        Icon GetAppIcon();

        string GetOemAddress();

        string GetSupportAdresses();
    }
}
