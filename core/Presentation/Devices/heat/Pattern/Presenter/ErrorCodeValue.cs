/*
 * Turns the heat meter error code item into display text for a label editor. Two overrides supply
 * that text: one builds a short editor text from an error group number, the other picks a
 * localized status message for an error code from a shared summary object. Both fall back to an
 * empty string for unhandled input or when anything inside them throws.
 */
using Taldetec.Api.Data.DataItems;
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Devices.heat.Localization;
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Devices.heat.Localization.Summary;
using Taldetec.Presentation.Devices.heat.Localization.Summary.Interfaces;
using Taldetec.Presentation.Devices.Pattern.DataPoints;

namespace Taldetec.Presentation.Devices.heat.Pattern.Presenter
{
    internal sealed class ErrorCodeValue : ErrorCodeDataPointHeat
    {
        private static readonly Presentation.Localization.Interfaces.ILocalizationText Translated = new ErrorCodeNode();
        /// <summary>
        /// Created once and shared by all instances. Its message properties are read on each call
        /// rather than stored here.
        /// </summary>
        private static readonly IErrorCodesStatusMessageSummary StatusMessage = new ErrorCodesStatusMessageSummary();

        /// <summary>
        /// Main constructor.
        /// </summary>
        internal ErrorCodeValue( IBaseLabelEditor editor_ )
              : base( EDataItem.ErrorCode, editor_ )
        {
            this.TranslatedText = Translated.Text;
        }

        /// <summary>
        /// Returns the editor message.
        /// </summary>
        /// <param name="errorGroup_">the error code</param>
        /// <returns>editor message</returns>
        protected override string GenerateEditorValueMessage( int errorGroup_ )
        {
            // Empty stays the result for zero and negative groups and after any exception.
            var result = string.Empty;

            try
            {
                if ( errorGroup_ > 0 )
                {
                    // The format gives at least two digits. For example, 7 gives "Error 07" and
                    // 123 stays "Error 123". The word itself is fixed text and is not localized.
                    result = string.Format( "Error {0:00}", errorGroup_ );
                }
            }
            catch
            {
                result = string.Empty;
            }

            return result;
        }

        /// <summary>
        /// Returns the status message.
        /// </summary>
        /// <param name="errorCode_">the error code</param>
        /// <returns>status message</returns>
        protected override string GenerateStatusValueMessage( int errorCode_ )
        {
            var result = string.Empty;

            try
            {
                // Only codes 1, 6, 7, 8 and 9 map to a message. Any other code, including 0 and 2
                // to 5, leaves the result empty.
                switch ( errorCode_ )
                {
                    case 1:
                        result = StatusMessage.DeviceErrorCode01;
                        break;
                    case 6:
                        result = StatusMessage.DeviceErrorCode06;
                        break;
                    case 7:
                        result = StatusMessage.DeviceErrorCode07;
                        break;
                    case 8:
                        result = StatusMessage.DeviceErrorCode08;
                        break;
                    case 9:
                        result = StatusMessage.DeviceErrorCode09;
                        break;
                }
            }
            catch
            {
                // A failing message lookup yields an empty string instead of propagating the
                // exception.
                result = string.Empty;
            }

            return result;
        }
    }
}
