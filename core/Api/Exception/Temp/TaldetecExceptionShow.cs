/*
 * Logs an exception or an error event and shows it in a TaldetecMsgBox, with an icon chosen by
 * severity. The Exception overload forwards a TaldetecException to the typed overload and handles
 * any other exception through TaldetecExceptionDisplay.Message. The event overload shows the
 * attached exception if there is one; otherwise it builds its own text from severity, sender and
 * code. The typed overload takes text and title from GetShowText, then logs at the level matching
 * ErrorLevel before showing the box.
 */
using System;
using System.Windows.Forms;
using Taldetec.Api.Core;
using Taldetec.Api.Exceptions;
using Taldetec.Api.Gui;
using Taldetec.Api.Logging;

namespace Taldetec.Api.Exception.Temp
{
    public static class TaldetecExceptionShow
    {
        /// <summary>
        /// One logger for the class, created when the type is first used.
        /// </summary>
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof (TaldetecExceptionShow));

        /// <summary>
        /// null is ignored; other non-Taldetec exceptions are logged at Error and shown under the
        /// title "Error".
        /// </summary>
        public static void Show(System.Exception ex_)
        {
            if (ex_ is TaldetecException)
            {
                Show(ex_ as TaldetecException);
            }
            else if (ex_ != null)
            {
                // Non-Taldetec exceptions are logged with the same text that is shown, not with
                // the exception object.
                var msg = TaldetecExceptionDisplay.Message(ex_);
                _log.Error(msg, null);
                TaldetecMsgBox.Show(msg, "Error", MessageBoxButtons.OK, MessageBoxIcon.Error); 
            }
            
        }



        public static void Show(object sender_, ErrorEventArgs arg_)
        {
            // An attached exception takes precedence: it is shown through Show(Exception), and
            // ErrorLevel and EnumData are ignored.
            if (arg_.ExceptionReason == null)
            {

                string level;
                var msgIcon = MessageBoxIcon.None;

                string format;
                // EnumData 7 gives ", code 7".
                var enumInfo = string.Format(", code {0}", arg_.EnumData);

                switch (arg_.ErrorLevel)
                {
                    case ErrorEventArgs.ESeverity.FatalError:
                        level = @"Fatal error";
                        // Argument 3 is the line break and argument 2 the code, so an Error from
                        // sender "Reader" reads "Error in Reader", then a new line, then ", code
                        // 7".
                        format = @"{0} in {1}{3}{2}";
                        msgIcon = MessageBoxIcon.Error;
                        _log.FatalFormat(format, level, sender_, enumInfo, Environment.NewLine);
                        break;
                    case ErrorEventArgs.ESeverity.Error:
                        level = @"Error"; 
                        format = @"{0} in {1}{3}{2}";
                        msgIcon = MessageBoxIcon.Error;
                        _log.ErrorFormat(format, level, sender_, enumInfo, Environment.NewLine);
                        break;
                    case ErrorEventArgs.ESeverity.Warning:
                        level = @"Warning";
                        // Warnings and lower levels use a sentence form with spaces around the
                        // line break: "Warning was generated in Reader ", a new line, then " ,
                        // code 7".
                        format = @"{0} was generated in {1} {3} {2}";
                        msgIcon = MessageBoxIcon.Warning;
                        _log.WarnFormat(format, level, sender_, enumInfo, Environment.NewLine);
                        break;
                    case ErrorEventArgs.ESeverity.Info:
                        level = @"Information";
                        format = @"{0} was generated in {1} {3} {2}";
                        msgIcon = MessageBoxIcon.Information;
                        _log.InfoFormat(format, level, sender_, enumInfo, Environment.NewLine);
                        break;
                    default:
                        // An unnamed severity value gives a null level, which string.Format
                        // renders as empty; such values are logged at Info and shown with the
                        // question icon.
                        level = Enum.GetName(typeof (ErrorEventArgs.ESeverity), arg_.ErrorLevel);
                        format = @"{0} was generated in {1} {3} {2}";
                        msgIcon = MessageBoxIcon.Question;
                        _log.InfoFormat(format, level, sender_, enumInfo, Environment.NewLine);
                        break;
                }


                // Built from the same format and arguments as the log entry, so the log and the
                // box carry the same text; level also serves as the box title.
                var msg = string.Format(format, level, sender_, enumInfo, Environment.NewLine);
                TaldetecMsgBox.Show(msg, level, MessageBoxButtons.OK, msgIcon);
            }
            else
            {
                Show(arg_.ExceptionReason);
            }
        }
        
        public static void Show(TaldetecException ex_)
        {
            string title = string.Empty;

            // Called before the null check; for null it returns "" and nothing is logged or shown.
            string msg = TaldetecExceptionDisplay.GetShowText(ex_, ref title);

            if (ex_ != null)
            {
                var msgIcon = MessageBoxIcon.None;

                switch (ex_.ErrorLevel)
                {
                    case TaldetecException.Level.None:
                        _log.Debug(ex_,null );
                        break;
                    case TaldetecException.Level.Warning:
                        msgIcon = MessageBoxIcon.Warning;
                        _log.Warn(ex_,null);
                        break;
                    case TaldetecException.Level.Error:
                        msgIcon = MessageBoxIcon.Error;
                        _log.Error(ex_,null);
                        break;
                    case TaldetecException.Level.FatalError:
                        msgIcon = MessageBoxIcon.Error;
                        _log.Fatal(ex_, null);
                        break;
                    default:
                        // Thrown before the box is shown, so such an exception is neither logged
                        // nor shown.
                        throw new ArgumentOutOfRangeException();
                }


                // The text includes the lines of the inner exceptions, taken from GetShowText.
                TaldetecMsgBox.Show(msg, title, MessageBoxButtons.OK, msgIcon);
            }
        }
    }
}
