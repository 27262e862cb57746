/*
 * Gives the connection-not-established message, key 15022 of the unqualified ml type; this getter
 * does no substitution on the "{99}" marker between its two parts.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FailedResultConnectionNotEstablishedNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(15022, "Communication with the device has not been established.{99}Check the communication settings and the physical connection to the device. Please repeat the process."); }
        }
    }
}
