using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces
{   /// <summary>
    /// The OEM branding: the colours and fonts of the design schemes, the logos and icon, the
    /// company address and the support addresses.
    /// </summary>
    internal interface IOemSettings
        : IOemDesignSettings
    {   Image GetBackgroundLogo();

        Image GetAppLogo();

        Image GetSplashScreen();

        Icon GetAppIcon();

        string GetOemAddress();

        string GetSupportAdresses();
    }
}
