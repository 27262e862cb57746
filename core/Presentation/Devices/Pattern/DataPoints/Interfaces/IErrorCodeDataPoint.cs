/*
 * Internal data point contract that adds a read-only StatusValue string to the
 * IUdfEditorDataPoint, editor and common data point interfaces.
 */
using Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.DataPoints.Interfaces
{
    interface IErrorCodeDataPoint : IUdfEditorDataPoint, IEditorDataPoint, ICommonDataPoint, IBaseDataPoint
    {
        string StatusValue { get; }
    }
}
