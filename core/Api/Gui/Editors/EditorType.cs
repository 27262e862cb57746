/*
 * Serializable int enum in which Viewer is 0 and Editor is 1.
 */
namespace Taldetec.Api.Gui.Editors
{
    [System.Serializable()]
    public enum EditorType : int
    {
        Viewer = 0,
        Editor,
    }
}
