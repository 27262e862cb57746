/*
 * Groups the IPropertyText labels for general device data such as type, serial number, software
 * version, dates, error code, medium and battery rest time. Each member is get-only, so callers
 * cannot replace a label.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IDataGeneralSummaryProviderNode
    {
        IPropertyText BatteryRestTime { get; }
        IPropertyText DeviceDate { get; }
        IPropertyText DeviceType { get; }
        IPropertyText ErrorCode { get; }
        IPropertyText ErrorDate { get; }
        IPropertyText InstallationDate { get; }
        IPropertyText InstallationLocation { get; }
        IPropertyText Medium { get; }
        IPropertyText SerialNumber { get; }
        IPropertyText SoftwareVersion { get; }
    }
}
