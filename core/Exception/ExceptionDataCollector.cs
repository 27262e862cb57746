/*
 * Turns a caught TaldetecBaseException into an ExceptionLog record. The constructor keeps the
 * exception. CollectData runs ExceptionInfo.Determination to get the exception type names and
 * stack frames. It combines these with the exception's own time, message id, category and
 * severity, and with computer, operating system, .NET and Windows user details. The log id starts
 * at 0 and the Taldetec user name is fixed to "-".
 */
using Taldetec.Api;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Logging;
using System;

using TaldetecCommon = Taldetec.Api.Common;

namespace Taldetec.Exception
{    
    /// <summary>
    /// Die zur Verarbeitung notwendigen Daten auf Basis der TaldetecBaseException und ihrer Subklassen ermitteln, zentrale Methode ist CollectData
    /// </summary>
    internal class ExceptionDataCollector
    {
        #region Attributes
        /// <summary>
        /// Die gefangene Exception
        /// </summary>
        private readonly TaldetecBaseException _exception;        
        #endregion Attributes

        #region Constructor
        /// <summary>
        /// Instanz mit der gefangenen Exception initialisieren
        /// </summary>
        /// <param name="exception_">Die gefangene Exception</param>
        internal ExceptionDataCollector(TaldetecBaseException exception_)
        {
            // A null exception is rejected here, so every instance holds an exception for
            // CollectData.
            if (exception_ == null)
            {
                throw new NullReferenceException();
            }

            this._exception = exception_;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// Die zur Verarbeitung notwendigen Daten ermitteln
        /// </summary>
        internal ExceptionLog CollectData()
        {
            ExceptionLog exceptionLog = null;

            if (this._exception != null)
            {
                ExceptionInfo exceptionInfo = new ExceptionInfo(this._exception);
                // Determination has to run before the properties below are read. Otherwise both
                // type names stay empty and the stack list stays empty.
                exceptionInfo.Determination();

                // Category and severity are stored as their integer enum values.
                exceptionLog = new ExceptionLog(
                    new ExceptionStruct
                    {
                        _exceptionLogId = 0
                        , _errorDateTime = this._exception.ErrorDateTime
                        , _msgResId = this._exception.MessageTextId
                        , _netExceptionType = exceptionInfo.DotNetExceptionType
                        , _taldetecExceptionType = exceptionInfo.TaldetecExceptionType
                        , _categoryId = (int)this._exception.CategoryId
                        , _severityId = (int)this._exception.SeverityId

                        , _compName = TaldetecCommon.Information.ComputerInfo.GetComputername()
                        , _osName = TaldetecCommon.Information.ComputerInfo.GetOperatingSystemName()
                        , _osVersion = TaldetecCommon.Information.ComputerInfo.GetOperatingSystemVersion()
                        , _netVersion = TaldetecCommon.Information.ComputerInfo.GetNetFrameworkVersion(false)
                        , _taldetecUserName = "-"
                        , _winUserName = TaldetecCommon.Information.UserInfo.GetWindowsUserName()
                        , _winDomain = TaldetecCommon.Information.UserInfo.GetWindowsDomainName()
                        , _interactLogon = TaldetecCommon.Information.UserInfo.GetInteractiveLogin()
                    });

                exceptionLog.MessagePlaceHolders = this._exception.PlaceHolderMessages;
                // The list holds the Taldetec exception's frames first, followed by those of its
                // inner .NET exception, if there is one.
                exceptionLog.StackInfos = exceptionInfo.StackTraceInfos;
            }
            
            // Null comes back only when no exception is stored.
            return exceptionLog;
        }        
        #endregion Methods
    }
}
