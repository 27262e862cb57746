using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces.Properties
{   public interface IPropertyBackColor
    {   Color BackColor { get; set; }
    }
}
