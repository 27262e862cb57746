namespace Taldetec.Presentation.Controls.Editors
{   public enum EditorState
    {   None = 0,
        /// <summary>
        /// These values report how a displayed value compares with what was expected, or whether
        /// reading it failed.
        /// </summary>
        Expected,
        Unexpected,
        Error,
        Unknown
    }
}
