/*
 * Groups the IPropertyText titles of the six device actions. Configuring has separate single and
 * multi device titles here, unlike the single ConfigureDevice in the result nodes.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Title.Interfaces
{
    public interface ISummaryActionTitleProviderNode
    {
        IPropertyText ReadDeviceDataTitle { get; }
        IPropertyText SingleConfigDeviceTitle { get; }
        IPropertyText MultiConfigDeviceTitle { get; }
        IPropertyText ClearErrorsTitle { get; }
        IPropertyText SetToDefaultTitle { get; }
        IPropertyText SendRadioTelegramsTitle { get; }
    }
}
