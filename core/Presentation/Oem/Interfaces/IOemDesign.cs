/*
 * Applies the OEM design to an item in normal or title style and exposes the colours and font it
 * uses; it is disposable.
 */
using Taldetec.Presentation.Oem.Interfaces.Properties;
using System;


namespace Taldetec.Presentation.Oem.Interfaces
{   internal interface IOemDesign
        : IDisposable
        , IPropertyForeColorR
        , IPropertyFontR
    {   void SetTo(IDesignSettings item);

        void SetToTitle(IDesignSettings item);
    }
}
