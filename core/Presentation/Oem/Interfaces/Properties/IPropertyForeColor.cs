using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces.Properties
{   public interface IPropertyForeColor
    {   Color ForeColor { get; set; }
    }
}
