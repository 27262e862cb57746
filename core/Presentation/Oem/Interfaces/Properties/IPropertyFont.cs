using System.Drawing;

namespace Taldetec.Presentation.Oem.Interfaces.Properties
{   public interface IPropertyFont
    {   Font Font { get; set; }
    }
}
