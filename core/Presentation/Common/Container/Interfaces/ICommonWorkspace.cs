using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IContainer = Taldetec.Presentation.Common.Interfaces.IContainer;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;

namespace Taldetec.Presentation.Common.Container.Interfaces
{
    /// <summary>
    /// Work area of a device mask between its header and its footer.
    /// </summary>
    public interface ICommonWorkspace : IContainer, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled
    {
    }
}
