/*
 * Declares a picture box with a read-write EditorStateValues Value, in which Valid is the same
 * value as Expected.
 */
using Taldetec.Api.Gui.Design.Base.View.Controls.PictureBoxBase.Interfaces;


namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems.Interfaces
{
    public interface IEditorStatus : IPictureBoxBase, IPropertyImage
    {
        EditorStateValues Value { get; set; }

    }
}
