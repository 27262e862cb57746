namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// An error report of severity Error.
    /// </summary>
    public class ErrorEvent : ErrorEventArgs
    {
        public ErrorEvent(Enum errId_)
            : base(errId_, ESeverity.Error)
        {
        }

        public ErrorEvent(System.Exception exception_)
            : base(exception_, ESeverity.Error)
        {
        }
    }
}
