using Taldetec.Presentation.Oem.Interfaces.Properties;

namespace Taldetec.Presentation.Oem.Interfaces
{   /// <summary>
    /// A control whose colours and font a design sets (IOemDesign.SetTo, SetToTitle).
    /// </summary>
    public interface IDesignSettings
        : IPropertyBackColor
        , IPropertyForeColor
        , IPropertyFont
    {
    }
}
