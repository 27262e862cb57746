namespace Taldetec.Api.Core
{
    using System;

    /// <summary>
    /// Reports an error of a running action either by an error id (EnumData) or by the exception
    /// that caused it (ExceptionReason), together with its severity.
    /// </summary>
    public class ErrorEventArgs : EventArgs
    {
        /// <summary>
        /// Severity of a reported error. The plugins name the same levels differently; those names
        /// stand for the level the heat plugin uses for the same errors (device and port errors
        /// are warnings there).
        /// </summary>
        public enum ESeverity
        {
            None = 0,
            Info = 1,
            Lite = Info,
            Comment = Info,
            Warning = 2,
            UserError = Warning,
            High = Warning,
            Critical = Warning,
            ACTION = Warning,
            Modules = Warning,
            Error = 3,
            ErrorFromDevice = Error,
            Severe = Error,
            FatalError = 4,
            Fatal = FatalError
        }

        #region properties
        public Enum EnumData { get; private set; }
        public System.Exception ExceptionReason { get; private set; }
        public ESeverity ErrorLevel { get; private set; }
        #endregion

        #region methods
        public ErrorEventArgs(Enum errId_, ESeverity severity_)
        {
            EnumData = errId_;
            ErrorLevel = severity_;
        }

        public ErrorEventArgs(System.Exception exception_, ESeverity severity_)
        {
            ExceptionReason = exception_;
            ErrorLevel = severity_;
        }

        public override string ToString()
        {
            return string.Format("{0}: {1}", ErrorLevel,
                EnumData != null ? EnumData.ToString() : (ExceptionReason != null ? ExceptionReason.Message : string.Empty));
        }
        #endregion
    }
}
