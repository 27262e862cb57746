/*
 * Looks up the fill colour, text colour and font for a DesignScheme area.
 */
using System.Drawing;
using Taldetec.Presentation.Oem;

namespace Taldetec.Presentation.Oem.Interfaces
{   internal interface IOemDesignSettings
    {   Color GetFillColor(DesignScheme scheme);

        Color GetTextColor(DesignScheme scheme);

        Font GetTextFont(DesignScheme scheme);
    }
}
