/*
 * Defines an abstract exception that keeps its message and effect texts either as a numeric text
 * id or as literal text, with ordered placeholder lists that fill {0}, {1} and so on each time the
 * text is read, and a set of concrete exceptions built on it. Every concrete type runs a base
 * constructor, which sets all properties to defaults, and then its own InitInstance, which
 * overwrites MessageTextId and CategoryId. So in the types that accept a message, the caller's
 * message reaches Exception.Message but not the resolved text. Many texts come from
 * MultiLangBase<ml>.ml_string, called with a number and an English text.
 */
using System;
using System.Collections.Generic;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.MultiLang;

namespace Taldetec.Api.Exception
{


    /// <summary>
    /// This is the basic building block for an exception class. It implements the logic and provides a interface to link the
    /// lower level of the application to the message translation/resolution frontend and the logging engine.
    /// </summary>
    public abstract class TaldetecBaseException : System.Exception
    {

        /// <summary>
        /// Backing list for PlaceHolderMessages. The constructor stores the caller's list as given,
        /// so it stays null when none was passed, until the getter first creates an empty one.
        /// </summary>
        private IList<MessageTextPlaceholder> _messsageTextPlaceholders;

        /// <summary>
        /// Backing list for PlaceHolderEffect, with the same lazy creation as the message list.
        /// </summary>
        private IList<EffectTextPlaceholder> _effectMessagePlaceholders;

        /// <summary>
        /// Backing list for Suggestions. The constructor sets it to null, so the first read returns
        /// a new empty list.
        /// </summary>
        private IList<Suggestion> _suggestions;
       

        /// <summary>
        /// Either an integer for referencing a translated text or a plain text 
        /// </summary>
        public string MessageTextId { get; protected set; }

        /// <summary>
        /// A (calculated) list of the place holders. The connection to the place holders is created based on their order in the lists. 
        /// </summary>
        public IList<MessageTextPlaceholder> PlaceHolderMessages
        {
            // Creating the list on first read lets derived InitInstance methods call Add without a
            // null check. When a list was passed to the constructor, that same list object is
            // returned, and Add changes it.
            get { if (_messsageTextPlaceholders == null)
                {
                    _messsageTextPlaceholders = new List<MessageTextPlaceholder>();
                }
                return _messsageTextPlaceholders;
                }
            protected set { _messsageTextPlaceholders = value; }
        }

        /// <summary>
        /// Either an integer for referencing a translated text or a plain text 
        /// </summary>
        public string EffectMessageId { get; protected set; }

        /// <summary>
        /// A (calculated) list of the place holders. The connection to the place holders is created based on their order in the lists. 
        /// </summary>
        public IList<EffectTextPlaceholder> PlaceHolderEffect
        {
            get
            {
                if (_effectMessagePlaceholders == null)
                {
                    _effectMessagePlaceholders = new List<EffectTextPlaceholder>();
                }
                return _effectMessagePlaceholders;
            }
            protected set { _effectMessagePlaceholders = value; }
        }

       
        /// <summary>
        /// A list of suggestions how to fix the cause for the exception. Is used for a dialog message box. 
        /// </summary>
        public IList<Suggestion> Suggestions
        {
            get
            {
                if (_suggestions == null)
                {
                    _suggestions = new List<Suggestion>();
                }
                return _suggestions;
            }
            protected set { _suggestions = value; }
        }
        
        /// <summary>
        /// The base constructor sets ApplicationException, and each derived InitInstance here sets
        /// the same value again.
        /// </summary>
        public ExceptionCategory CategoryId { get; protected set; }

        /// <summary>
        /// Set only by the base constructor, from the caller's severity.
        /// </summary>
        public ExceptionSeverity SeverityId { get; private set; }

        /// <summary>
        /// Taken with DateTime.Now in the constructor, so it is local time at construction, which
        /// can differ from when the exception is thrown.
        /// </summary>
        public DateTime ErrorDateTime { get; private set; }

        /// <summary>
        /// The same object that is passed to System.Exception as InnerException.
        /// </summary>
        public System.Exception DotNetException { get; private set; }

        /// <summary>
        /// A constructor with a message text or text id
        /// </summary>
        protected TaldetecBaseException(string message_, System.Exception exception_, ExceptionSeverity severity_, IList<MessageTextPlaceholder> messageTextPlaceholders_ = null, IList<EffectTextPlaceholder> effectTextPlaceholders_ = null)
            : base(message_ ?? string.Empty, exception_)
        {
            // A null message becomes empty here and in the base call, so MessageTextId and Message
            // are never null after construction.
            MessageTextId = message_ ?? string.Empty;
            SeverityId = severity_;
            PlaceHolderMessages = messageTextPlaceholders_;
            // Constructors leave this empty. Unless a derived type assigns it, GetEffectMessage
            // returns an empty string even when effect placeholders were passed.
            EffectMessageId = string.Empty;
            PlaceHolderEffect = effectTextPlaceholders_;
            Suggestions = null;
            CategoryId = ExceptionCategory.ApplicationException;
            DotNetException = exception_;
            ErrorDateTime = DateTime.Now;
        }

        /// <summary>
        /// Passes an empty message, so MessageTextId stays empty until a derived InitInstance sets
        /// it.
        /// </summary>
        protected TaldetecBaseException(System.Exception exception_, ExceptionSeverity severity_, IList<MessageTextPlaceholder> messageTextPlaceholders_ = null, IList<EffectTextPlaceholder> effectTextPlaceholders_ = null)
            : this(string.Empty, exception_, severity_, messageTextPlaceholders_, effectTextPlaceholders_)
        {
        }

        /// <summary>
        /// Get the message text with resolved place holder. 
        /// </summary>
        public virtual string GetMessageText()
        {
            // A text that parses whole as an Int32, such as "85" (surrounding spaces and a sign
            // are accepted), is looked up through ml_string with a null second argument. Any other
            // text is used literally.
            string msg = MessageTextId ?? string.Empty; 

            int id = 0;
            if (Int32.TryParse(msg, out id))
            {
                msg = MultiLangBase<ml>.ml_string(id, null);
            }

            // Placeholder i replaces every "{i}" in the text, so "Saving {0} in {1}" with values
            // "db" and "tbl" gives "Saving db in tbl". A null entry erases its token, and tokens
            // numbered at or past the list count stay in the text.
            if (PlaceHolderMessages != null && PlaceHolderMessages.Count > 0)
            {
                for (int i = 0; i < PlaceHolderMessages.Count; i++)
                {
                    string text = null;
                    MessageTextPlaceholder p = PlaceHolderMessages[i];
                    if (p != null)
                    {
                        // A positive PlaceHolderId is looked up through ml_string with Value as
                        // the second argument; zero or a negative id uses Value directly.
                        if (p.PlaceHolderId > 0)
                        {
                            text = MultiLangBase<ml>.ml_string(p.PlaceHolderId, p.Value);
                        }
                        else
                        {
                            text = p.Value;
                        }
                    }
                    string placeId = "{" + Convert.ToString(i) + "}";
                    msg = msg.Replace(placeId, text ?? string.Empty);
                }
            }
            else
            {
                // get rid of the place holders
                for (int i = 0; i < 100; i++)
                {
                    // Only {0} through {99} are removed: "A{0}B{100}" becomes "AB{100}".
                    string placeId = "{" + Convert.ToString(i) + "}";
                    msg = msg.Replace(placeId, string.Empty);
                }
            }
            return msg;
        }

        /// <summary>
        /// Get the effect message with resolved place holder. 
        /// </summary>
        public virtual string GetEffectMessage()
        {
            // Same steps as GetMessageText, applied to EffectMessageId and PlaceHolderEffect. The
            // two methods share no code, so a change to the resolution rules has to be made in
            // both.
            string msg = EffectMessageId ?? string.Empty;

            int id = 0;
            if (Int32.TryParse(msg, out id))
            {
                msg = MultiLangBase<ml>.ml_string(id, null);
            }

            if (PlaceHolderEffect != null && PlaceHolderEffect.Count > 0)
            {
                for (int i = 0; i < PlaceHolderEffect.Count; i++)
                {
                    string text = null;
                    EffectTextPlaceholder p = PlaceHolderEffect[i];
                    if (p != null)
                    {
                        if (p.PlaceHolderId > 0)
                        {
                            text = MultiLangBase<ml>.ml_string(p.PlaceHolderId, p.Value);
                        }
                        else
                        {
                            text = p.Value;
                        }
                    }
                    string placeId = "{" + Convert.ToString(i) + "}";
                    msg = msg.Replace(placeId, text ?? string.Empty);
                }
            }
            else
            {
                // get rid of the place holders
                for (int i = 0; i < 100; i++)
                {
                    string placeId = "{" + Convert.ToString(i) + "}";
                    msg = msg.Replace(placeId, string.Empty);
                }
            }
            return msg;
        }


        /// <summary>
        /// Overrides Exception.ToString, so the result holds no type name, stack trace or inner
        /// exception.
        /// </summary>
        public override string ToString()
        {
            string details = string.Empty; 
            string effectMessage = GetEffectMessage();
            string messageText = GetMessageText();
            // Either part is dropped when empty: effect "E" and message "M" give "E, M"; effect ""
            // and message "M" give "M"; both empty give "".
            if (!string.IsNullOrEmpty(effectMessage))
            {
                details = effectMessage;
            }
            if (!string.IsNullOrEmpty(messageText))
            {
                if (details.Length > 0)
                {
                    details += ", ";
                }
                details += messageText;
            }
            return details;
        }
    }


    /// <summary>
    /// Passes a null message, which the base turns into empty. InitInstance then sets a fixed
    /// English text that, being non-numeric, GetMessageText returns as written.
    /// </summary>
    public class TaldetecBcdSizeTooSmallException : TaldetecBaseException
    {
        public TaldetecBcdSizeTooSmallException()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = @"Error converting a BCD - number below the range of values.";
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }


    public class TaldetecCommunicationBlockedException : TaldetecBaseException
    {

        /// <summary>
        /// The (string) cast picks the string overload; a bare null would fit both the string and
        /// the Exception overload and would not compile.
        /// </summary>
        public TaldetecCommunicationBlockedException()
            : this((string) null)
        {
        }

        public TaldetecCommunicationBlockedException(System.Exception innerExc_)
            : this(null, innerExc_)
        {
            
        }


        /// <summary>
        /// An empty or null message is replaced by an English default for the base Message.
        /// InitInstance then overwrites MessageTextId, so the caller's message never reaches
        /// GetMessageText or ToString.
        /// </summary>
        public TaldetecCommunicationBlockedException(string message_, System.Exception innerExc_ = null)
            : base(string.IsNullOrEmpty(message_) ? @"The configured serial interface is currently unavailable!" : message_, innerExc_, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {

            // The quoted token is removed and the double space it leaves is collapsed, so the
            // fallback "The configured serial interface '{0}' is currently unavailable!" becomes
            // "The configured serial interface is currently unavailable!". A line break and text
            // 580 follow.
            string text = MultiLangBase<ml>.ml_string(85, @"The configured serial interface '{0}' is currently unavailable!").Trim();
            text = text.Replace("'{0}'", string.Empty);
            text = text.Replace("  ", " ");
            text += Environment.NewLine;
            text += MultiLangBase<ml>.ml_string(580, @"Is another process using the interface?");
            MessageTextId = text;
            CategoryId = ExceptionCategory.ApplicationException;
        }

    }


    public class TaldetecCommunicationNotSetException : TaldetecBaseException
    {
        public TaldetecCommunicationNotSetException()
            : this((string) null)
        {
        }

        public TaldetecCommunicationNotSetException(System.Exception innerExc_)
            : this(null, innerExc_)
        {
        }

        /// <summary>
        /// As with the blocked-interface exception, the caller's message or the English default
        /// reaches only Exception.Message; MessageTextId is always the fixed text set in
        /// InitInstance.
        /// </summary>
        public TaldetecCommunicationNotSetException(string message_, System.Exception innerExc_ = null)
            : base(string.IsNullOrEmpty(message_) ? @"The serial interface is unknown!" : message_, innerExc_, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = @"There are no communication settings for the device.";
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }




    public class TaldetecComponentsLoadFailedException : TaldetecBaseException
    {
        /// <summary>
        /// Uses CriticalExit severity and the base constructor without a message, so
        /// Exception.Message is empty and only MessageTextId holds text 512.
        /// </summary>
        public TaldetecComponentsLoadFailedException(System.Exception exception_)
            : base(exception_, ExceptionSeverity.CriticalExit)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = MultiLangBase<ml>.ml_string(512, @"The plugins could not be loaded.");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }


    /// <summary>
    /// For any unhandled/unexpected problem in the data converter.
    /// </summary>
    public class TaldetecConverterException : TaldetecBaseException
    {
        /// <summary>
        /// CriticalExit severity, with the wrapped exception kept as the inner exception and text
        /// 516 as the message.
        /// </summary>
        public TaldetecConverterException(System.Exception exception_)
            : base(exception_, ExceptionSeverity.CriticalExit)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = string.Format(MultiLangBase<ml>.ml_string(516, @"Unexpected error has occurred in the module."));
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecExponentBiggerNullException : TaldetecBaseException
    {
        public TaldetecExponentBiggerNullException()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = @"0^x: The exponent x must be greater than 0.";
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecExponentNotInRange09Exception : TaldetecBaseException
    {
        public TaldetecExponentNotInRange09Exception()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            
            MessageTextId = @"10^x: The exponent x must be in the range 0 - 9.";
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }

    public class TaldetecExportExecuteFailedException : TaldetecBaseException
    {
        /// <summary>
        /// The effect placeholders go to the base, but EffectMessageId stays empty, so they never
        /// appear in GetEffectMessage. The message placeholder list stays null until first read.
        /// </summary>
        public TaldetecExportExecuteFailedException(System.Exception exception_, IList<EffectTextPlaceholder> effectList_)
            : base(exception_, ExceptionSeverity.Error, null, effectList_)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = MultiLangBase<ml>.ml_string(517, @"The data could not be exported.");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecLoadDeviceSettingsException : TaldetecBaseException
    {
        /// <summary>
        /// Keeps the load failure as the inner exception and uses text 520 as the message.
        /// </summary>
        public TaldetecLoadDeviceSettingsException(System.Exception exception)
            : base(exception, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = MultiLangBase<ml>.ml_string(520, @"Device settings could not be loaded.");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecNoAnswerFromDeviceException : TaldetecBaseException
    {

        public TaldetecNoAnswerFromDeviceException()
            : this((string) null)
        {
        }

        public TaldetecNoAnswerFromDeviceException(System.Exception innerExc_)
            : this(null, innerExc_)
        {
        }

        /// <summary>
        /// Same message handling as the other interface exceptions: MessageTextId always ends up as
        /// text 26.
        /// </summary>
        public TaldetecNoAnswerFromDeviceException(string message_, System.Exception innerExc_ = null)
            : base(string.IsNullOrEmpty(message_) ? @"The device is not responding" : message_, innerExc_, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            string message = MultiLangBase<ml>.ml_string(26, @"The device is not responding. Please check device name and device password and try again.");
            MessageTextId = message;

            CategoryId = ExceptionCategory.ApplicationException;
        }

    }


    public class TaldetecNoDuplicateConnectionException : TaldetecBaseException
    {
        public TaldetecNoDuplicateConnectionException()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId =  MultiLangBase<ml>.ml_string(521, @"The communication channel is being used by another process. Please select a different communication channel!");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }

    public class TaldetecNotAppropriateBufferLengthException : TaldetecBaseException
    {
        public TaldetecNotAppropriateBufferLengthException(int bufferLength, int variableLength)
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId = MultiLangBase<ml>.ml_string(534, @"Error writing data to the device.");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecSettingsSaveFailedException : TaldetecBaseException
    {
        public TaldetecSettingsSaveFailedException(System.Exception exception_, string tableName_, string dbName_)
            : base(exception_, ExceptionSeverity.Error)
        {
            // Both names go through TypeChecker.TextLength, with 1 and 50 as the bounds, before
            // any text is built.
            TypeChecker.TextLength("Tablename", tableName_, 1, 50);
            TypeChecker.TextLength("Database name", dbName_, 1, 50);
            InitInstance(tableName_, dbName_);
        }

        private void InitInstance(string tableName_, string dbName_)
        {
            // The names are formatted straight into the text and also added as placeholders 0 and
            // 1. The placeholders act only if a name itself contains a token: database "a{1}" with
            // table "t" comes out as "database at.".
            MessageTextId = string.Format("Error during saving in the database {0}." +  
                                                      @"The information in the table {1} could not be saved.", dbName_, tableName_);
            PlaceHolderMessages.Add(new MessageTextPlaceholder(dbName_));
            PlaceHolderMessages.Add(new MessageTextPlaceholder(tableName_));
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }


    public class TaldetecStreamMustSupportSeekException : TaldetecBaseException
    {
        public TaldetecStreamMustSupportSeekException()
            : base(null, ExceptionSeverity.Error)
        {
            InitInstance();
        }

        private void InitInstance()
        {
            MessageTextId =  MultiLangBase<ml>.ml_string(527, @"Error during parsing of an M-Bus telegram.");
            CategoryId = ExceptionCategory.ApplicationException;
        }
    }



    public class TaldetecUnhandledException : TaldetecBaseException
    {
        /// <summary>
        /// Severity comes from the caller, and component_ becomes the module name in text 531.
        /// </summary>
        public TaldetecUnhandledException(System.Exception exception_, ExceptionSeverity severity_, string component_, string action_)
            : base(exception_, severity_)
        {
            InitInstance(component_, action_);
        }

        private void InitInstance(string module_, string action_)
        {
            // Formats the module name into text 531 and also adds it as placeholder 0, which acts
            // only if the formatted text still contains "{0}".
            MessageTextId =  string.Format(MultiLangBase<ml>.ml_string(531, @"Unexpected error occurred in module {0}."), module_);  
            PlaceHolderMessages.Add(new MessageTextPlaceholder(module_));
            CategoryId = ExceptionCategory.ApplicationException;
        } 
    }
}
