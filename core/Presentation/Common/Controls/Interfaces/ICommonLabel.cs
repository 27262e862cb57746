using Taldetec.Api;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Controls.Interfaces
{
    /// <summary>
    /// Label of a device mask (titles, status and progress texts).
    /// </summary>
    public interface ICommonLabel : IPropertyTextWR, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
    }
}
