using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces.Properties
{   public interface IPropertyFontR
    {   Font Font { get; }
    }
}
