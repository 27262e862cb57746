using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Interfaces.Properties;

namespace Taldetec.Presentation.Controls.Interfaces
{   /// <summary>
    /// Menu entry or tool bar button of a device mask that runs its command when clicked.
    /// </summary>
    public interface IMenuItemBase
        : IControl
        , IPropertyCommand
    {
    }
}
