/*
 * Abstract base for data points: every subclass must supply a readable and writable title, value,
 * unit text and editor state.
 */
using Taldetec.Presentation.Controls.Editors;
using Taldetec.Presentation.Pattern.DataPoints.Interfaces;

namespace Taldetec.Presentation.Pattern.DataPoints
{
    internal abstract class BaseDataPoint : IBaseDataPoint
    {
        public abstract string Title { get; set; }
        public abstract string Value { get; set; }
        public abstract string Unit { get; set; }
        public abstract EditorState Status { get; set; }
    }
}
