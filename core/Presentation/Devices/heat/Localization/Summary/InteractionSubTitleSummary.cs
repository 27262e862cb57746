/*
 * Holds four step subtitle nodes typed as ILocalizationResultText, which carry a Result string
 * alongside Text. InteractionSummary picks one node per EAction and reads Text in GetSubTitleText
 * and Result in GetSubTitleResult. WriteDataIntoDevice serves four actions there: write, reset,
 * shutdown and config. Unlike the result summaries, this class does not derive from
 * BaseProviderSummary.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class InteractionSubTitleSummary : IInteractionSubTitleSummary
    {
        private readonly ILocalizationResultText _establishConnection = new EstablishConnectionSubTitleNode();
        ILocalizationResultText IInteractionSubTitleSummary.EstablishConnection
        {
            get { return _establishConnection; }
        }

        private readonly ILocalizationResultText _readDataFromDevice = new ReadDataFromDeviceSubTitleNode();
        ILocalizationResultText IInteractionSubTitleSummary.ReadDataFromDevice
        {
            get { return _readDataFromDevice; }
        }

        private readonly ILocalizationResultText _writeDataIntoDevice = new WriteDataIntoDeviceSubTitleNode();
        ILocalizationResultText IInteractionSubTitleSummary.WriteDataIntoDevice
        {
            get { return _writeDataIntoDevice; }
        }

        private readonly ILocalizationResultText _verifyData = new VerifyDataSubTitleNode();
        ILocalizationResultText IInteractionSubTitleSummary.VerifyData
        {
            get { return _verifyData; }
        }

    }
}
