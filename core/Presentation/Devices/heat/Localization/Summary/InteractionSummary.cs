/*
 * Maps device commands and interaction steps to display strings. GetTitle turns an ECommandType
 * into the read or param title taken from an InteractionTitleSummary. GetSubTitleText and
 * GetSubTitleResult turn an EAction into the Text or the Result of one of four subtitle nodes.
 * Both helper summaries are created once per instance. Any value without a case does not throw:
 * the method logs a warning and returns a German notice, saying no texts are stored yet, as the
 * string itself.
 */
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Extensions;
using Taldetec.Api.Logging;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class InteractionSummary : IInteractionSummary
    {
        #region private fields

        /// <summary>
        /// This static logger is shared by all instances and used only by the three default
        /// branches.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(InteractionSummary));

        private readonly IInteractionTitleSummary _titleNodes = new InteractionTitleSummary();
        private readonly IInteractionSubTitleSummary _subTitleNodes = new InteractionSubTitleSummary();

        #endregion //private fields

        #region IInteractionSummary impl.

        string IInteractionSummary.GetTitle(ECommandType cmdType_)
        {
            string strTitle;
            switch (cmdType_)
            {
                case ECommandType.ReadDevice:
                    strTitle = _titleNodes.ReadDeviceTitle.Text;
                    break;

                case ECommandType.ParamDevice:
                    strTitle = _titleNodes.ParamDeviceTitle.Text;
                    break;

                default:
                    // {0} takes cmdType_.GetName(true), and {1} takes the enum formatted by
                    // string.Format, which gives the member name, or the plain number for an
                    // undefined value. For example, an undefined ECommandType 99 puts "99" after
                    // the equals sign.
                    string strMsg = string.Format("Für den Gerätebefehl '{0}'={1} sind noch keine Texte hinterlegt!", cmdType_.GetName(true), cmdType_
                        );
                    _log.Warn("InteractionSummary.GetTitle: " + strMsg);
                    strTitle = strMsg;
                    break;
            }
            return strTitle;
        }

        string IInteractionSummary.GetSubTitleText(EAction actionId_)
        {
            string strTitle;
            switch (actionId_)
            {
                case EAction.EstablishConnection:
                    strTitle = _subTitleNodes.EstablishConnection.Text;
                    break;

                case EAction.ReadFromDevice:
                    strTitle = _subTitleNodes.ReadDataFromDevice.Text;
                    break;

                // Four actions share the WriteDataIntoDevice node, so reset, shutdown and config
                // steps show the same subtitle as a write. A new action needs a case here and in
                // GetSubTitleResult, or it falls into the warning branch.
                case EAction.WriteDataIndoDevice:
                case EAction.ResetDevice:
                case EAction.Shutdown:
                case EAction.ConfigDevice:
                    strTitle = _subTitleNodes.WriteDataIntoDevice.Text;
                    break;

                case EAction.VerifyData:
                    strTitle = _subTitleNodes.VerifyData.Text;
                    break;

                default:
                    string strMsg = string.Format("Für die Aktion {0} sind noch keine Texte hinterlegt!", actionId_);
                    _log.Warn("InteractionSummary.GetSubTitleText: " + strMsg);
                    strTitle = strMsg;
                    break;
            }
            return strTitle;
        }

        /// <summary>
        /// This method mirrors GetSubTitleText case for case but reads Result, so the two switches
        /// must be kept in step.
        /// </summary>
        string IInteractionSummary.GetSubTitleResult(EAction actionId_)
        {
            string strTitle;
            switch (actionId_)
            {
                case EAction.EstablishConnection:
                    strTitle = _subTitleNodes.EstablishConnection.Result;
                    break;

                case EAction.ReadFromDevice:
                    strTitle = _subTitleNodes.ReadDataFromDevice.Result;
                    break;

                case EAction.WriteDataIndoDevice:
                case EAction.ResetDevice:
                case EAction.Shutdown:
                case EAction.ConfigDevice:
                    strTitle = _subTitleNodes.WriteDataIntoDevice.Result;
                    break;

                case EAction.VerifyData:
                    strTitle = _subTitleNodes.VerifyData.Result;
                    break;

                // The notice wording differs from GetSubTitleText, saying no results are stored
                // rather than no texts, which shows in the log which of the two lookups failed.
                default:
                    string strMsg = string.Format("Für die Aktion {0} sind noch keine Ergebnisse hinterlegt!", actionId_);
                    _log.Warn("InteractionSummary.GetSubTitleResult: " + strMsg);
                    strTitle = strMsg;
                    break;
            }
            return strTitle;
        }

        #endregion //IInteractionSummary impl.
    }
}
