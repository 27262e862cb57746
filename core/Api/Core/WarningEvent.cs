namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// An error report of severity Warning.
    /// </summary>
    public class WarningEvent : ErrorEventArgs
    {
        public WarningEvent(Enum errId_)
            : base(errId_, ESeverity.Warning)
        {
        }

        public WarningEvent(System.Exception exception_)
            : base(exception_, ESeverity.Warning)
        {
        }
    }
}
