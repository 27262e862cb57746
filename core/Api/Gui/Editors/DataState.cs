/*
 * Serializable states numbered 0 to 4, in the same order as the first five EditorStateValues.
 */
namespace Taldetec.Api.Gui.Editors
{
    [System.Serializable()]
    public enum DataState
    {
        None = 0,
        Expected,
        Unexpected,
        UnexpectedError,
        Unknown
    }
}
