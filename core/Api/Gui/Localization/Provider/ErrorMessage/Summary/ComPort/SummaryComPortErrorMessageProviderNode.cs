/*
 * Wraps the communication-failure node as the COM port error summary. TotalMessage reads that
 * node's Text on every call rather than storing the result.
 */
using Taldetec.Api.Gui.Localization.BaseLib.Properties;
using Taldetec.Api.Gui.Localization.Provider.ErrorMessage.Nodes;
using Taldetec.Api.Gui.Localization.Provider.ErrorMessage.Summary.ComPort.Interfaces;

namespace Taldetec.Api.Gui.Localization.Provider.ErrorMessage.Summary.ComPort
{
    public sealed class SummaryComPortErrorMessageProviderNode : ISummaryComPortErrorMessageProviderNode
    {
        public IPropertyText ComPortNotAvailable { get; private set; }
        /// <summary>
        /// Text is read through the IPropertyText-typed property, which is how the node's
        /// explicitly implemented Text can be reached.
        /// </summary>
        public string TotalMessage { get { return ComPortNotAvailable.Text; } }

        public SummaryComPortErrorMessageProviderNode()
        {
            InitInstance();
        }

        private void InitInstance()
        {
            ComPortNotAvailable = new CommunicationSettingsFailedProviderNode();
        }
    }
}
