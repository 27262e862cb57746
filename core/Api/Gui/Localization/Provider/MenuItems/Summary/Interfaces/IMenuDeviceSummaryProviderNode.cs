/*
 * Combines the action menu node and the help menu node into one device menu node.
 */
namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary.Interfaces
{
    public interface IMenuDeviceSummaryProviderNode
    {
        IMenuDeviceActionSummaryProviderNode MenuAction { get; }
        IMenuDeviceHelpSummaryProviderNode MenuHelp { get; }  
    }
}
