/*
 * Provides the two command titles that InteractionSummary.GetTitle chooses between, one for
 * ReadDevice and one for ParamDevice. Both nodes are created with the summary and reachable only
 * through explicit IInteractionTitleSummary members.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class InteractionTitleSummary : IInteractionTitleSummary
    {
        #region IInteractionSummary impl.

        private readonly ILocalizationText readDeviceTitle = new ReadDeviceTitleNode();
        ILocalizationText IInteractionTitleSummary.ReadDeviceTitle
        {
            get { return readDeviceTitle; }
        }

        private readonly ILocalizationText paramDeviceTitle = new ParamDeviceTitleNode();
        ILocalizationText IInteractionTitleSummary.ParamDeviceTitle
        {
            get { return paramDeviceTitle; }
        }

        #endregion //IInteractionSummar
    }
}
