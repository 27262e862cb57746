using System;

namespace Taldetec.Api.Exceptions
{
    /// <summary>
    /// Error text is not stored here; Message rebuilds it on every read from ErrorId and
    /// ErrorParams through TaldetecExceptionDisplay, using the fixed texts in TranslateId.
    /// </summary>
    public class TaldetecException : System.Exception
    {
        public enum Category
        {
            None = 0,
            User,
            System,
            Application
        }

        /// <summary>
        /// TaldetecExceptionShow maps None to a debug log entry with no icon, and both Error and
        /// FatalError to the error icon; any other value makes it throw.
        /// </summary>
        public enum Level
        {
            None = 0,
            Warning,
            Error,
            FatalError
        }

        /// <summary>
        /// a constructor with all arguments and level/category
        /// </summary>
        /// <param name="errorId_">a unique number that describes what exception has occoured. You find it in flexim.ini in the sections Error_ID_numeric and Error_struct</param>
        /// <param name="errorCategory_">an enum-element that determines the category of the exception - see also enum Category</param>
        /// <param name="errorLevel_">an enum-element that determines the severety of the exception - see also enum Level</param>
        /// <param name="originalException_">the originally exception that caused this error - be as precise as possible</param>
        /// <param name="errorParams_">a string array with parameters. These are used to create a peculiar error message.</param>
        public TaldetecException(int errorId_, Category errorCategory_, Level errorLevel_, System.Exception originalException_, params Object [] errorParams_)
        {
            // An Exception given as the fourth argument binds to this constructor as
            // OriginalException, not as a text parameter; its message is appended below the
            // translated text.
            ErrorId          = errorId_;
            ErrorParams      = errorParams_;
            OriginalException= originalException_;
            ErrorLevel       = errorLevel_;
            ErrorCategory    = errorCategory_;
        }

        /// <summary>
        /// a constructor with all arguments and level/category
        /// </summary>
        /// <param name="errorId_">a unique number that describes what exception has been occurred. You find it in flexim.ini in the sections Error_ID_numeric and Error_struct</param>
        /// <param name="errorCategory_">an enum-element that determines the category of the exception - see also enum Category</param>
        /// <param name="errorLevel_">an enum-element that determines the severity of the exception - see also enum Level</param>
        /// <param name="errorParams_">a string array with parameters. These are used to create a peculiar error message.</param>
        public TaldetecException(int errorId_, Category errorCategory_, Level errorLevel_, params Object [] errorParams_)
        {
            OriginalException= null;
            ErrorId          = errorId_;
            // The array is kept by reference, so later changes by the caller alter the message; a
            // null array is allowed and yields the unformatted text.
            ErrorParams      = errorParams_;
            ErrorLevel       = errorLevel_;
            ErrorCategory    = errorCategory_;
        }


        public Int32 ErrorId { get; private set; }

        /// <summary>
        /// an enum-element that determines the category of the exception - see also enum Category
        /// </summary>
        public Category ErrorCategory { get; private set; }

        /// <summary>
        /// an enum-element that determines the level of the exception - see also enum Level
        /// </summary>
        public Level ErrorLevel { get; private set; }

        public System.Exception OriginalException { get; private set; }

        public object[] ErrorParams { get; private set; }

        public override string Message
        {
            get
            {
                var msg = base.Message;
                msg = Taldetec.Api.Exception.Temp.TaldetecExceptionDisplay.Message(this); 
                return msg;
            }
        }
    }

}
