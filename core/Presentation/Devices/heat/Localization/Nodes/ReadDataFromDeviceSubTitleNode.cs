/*
 * Pairs "Reading device data..." as Text (key 14) with "Device data successfully read." as Result
 * (key 16), both from Taldetec.Api.ml, through ILocalizationResultText.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class ReadDataFromDeviceSubTitleNode : ILocalizationResultText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(14, "Reading device data..."); }
        }

        public string Result
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(16, "Device data successfully read."); }
        }
    }
}
