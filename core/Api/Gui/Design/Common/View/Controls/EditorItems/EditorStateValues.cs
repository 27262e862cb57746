namespace Taldetec.Api.Gui.Design.Common.View.Controls.EditorItems
{
    /// <summary>
    /// Editor states; the member list matches DataState one for one.
    /// </summary>
    [System.Serializable()]
    public enum EditorStateValues
    {
        None = 0,
        Expected,
        Unexpected,
        UnexpectedError,
        Unknown,

        // names the device designs (006) use for the same states
        Valid = Expected,
        Invalid = UnexpectedError,
    }
}
