/*
 * Groups IPropertyResText entries for each action: establishing a connection, reading, verifying,
 * writing, clearing errors, setting to default and sending radio telegrams.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Action_Definitions.Interfaces
{ 
    public interface ISummaryActionDefinitionsProviderNode
    {
        IPropertyResText ClearErrors { get; }
        IPropertyResText  VerifyData { get; }
        IPropertyResText  EstablishingConnection { get; }
        IPropertyResText ReadDataFromDevice { get; }
        IPropertyResText SendRadioTelegrams { get; }
        IPropertyResText SetToDefault { get; }
        IPropertyResText WriteDataIntoDevice { get; }
    }
}
