/*
 * Singleton that forwards the saving and lookup of exception logs to a pluggable IExceptionData
 * store and reports through its self test whether one is connected. ConnectInterface must run
 * first, because Save, GetAllExceptionLogInfos and GetById all call the stored component. Read
 * failures are logged to the protocol and returned as null.
 */
namespace Taldetec.Exception.Data.Access
{
    using reflect_ = System.Reflection;
    using exc_ = System.Exception;
    using System.Collections.Generic;
    using Taldetec.Api;
    using Taldetec.Api.Logging;

    public class ExceptionDataAccessManager : Singleton<ExceptionDataAccessManager>, ISingletonInit,
                                              Taldetec.Api.Exception.Interfaces.IExceptionData, IArchitecture
    {
        /// <summary>
        /// Set only by ConnectInterface and null until then.
        /// </summary>
        Taldetec.Api.Exception.Interfaces.IExceptionData _exceptionDataStore;

        public ExceptionDataAccessManager()
        {
            SelfTestErrMsg = string.Empty;
        }

        #region ISingletonInit Members

        public void InitInstance()
        {
        }

        void ISingletonInit.InitInstance()
        {
        }

        #endregion ISingletonInit Members

        #region IArchitecture members

        public string SelfTestErrMsg { get; private set; }

        public bool SelfTest()
        {
            SelfTestErrMsg = string.Empty;
            // The test passes as long as a store is connected; the store itself is not called, and
            // no error message is set here.
            var result = _exceptionDataStore != null;
            Tracker.WriteToProtocol(reflect_.MethodBase.GetCurrentMethod(), Tracker.ResultAsText(result), string.Empty);
            return result;
        }

        #endregion

        #region ExceptionData Interface Implementation

        public void ConnectInterface(Taldetec.Api.Exception.Interfaces.IExceptionData component_)
        {
            // A null argument is ignored, so an already connected store stays in place.
            if (component_ != null)
            {
                _exceptionDataStore = component_;
            }
        }

        public void Save(Taldetec.Api.Exception.BusinessObjects.ExceptionLog exceptionLog_)
        {
            // A null log is skipped silently; exceptions thrown by the store reach the caller.
            if (exceptionLog_ != null)
            {
                _exceptionDataStore.Save(exceptionLog_);
            }
        }

        public IList<Taldetec.Api.Exception.BusinessObjects.ExceptionLog> GetAllExceptionLogInfos()
        {
            try 
            {
                return _exceptionDataStore.GetAllExceptionLogInfos();
            }
            catch (exc_ exc)
            {
                // Any exception, including one raised because no store is connected, is logged
                // here, so a null result cannot be told apart from a store that returned null.
                Tracker.WriteToProtocol(reflect_.MethodBase.GetCurrentMethod(), exc);
                return null;
            }
        }

        public Taldetec.Api.Exception.BusinessObjects.ExceptionLog GetById(int excLogId_)
        {
            try
            {
                return _exceptionDataStore.GetById(excLogId_);
            }
            catch (exc_ exc)
            {
                // Failures are logged and turned into null, as in GetAllExceptionLogInfos.
                Tracker.WriteToProtocol(reflect_.MethodBase.GetCurrentMethod(), exc);
                return null;
            }
        }

        #endregion ExceptionData Interface Implementation
    }
}
