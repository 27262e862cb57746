namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// An error report of severity Info.
    /// </summary>
    public class InfoEvent : ErrorEventArgs
    {
        public InfoEvent(Enum errId_)
            : base(errId_, ESeverity.Info)
        {
        }

        public InfoEvent(System.Exception exception_)
            : base(exception_, ESeverity.Info)
        {
        }
    }
}
