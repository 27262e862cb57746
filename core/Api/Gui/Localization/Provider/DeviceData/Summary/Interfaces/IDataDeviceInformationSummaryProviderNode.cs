/*
 * Groups the get-only IPropertyText labels for device information fields. These run from the
 * measuring algorithm and sensor settings through the factor values and the summer month to flags
 * such as battery warning suppression, plus the device name.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IDataDeviceInformationSummaryProviderNode
    {
        IPropertyText MeasureAlgorithm { get; }
        IPropertyText SensorType { get; }
        IPropertyText SensorCategory { get; }
        IPropertyText KFactor { get; }
        IPropertyText Kchf { get; }
        IPropertyText Kc2F { get; }
        IPropertyText Kq { get; }
        IPropertyText SummerMonth { get; }
        IPropertyText WheelCounterBehavior { get; }
        IPropertyText SuppressBatteryWarning { get; }
        IPropertyText ShowPlainText { get; }
        IPropertyText SuppressValueDuringError { get; }
        /// <summary>
        /// The three open dates are separate numbered members, not a collection, so adding a fourth
        /// needs a new member.
        /// </summary>
        IPropertyText OpenDate1 { get; }
        IPropertyText OpenDate2 { get; }
        IPropertyText OpenDate3 { get; }

        IPropertyText DeviceName { get; }
    }
}
