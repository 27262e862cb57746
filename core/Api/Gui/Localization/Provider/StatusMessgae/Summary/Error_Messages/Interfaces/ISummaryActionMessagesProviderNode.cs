/*
 * Groups the IPropertyText status messages for connection, date and compare mismatches, device
 * identity and compatibility, missing write data, unexpected answers, aborts, retry, and
 * unexpected and internal errors. The not-compatible clone device message comes as a richer node
 * of its own, with one string per reason.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Nodes.Error_Messages.Interfaces;


namespace Taldetec.Api.Gui.Localization.Provider.StatusMessgae.Summary.Error_Messages.Interfaces
{ 
    public interface ISummaryActionMessagesProviderNode
    {
        IPropertyText ConnectionNotAvailable { get; }
        IPropertyText DateMismatch { get; }
        IPropertyText CompareWasNotOk { get; }
        IPropertyText DeviceNotEqualIdentification { get; }
        IPropertyText NoDataForWrite { get; }
        IPropertyText NotCompatibleDataSets { get; }
        IPropertyText NotCompatibleDevice { get; }
        IPropertyText NotExpectedAnswer { get; }
        IPropertyText NotSupportedDevice { get; }
        IPropertyText ProcessAborted { get; }
        IPropertyText TryAgain { get; }
        IPropertyText UnexpectedError { get; }
        IPropertyText InternalError { get; }

        // Special Provides

        IErrorMessageNotCompatibleCloneDeviceProviderNode NotCompatibleCloneDevice { get; }
    }
}
