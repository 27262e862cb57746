/*
 * Read-only access to a text colour and a title colour.
 */
using  System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces.Properties
{   public interface IPropertyForeColorR
    {   Color ForeColor { get; }

        Color TitleColor { get; }
    }
}
