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
        Unknown,

        // names the label editors use for the same states
        DontCare = None,
        ExpectedValue = Expected,
        NotExpectedValue = Unexpected,

        // names the heat data points use for the same states
        NoValue = None,
        Inactive = None,
        Forbidden = Unknown,
        Comm_Error = Error,
    }
}
