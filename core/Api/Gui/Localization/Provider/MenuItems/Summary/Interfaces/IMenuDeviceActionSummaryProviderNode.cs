/*
 * Groups the IPropertyToolText entries of the device action menu. Action comes first, then one
 * entry for each device action: read, single and multi configure, clear errors, set to default and
 * send radio telegrams.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.MenuItems.Summary.Interfaces
{
    public interface IMenuDeviceActionSummaryProviderNode
    {
        IPropertyToolText Action { get; }
        IPropertyToolText ReadDevice { get; }
        IPropertyToolText SingleConfigureDevice { get; }
        IPropertyToolText MultiConfigureDevice { get; }
        IPropertyToolText ClearErrors { get; }
        IPropertyToolText SetToDefault { get; }
        IPropertyToolText SendRadioTelegrams { get; }
    }
}
