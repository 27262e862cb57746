/*
 * Holds the labels for failed interactions. Three cover transport outcomes: the connection not
 * established, the connection broken, and not all data packages received. Two cover the
 * ParamDevice and ReadDeviceData commands. Each node is created with the summary, never replaced,
 * and exposed only through explicit IFailedResultSummary members.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class FailedResultSummary : BaseProviderSummary, IFailedResultSummary
    {
        private readonly ILocalizationText _connectionNotEstablished = new FailedResultConnectionNotEstablishedNode();
        ILocalizationText IFailedResultSummary.ConnectionNotEstablished
        {
            get { return _connectionNotEstablished; }
        }


        private readonly ILocalizationText _connectionBroken = new FailedResultConnectionBrokenNode();
        ILocalizationText IFailedResultSummary.ConnectionBroken
        {
            get { return _connectionBroken; }
        }


        private readonly ILocalizationText _notAllDataPackagesReceived = new FailedResultNotAllDataPackagesReceivedNode();
        ILocalizationText IFailedResultSummary.NotAllDataPackagesReceived
        {
            get { return _notAllDataPackagesReceived; }
        }


        /// <summary>
        /// This ParamDevice node is a different type from the ParamDevice nodes in
        /// SuccessResultSummary and ErrorResultSummary, so each outcome keeps its own text.
        /// </summary>
        private readonly ILocalizationText _paramDevice = new FailedResultParamDeviceNode();
        ILocalizationText IFailedResultSummary.ParamDevice
        {
            get { return _paramDevice; }
        }


        private readonly ILocalizationText _readDeviceData = new FailedResultReadDeviceDataNode();
        ILocalizationText IFailedResultSummary.ReadDeviceData
        {
            get { return _readDeviceData; }
        }

    }
}
