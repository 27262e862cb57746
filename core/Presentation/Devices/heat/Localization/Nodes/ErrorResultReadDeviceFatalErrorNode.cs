/*
 * Returns the fatal read error text, key 21 of Taldetec.Api.ml, calling ml_string again on each
 * read of Text.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorResultReadDeviceFatalErrorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(21, "Fatal error while reading the device data!"); }
        }
    }
}
