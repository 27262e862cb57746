using Taldetec.Presentation.Interfaces.Properties;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;


namespace Taldetec.Presentation.Interfaces
{   public interface IControl
        : IDesignSettings
        , IPropertyBackColor
        , IPropertyForeColor
        , IPropertyFont
        , IPropertyEnabled
    {// Get/set the status if the control is visible or not.
        /// <summary>
        /// This sits alongside the design, colour, font and enabled properties shared by every
        /// control.
        /// </summary>
        bool Visible { get; set; }
    }
}
