/*
 * Returns the notice, key 1272 of the unqualified ml type, that the read data come from another
 * component whose mask has been opened; this getter does no substitution on the "{99}" marker.
 */
using System.Linq;
using Taldetec.Api.MultiLang;
using Taldetec.Presentation.Localization.Interfaces;

namespace Taldetec.Presentation.Devices.heat.Localization.Nodes
{
    class SuccessForwardedDeviceNode : ILocalizationText
    {
        public string Text
        {
            get { return MultiLangBase<ml>.ml_string(1272, "Read device data are from other component.{99}Corresponding device mask has been opened."); }
        }
    }
}
