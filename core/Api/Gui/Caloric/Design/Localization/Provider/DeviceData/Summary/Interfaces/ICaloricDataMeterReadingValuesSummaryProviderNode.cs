/*
 * Extends the shared meter reading values summary node with nine localized text properties
 * specific to caloric devices.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces;

namespace Taldetec.Api.Gui.Caloric.Design.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface ICaloricDataMeterReadingValuesSummaryProviderNode : IDataMeterReadingValuesSummaryProviderNode
    {
        /// <summary>
        /// The last season's maximum and minimum temperatures each come as a group of three texts:
        /// a counter, a date and the temperature itself.
        /// </summary>
        IPropertyText LastSaisonMaxTempCounter           { get; }
        IPropertyText LastSaisonMaxTempDate              { get; }
        IPropertyText LastSaisonMaxTemp                  { get; }
        IPropertyText LastSaisonMinTempCounter           { get; }
        IPropertyText LastSaisonMinTempDate              { get; }
        IPropertyText LastSaisonMinTemp                  { get; }
        /// <summary>
        /// Next come the two limit texts and the previous cut-off date text, all read-only
        /// IPropertyText entries.
        /// </summary>
        IPropertyText MaxTempUpperLimit                  { get; }
        IPropertyText MinTempLowerLimit                  { get; }
        IPropertyText PreviousCutOffDate                 { get; }
    }
}
