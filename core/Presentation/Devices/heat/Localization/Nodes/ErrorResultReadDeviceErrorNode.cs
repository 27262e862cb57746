/*
 * Returns the read error text from key 1236 of Taldetec.Api.Gui.ml, the only class in this folder
 * that draws on that type.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ErrorResultReadDeviceErrorNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.Gui.ml>.ml_string(1236, "Error while reading device data!"); }
        }
    }
}
