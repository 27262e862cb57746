/*
 * Menu item contract that combines the base menu item with styling, enabled state, writable text
 * and a command.
 */
using Taldetec.Api;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;
using IPropertyCommand = Taldetec.Presentation.Interfaces.Properties.IPropertyCommand;

namespace Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces
{
    public interface ICommonMenuItemBase : IMenuItemBase, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled, IPropertyCommand, IPropertyTextWR
    {
        /// <summary>
        /// Typed as ICommonCommand, so the assigned command can also take Add and Remove calls for
        /// the controls it switches while running.
        /// </summary>
        ICommonCommand Command { get; set; }
    }
}
