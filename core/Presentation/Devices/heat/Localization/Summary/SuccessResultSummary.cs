/*
 * Holds the success result labels: one for ReadDevice, one for ParamDevice and one for a forwarded
 * device. Each is a node created once per summary and never replaced. All three are reachable only
 * through explicit ISuccessResultSummary members, so callers must go through the interface.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class SuccessResultSummary : BaseProviderSummary, ISuccessResultSummary
    {
        private readonly ILocalizationText _readDevice = new SuccessResultReadDeviceNode();
        ILocalizationText ISuccessResultSummary.ReadDevice
        {
            get { return _readDevice; }
        }


        private readonly ILocalizationText _paramDevice = new SuccessResultParamDeviceNode();
        ILocalizationText ISuccessResultSummary.ParamDevice
        {
            get { return _paramDevice; }
        }

        private readonly ILocalizationText _forwardedDevice = new SuccessForwardedDeviceNode();
        ILocalizationText ISuccessResultSummary.ForwardedDevice
        {
            get { return _forwardedDevice; }
        }
    }
}
