using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Logging;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Reflection;

namespace Taldetec.Exception
{
    /// <summary>
    /// Typ- und Stacktrace-Daten auf Basis der TaldetecBaseException und ihrer Subklassen ermitteln, zentrale Methode ist Determination
    /// </summary>
    internal class ExceptionInfo
    {
        #region Attributes
        /// <summary>
        /// the exception
        /// </summary>
        private readonly TaldetecBaseException exception;

        /// <summary>
        /// backing field, Eigenschaft .NET Exception type (if exist)
        /// </summary>
        private string dotNetExceptionType = string.Empty;

        /// <summary>
        /// backing field, Eigenschaft TALDETEC Exception type
        /// </summary>
        private string taldetecExceptionType = string.Empty;

        /// <summary>
        /// backing field, Eigenschaft StackTraceInfos. Ggf. vorhandene Stacktrace-Elemente, gewonnen aus Exception (wenn nicht null) und InnerExceptions
        /// </summary>
        private IList<StackTraceInfo> stackTraceInfos = null;

        #endregion Attributes

        #region Properties
        /// <summary>
        /// Eigenschaft .NET Exception type as string (if exist)
        /// </summary>
        internal string DotNetExceptionType
        {
            get { return this.dotNetExceptionType; }
            private set { this.dotNetExceptionType = value; }
        }

        /// <summary>
        /// Eigenschaft TALDETEC Exception type as string (if exist)
        /// </summary>
        internal string TaldetecExceptionType
        {
            get { return this.taldetecExceptionType; }
            private set { this.taldetecExceptionType = value; }
        }

        /// <summary>
        /// Eigenschaft StackTraceInfos. Ggf. vorhandene Stacktrace-Elemente, gewonnen aus Exception (wenn nicht null) und InnerExceptions
        /// </summary>
        internal IList<StackTraceInfo> StackTraceInfos
        {
            get { return this.stackTraceInfos; }
            private set { this.stackTraceInfos = value; }
        }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// constructor
        /// </summary>
        internal ExceptionInfo(TaldetecBaseException exception)
        {
            this.exception = exception;

            // Starts empty so Determination can append frames from several exceptions into one
            // list.
            this.StackTraceInfos = new List<StackTraceInfo>();
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// To determine Data from the given Exception, inclusive inner Exceptions
        /// </summary>
        internal void Determination()
        {
            if (this.exception != null)
            {
                // Only the short type name is kept, without namespace, for the outermost
                // exception.
                this.TaldetecExceptionType = exception.GetType().Name; //Exception der höchsten Ebene, klassischerweise TaldetecTechnicalException, 
                                                                   //TaldetecSystemException,TaldetecApplicationException oder TaldetecBusinessException

                this.GetStackTraceInfos(exception);

                if (this.exception.DotNetException != null)
                {
                    // Only the directly wrapped .NET exception is examined; its own InnerException
                    // chain is not walked.
                    this.DotNetExceptionType = exception.DotNetException.GetType().Name;
                    this.GetStackTraceInfos(exception.DotNetException);
                }
                else
                {
                    // Set explicitly so the property stays empty rather than keeping a value from
                    // an earlier call.
                    this.DotNetExceptionType = string.Empty; //leer, da es zur TaldetecException keine innere .NetException gibt.
                }
            }
        }

        /// <summary>
        /// Set Data from the Exception, store the data in a list of StackTraceInfo
        /// </summary>
        private void GetStackTraceInfos(System.Exception exception)
        {
            // Passing true asks for file names and line numbers; without debug symbols these come
            // back as 0 and null.
            StackTrace stackTrace = new StackTrace(exception, true);            

            try
            {
                StackFrame[] stackFrames = stackTrace.GetFrames();
                // GetFrames can return null, for example for an exception that was never thrown;
                // nothing is added then.
                if (stackFrames != null)
                {
                    // Stacktrace-Informationen gewinnen
                    foreach (var stackFrame in stackFrames)
                    {
                        // Frames are appended, never replaced, so calling Determination twice
                        // duplicates entries.
                        this.StackTraceInfos.Add(
                            new StackTraceInfo(
                                stackFrame.GetFileLineNumber(),
                                stackFrame.GetFileName(),
                                stackFrame.GetMethod().Module.Name,
                                stackFrame.GetMethod().Name));
                    }
                }
            }
            catch (System.Exception exp)
            {
                // Ausnahme: auch hier darf nichts weiter passieren, z.B. als Exception werfen.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exp.Message);
            }
        }
        #endregion Methods
    }
}
