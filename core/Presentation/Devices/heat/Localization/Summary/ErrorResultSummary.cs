/*
 * Holds the error result labels for the ReadDevice and ParamDevice commands, each split into an
 * ordinary and a fatal variant. The four nodes are created once per summary and never replaced.
 * They are reachable only through explicit IErrorResultSummary members, so code holding the
 * concrete class type cannot read them.
 */
using Taldetec.Presentation.Devices.heat.Localization.Nodes;
using Taldetec.Presentation.Localization.Interfaces;
using Taldetec.Presentation.Localization.Summary;

namespace Taldetec.Presentation.Devices.heat.Localization.Summary
{
    internal class ErrorResultSummary : BaseProviderSummary, IErrorResultSummary
    {
        private readonly ILocalizationText _readDeviceError = new ErrorResultReadDeviceErrorNode();
        ILocalizationText IErrorResultSummary.ReadDeviceError
        {
            get { return _readDeviceError; }
        }


        private readonly ILocalizationText _readDeviceFatalError = new ErrorResultReadDeviceFatalErrorNode();
        ILocalizationText IErrorResultSummary.ReadDeviceFatalError
        {
            get { return _readDeviceFatalError; }
        }


        private readonly ILocalizationText _paramDeviceError = new ErrorResultParamDeviceErrorNode();
        ILocalizationText IErrorResultSummary.ParamDeviceError
        {
            get { return _paramDeviceError; }
        }


        private readonly ILocalizationText _paramDeviceFatalError = new ErrorResultParamDeviceFatalErrorNode();
        ILocalizationText IErrorResultSummary.ParamDeviceFatalError
        {
            get { return _paramDeviceFatalError; }
        }

    }
}
