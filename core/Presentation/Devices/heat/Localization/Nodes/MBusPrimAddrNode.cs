/*
 * Returns the "M-Bus primary address" label, key 96 of Taldetec.Api.ml.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class MBusPrimAddrNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(96, "M-Bus primary address"); }
        }
    }
}
