/*
 * Provides the COM port unavailable text as an IPropertyText, and TotalMessage as a plain string
 * rather than a property node.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;

namespace Taldetec.Api.Gui.Localization.Provider.ErrorMessage.Summary.ComPort.Interfaces
{
    public interface ISummaryComPortErrorMessageProviderNode
    {
        IPropertyText ComPortNotAvailable { get; }

        #region segment for API 3.0 matching; begin

        string TotalMessage { get; }

        #endregion; segment for API 3.0 matching; end
    }
}
