/*
 * Groups IPropertyToolText entries for the help menu: the Help item plus device help content,
 * index and search.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary.Interfaces
{
    public interface IMenuDeviceHelpSummaryProviderNode
    {
        IPropertyToolText Help { get; }
        IPropertyToolText HelpContentDevice { get; }
        IPropertyToolText HelpIndexDevice { get; }
        IPropertyToolText HelpSearchDevice { get; }
    }
}
