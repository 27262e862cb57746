/*
 * Localization node for the device information page: inherits the device name text and adds texts
 * for the page's navigation button and current flow label.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IWaterSummaryEditorPageDeviceInformationProviderNode : IWaterDataDeviceInformationSummaryProviderNode
    {
        #region PROPERTIES

        IPropertyText Button { get; }
        IPropertyText CurrentFlow { get; }

        #endregion PROPERTIES
    }
}
