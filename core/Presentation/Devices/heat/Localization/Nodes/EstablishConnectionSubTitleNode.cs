/*
 * Pairs two texts through ILocalizationResultText: Text gives "Opening communication interface..."
 * (key 12) and Result gives "Communication interface opened." (key 15), both from Taldetec.Api.ml.
 */
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class EstablishConnectionSubTitleNode : ILocalizationResultText
    {
        public string Text
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(12, "Opening communication interface..."); }
        }

        public string Result
        {
            get { return MultiLangBase<Taldetec.Api.ml>.ml_string(15, "Communication interface opened."); }
        }
    }
}
