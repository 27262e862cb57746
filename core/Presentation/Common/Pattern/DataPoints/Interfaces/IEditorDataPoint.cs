/*
 * Internal data point bound to a labeled editor, read through Editor, on top of the clear, update
 * and title operations.
 */
using Taldetec.Presentation.Common.Controls.Editors.Interfaces;
using Taldetec.Presentation.Controls.Editors;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Common.Pattern.DataPoints.Interfaces
{
    interface IEditorDataPoint : ICommonDataPoint, IBaseDataPoint
    {
        IBaseLabelEditor Editor { get; }
    }
}
