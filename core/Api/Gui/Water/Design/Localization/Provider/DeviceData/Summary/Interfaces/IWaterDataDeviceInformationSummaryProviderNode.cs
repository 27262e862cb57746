/*
 * Localization node with one text property, the device name label text, which the device
 * information page node inherits.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Water.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IWaterDataDeviceInformationSummaryProviderNode
    {
        #region PROPERTIES

        IPropertyText DeviceName { get; }

        #endregion PROPERTIES
    }
}
