/*
 * Returns the date-mismatch message, key 11 of Taldetec.Api.ml; this getter does no substitution
 * on its "{99}" marker.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorMessageDateMismatch : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(11, "Device and computer dates are different - one of them is incorrect! {99}Correct the error and repeat the process."); }
        }
    }
}
