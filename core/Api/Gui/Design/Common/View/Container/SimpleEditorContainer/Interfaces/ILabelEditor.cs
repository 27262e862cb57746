/*
 * Extends the heading editor with value and unit labels and a status picture whose Value is an
 * EditorStateValues.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.LabelBase.Interfaces;
using Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Container.SimpleEditorContainer.Interfaces
{
    public interface ILabelEditor : ILabelEditorHeading
    {
        ILabelBase Value { get; }
        ILabelBase Unit { get; }

        IEditorStatus Status { get; }
    }
}
