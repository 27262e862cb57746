/*
 * Groups the result message summaries: plain and forwarded success share one type, and failed and
 * error results each have their own.
 */
using Taldetec.Presentation.Devices.heat.Localization.Summary;

namespace Taldetec.Presentation.Heat5.Localization.Summary
{
    internal interface IResultMessageSummary
    {
        ISuccessResultSummary SuccessResult { get; }
        ISuccessResultSummary SuccessForwardedResult { get; }
        IFailedResultSummary FailedResult { get; }
        IErrorResultSummary ErrorResult { get; }
    }
}
