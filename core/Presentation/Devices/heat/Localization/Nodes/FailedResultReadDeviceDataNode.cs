/*
 * Returns the failed-readout text, key 19 of Taldetec.Api.ml, fetched again on each read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class FailedResultReadDeviceDataNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(19, "Reading the device data failed!"); }
        }
    }
}
