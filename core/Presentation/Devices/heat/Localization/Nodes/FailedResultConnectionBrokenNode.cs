/*
 * Gives the lost-communication message, key 15021 of the unqualified ml type; this getter does no
 * substitution on the "{99}" marker before the infrared-head advice.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FailedResultConnectionBrokenNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15021, "Communication with the device has been lost.{99}Note that the infrared head has to be directed towards the device during the whole process. Please check the physical connection and the device and try again."); }
        }
    }
}
