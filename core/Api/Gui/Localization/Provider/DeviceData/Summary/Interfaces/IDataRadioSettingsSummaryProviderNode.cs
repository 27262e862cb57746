/*
 * Groups IPropertyText labels for radio settings: AES coding and key, RF mode and system, and the
 * walk-by options. ISummaryEditorPageRadioSettingsProviderNode extends it with a Button label.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;


namespace Taldetec.Api.Gui.Localization.Provider.DeviceData.Summary.Interfaces
{
    public interface IDataRadioSettingsSummaryProviderNode
    {
        IPropertyText AesCodingAllowed { get; }
        IPropertyText AesKey { get; }
        IPropertyText RfMode { get; }
        IPropertyText RfSystem { get; }

        IPropertyText WalkbyDelayDays { get; }
        IPropertyText WalkbyHours { get; }
        IPropertyText WalkbyTypeOfRead { get; }

        IPropertyText WalkbyNoTransmission { get; }
    }
}
