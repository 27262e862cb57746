using Taldetec.Api;
using Taldetec.Api.Exception;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Logging;
using System;
using System.Reflection;

namespace Taldetec.Exception
{
    /// <summary>
    /// Singleton, publik verfügbare Instanz die dann von Clients an ihre statischen Instanzen verbunden werden können
    /// implementiert intern eine Schnittstelle um die Verarbeitung zu delegieren.
    /// </summary>
    public class ExceptionManager : Singleton<ExceptionManager>, ISingletonInit, IException, IArchitecture
    {
        #region Attribute
        /// <summary>
        /// Feld, Schnittstellenverweis auf die instanz die TaldetecExceptions verarbeitet
        /// </summary>
        private IExceptionData _exceptionData = null;
        #endregion Attribute

        #region Properties
        /// <summary>
        /// Property, Fehlermeldung der Selbsttestroutine für diese Schicht
        /// </summary>
        public string SelfTestErrMsg { get; private set; }
        #endregion Properties

        #region Constructor
        /// <summary>
        /// Initialisiert das Exception-Management
        /// </summary>
        public ExceptionManager()
        {
            this.SelfTestErrMsg = string.Empty;
        }
        #endregion Constructor

        #region Methods
        /// <summary>
        /// To init the Singleton
        /// </summary>
        public void InitInstance()
        {
            // nothing to do
        }

        /// <summary>
        /// Explicit interface version so the singleton infrastructure can call it; like the public
        /// one it does nothing.
        /// </summary>
        void ISingletonInit.InitInstance()
        {
            // nothing to do
        }

        /// <summary>
        /// getter/setter Method, sets the reference to the instance which processes the TALDETEC Exception objects to store data automatically.
        /// </summary>
        public void ConnectInterface(IExceptionData component_)
        {
            // Null is ignored, so an earlier connected component is kept rather than cleared.
            if (component_ != null)
            {
                this._exceptionData = component_;
            }
        }

        /// <summary>
        /// Selbsttestroutine für diese Schicht.
        /// </summary>
        public bool SelfTest()
        {
            this.SelfTestErrMsg = string.Empty;

            // The self-test only checks that a storage component is connected; it does not call
            // it.
            bool result = this._exceptionData != null;
            
            Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), Tracker.ResultAsText(result));

            return result;
        }

        /// <summary>
        /// Setzt die ermittelten Daten aus der TALDETEC- und .NET-Exception weiter an die Anwendung.
        /// </summary>
        /// <param name="exception_">Die gefangen TALDETEC-Exception.</param>
        /// <returns>Datenstruktur für die Exception-Daten.</returns>
        public ExceptionLog SetData(TaldetecBaseException exception_)
        {
            ExceptionLog exceptionLog = null;

            try
            {
                // A null argument makes the constructor throw, which the outer catch turns into a
                // null result.
                ExceptionDataCollector getter = new ExceptionDataCollector(exception_);
                exceptionLog = getter.CollectData();

                try
                {
                    // Business-rule errors are never saved, only returned. If no component is
                    // connected, Save throws and the inner catch logs it, so the log is still
                    // returned.
                    if (exception_.CategoryId != ExceptionCategory.Business)
                    {
                        this._exceptionData.Save(exceptionLog);
                    }
                }
                catch (System.Exception exp)
                {
                    // Ausnahme: Hier wir die Ausnahme einfach ignoriert, um keine weiteren Exceptions zu erzeugen.
                    Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exp.Message);
                }
            }
            catch (System.Exception exp)
            {
                // Ausnahme: Auch hier darf nichts weiter passieren, um keine weiteren Exceptions zu erzeugen.
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exp.Message);
            }
            
            // Null whenever collection failed; callers must handle a null return, as no exception
            // ever leaves this method.
            return exceptionLog;
        }
        #endregion Methods
    }
}
