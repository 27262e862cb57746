namespace Taldetec.Api.Gui.Editors
{
    /// <summary>
    /// Marks an editor whose value is chosen only in its drop-down: the property grid disables
    /// typing into its text box.
    /// </summary>
    public interface IEditorValueNotEditable
    {
    }
}
