/*
 * Holds the error result text for each of five actions. The fatal error, success and
 * warning-failed nodes declare the same five members.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Result.Nodes.Interfaces
{
    public interface ISummaryActionResultErrorProviderNode
    {
        IPropertyText ClearErrors { get; }
        IPropertyText ConfigureDevice { get; }
        IPropertyText ReadDeviceData { get; }
        IPropertyText SendRadioTelegrams { get; }
        IPropertyText SetToDefault { get; }
    }
}
