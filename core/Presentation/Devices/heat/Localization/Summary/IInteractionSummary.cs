using Taldetec.Api.Common.Commands;
using Taldetec.Api.Threading;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    /// <summary>
    /// The <see langword="interface"/> for interaction summary localization to the diagnose panel control.
    /// </summary>
    internal interface IInteractionSummary
    {
        /// <summary>
        /// Turns command types and actions into plain strings for the diagnose panel.
        /// </summary>
        string GetTitle(ECommandType cmdType_);
        string GetSubTitleText(EAction actionId_);
        string GetSubTitleResult(EAction actionId_);
    }
}
