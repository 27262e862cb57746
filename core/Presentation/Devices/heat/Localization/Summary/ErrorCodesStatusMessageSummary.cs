/*
 * Builds the status messages shown for five device error codes. Each explicit interface property
 * reads the localized text of its own error node, trims it, makes sure it ends in a period, and
 * appends the shared follow-up text on a new line. The node objects are created once per instance,
 * but their Text is read again on every property access.
 */
using System;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class ErrorCodesStatusMessageSummary : BaseProviderSummary, IErrorCodesStatusMessageSummary
	{
        private readonly ILocalizationText _error01 = new GeneralElectronicFailureNode();
        private readonly ILocalizationText _error06 = new FlowSensorIsBrokenNode();
        private readonly ILocalizationText _error07 = new FlowSensorShortCircuitNode();
        private readonly ILocalizationText _error08 = new ReturnSensorIsBrokenNode();
        private readonly ILocalizationText _error09 = new ReturnSensorShortCircuitNode();
        /// <summary>
        /// The follow-up text is shared by all five messages and is appended exactly as the node
        /// returns it, with no trimming or punctuation handling.
        /// </summary>
        private readonly ILocalizationText _followUp = new ReplaceMeasuringDeviceNode();
		#region Interface IErrorCodesStatusMessageSummary Members

        string IErrorCodesStatusMessageSummary.DeviceErrorCode01
        {
            get
            {
                // Trimming comes before the period check, so trailing blanks cannot hide an
                // existing period. An empty text becomes a lone period.
                string error = _error01.Text.Trim();
                if (!error.EndsWith("." , StringComparison.CurrentCultureIgnoreCase))
                    error += ".";
                // Argument index 2 is the newline, so the output order is error, line break,
                // follow-up. For example, a node text of " Sensor fault " gives "Sensor fault.",
                // then a new line, then the follow-up text.
                return String.Format("{0}{2}{1}", error, _followUp.Text, Environment.NewLine);
            }
        }

        string IErrorCodesStatusMessageSummary.DeviceErrorCode06
        {
            get {
                string error = _error06.Text.Trim();
                if (!error.EndsWith("." , StringComparison.CurrentCultureIgnoreCase))
                    error += ".";
                return String.Format("{0}{2}{1}", error, _followUp.Text, Environment.NewLine);
            }
        }

        string IErrorCodesStatusMessageSummary.DeviceErrorCode07
        {
            get {
                string error = _error07.Text.Trim();
                if (!error.EndsWith("." , StringComparison.CurrentCultureIgnoreCase))
                    error += ".";
                return String.Format("{0}{2}{1}", error, _followUp.Text, Environment.NewLine);
            }
        }

        string IErrorCodesStatusMessageSummary.DeviceErrorCode08
        {
            get {
                string error = _error08.Text.Trim();
                if (!error.EndsWith("." , StringComparison.CurrentCultureIgnoreCase))
                    error += ".";
                return String.Format("{0}{2}{1}", error, _followUp.Text, Environment.NewLine);
            }
        }

        string IErrorCodesStatusMessageSummary.DeviceErrorCode09
        {
            get {
                string error = _error09.Text.Trim();
                if (!error.EndsWith("." , StringComparison.CurrentCultureIgnoreCase))
                    error += ".";
                return String.Format("{0}{2}{1}", error, _followUp.Text, Environment.NewLine);
            }
        }
		#endregion
        #region Constructors

		public ErrorCodesStatusMessageSummary()
			: base()
		{
		}

        #endregion

	}
}
