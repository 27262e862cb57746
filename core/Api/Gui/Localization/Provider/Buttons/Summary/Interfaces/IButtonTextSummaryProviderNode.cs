/*
 * Groups button texts. Close is a plain IPropertyText, while the read and configure entries use
 * IPropertyBtnText.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.Buttons.Summary.Interfaces
{

    public interface IButtonTextSummaryProviderNode
    {
        IPropertyText Close { get; }
        IPropertyBtnText ReadDeviceData { get; }
        IPropertyBtnText SingleConfigureDevice { get; }
        IPropertyBtnText MultiConfigureDevice { get; }
    }

}
