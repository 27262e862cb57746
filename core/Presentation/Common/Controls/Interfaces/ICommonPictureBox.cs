using Taldetec.Api;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Controls.Interfaces
{
    /// <summary>
    /// Picture of a device mask (device image, status icons).
    /// </summary>
    public interface ICommonPictureBox : IPropertyImage, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
    }
}
