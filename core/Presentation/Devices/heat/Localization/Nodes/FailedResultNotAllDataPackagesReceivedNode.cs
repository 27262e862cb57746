/*
 * Returns the incomplete-configuration message, key 18 of Taldetec.Api.ml; this getter does no
 * substitution on the "{99}" marker between its sentences.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FailedResultNotAllDataPackagesReceivedNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(18, "Meter configuration has not been completed.{99}Processing of the data read-back is not completed. Please repeat the process."); }
        }
    }
}
