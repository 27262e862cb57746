/*
 * Tool strip button contract that joins the menu item contract with tooltip support and a tooltip
 * text property, sharing the menu item's styling, enabled state, text and command.
 */
using Taldetec.Api;
using Taldetec.Presentation.Common.Commands.Interfaces;
using Taldetec.Presentation.Common.Controls.MenuBarItems.Interfaces;
using Taldetec.Presentation.Common.Interfaces.Properties;
using Taldetec.Presentation.Controls.Interfaces;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Oem.Interfaces;
using Taldetec.Presentation.Oem.Interfaces.Properties;
using IPropertyEnabled = Taldetec.Presentation.Interfaces.Properties.IPropertyEnabled;
using IPropertyCommand = Taldetec.Presentation.Interfaces.Properties.IPropertyCommand;

namespace Taldetec.Presentation.Common.Controls.ToolBarItems.Interfaces
{
    public interface ICommonToolStripButtonBase : IMenuToolTipBase, ICommonMenuItemBase, IMenuItemBase, IControl, IDesignSettings, IPropertyBackColor, IPropertyForeColor, IPropertyFont, IPropertyEnabled, IPropertyCommand, IPropertyTextWR, IPropertyToolTipText
    {
        /// <summary>
        /// The new modifier redeclares the ICommonCommand-typed Command inherited through
        /// ICommonMenuItemBase, so the name resolves to this one declaration on this interface.
        /// </summary>
        new ICommonCommand Command { get; set; }
    }
}
