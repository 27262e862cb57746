/*
 * Builds and checks the application's framework at start-up. Builder runs once: InitComponents
 * calls InitInstance on each subsystem singleton (logging, settings, framework, exception,
 * security, export, communication, device, language) and attaches a type resolver to the
 * AppDomain. ConnectComponents then hands each data store to its data-access manager, each
 * data-access manager to its manager, and each manager to FrameworkManager. SystemSelfTest is
 * called separately and runs SelfTest on the managers one by one. Every step reports progress to
 * the splash screen through EventManager and writes to the Tracker protocol, and a failed
 * self-test ends the process through ExitAppWithFailure.
 */
using System;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;

using Taldetec.Api;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Logging;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Tools;
using Taldetec.Api.Device.Interfaces;
using Taldetec.Api.Exception.Interfaces;
using Taldetec.Api.Export.Interfaces;
using Taldetec.Api.Language.Interfaces;
using Taldetec.Api.Security.Interfaces;
using Taldetec.Api.Settings.Interfaces;
using Taldetec.Api.Common.Communication.Interfaces;

using Taldetec.Api.Oem;

using Taldetec.Communication;
using Taldetec.Communication.Data.Access;
using Taldetec.Communication.Data.Store;

using Taldetec.Device;
using Taldetec.Device.Data.Access;
using Taldetec.Device.Data.Store;

using Taldetec.Exception;
using Taldetec.Exception.Data.Access;
using Taldetec.Exception.Data.Store;
using Taldetec.Export;

using Taldetec.Framework;
using Taldetec.Language;
using Taldetec.Logging;

using Taldetec.Plugins.Device.DeviceIdent;

using Taldetec.Security;
using Taldetec.Security.Data.Access;
using Taldetec.Security.Data.StoreR;

using Taldetec.Settings;
using Taldetec.Settings.Data.Access;
using Taldetec.Settings.Data.Store;

using Taldetec.Api.Common.Communication;



namespace Taldetec.Architecture
{
    #region Class FrameworkArchitect
    /// <summary>
    /// Provides the TALDETEC framework together with the application specific TALDETEC components
    /// </summary>
    public class FrameworkArchitect : Singleton<FrameworkArchitect>, ISingletonInit
    {

        #region Static Attributes

        /// <summary>
        /// Logger named after this type; it receives the fatal entries and the result of each
        /// manager's self-test.
        /// </summary>
        private readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(FrameworkArchitect)); 
        
        #endregion

        /// <summary>
        /// Set to true only by ExitAppWithFailure, just before the process exits;
        /// TaldetecApplicationContext reads it to set SuppressExitQuestion on the main form's
        /// session.
        /// </summary>
        public bool InitErrorHappened { get; set; }

        #region Attributes
        /// <summary>
        /// Guard for Builder: it becomes true only after InitComponents and ConnectComponents have
        /// both returned, so later Builder calls do nothing.
        /// </summary>
        private bool _isJobDone;
        /// <summary>
        /// Resolver attached to the current AppDomain at the end of InitComponents; this field
        /// holds that instance.
        /// </summary>
        private TypeResolver _appDomainTypeResolver;
        #endregion


        #region Constructor
        /// <summary>
        /// Empty; the instance is obtained through Singleton&lt;FrameworkArchitect&gt;.Inst and all
        /// set-up work is done by Builder, not here.
        /// </summary>
        public FrameworkArchitect()
        {

        }
        #endregion


        #region Public Methods

        #region Method InitInstance

        /// <summary>
        /// Does nothing; the components are created by Builder, so calling this has no effect on
        /// start-up.
        /// </summary>
        public void InitInstance()
        {          
        }

        /// <summary>
        /// Explicit ISingletonInit implementation, reached only through an ISingletonInit
        /// reference; like the public InitInstance it is empty.
        /// </summary>
        void ISingletonInit.InitInstance()
        {
        }
        #endregion


        #region Method Builder
        /// <summary>
        /// Builds the component graph at most once per instance. InitComponents rethrows on
        /// failure, so the exception reaches the caller and _isJobDone stays false, which lets a
        /// later call try again. ConnectComponents logs and swallows its own errors, so the flag is
        /// set even when a connection step failed.
        /// </summary>
        internal void Builder()
        {
            
            if (_isJobDone == false)
            {
                // The instances must exist before they can be connected, so InitComponents has to
                // run before ConnectComponents.
                InitComponents();
                ConnectComponents();
                _isJobDone = true;
            }
        }
        #endregion


        #region Method SystemSelfTest
        /// <summary>
        /// Runs SelfTest on each manager in a fixed order and counts the attempts in
        /// currentProcIdx. A manager whose test fails or throws ends the application inside
        /// DoSelfTest, so reaching the success entry means all nineteen calls passed. The catch
        /// handles exceptions raised outside DoSelfTest's own try, such as from a singleton
        /// accessor or a null manager.
        /// </summary>
        internal void SystemSelfTest()
        {
            // The self-test's own MethodBase is passed to every DoSelfTest call, so all protocol
            // entries are recorded under SystemSelfTest rather than under DoSelfTest.
            MethodBase callerMethod = MethodBase.GetCurrentMethod();
            string callerName = callerMethod.Name;
            // Passed by ref; each DoSelfTest call increments it before testing, so it holds the
            // number of managers started so far, e.g. 4 while the fourth one runs.
            int currentProcIdx = 0;
            string splashTitle = ApplicationStrings.ml_string(5003, "Self-test...");

            EventManager.OnInitializeSplashscreen(this, 19, 50);

            try
            {
                // Each manager is handled through IArchitecture, which supplies the SelfTest and
                // SelfTestErrMsg members used by DoSelfTest.
                IArchitecture managerInstance = Singleton<FrameworkManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<LoggingManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<ExceptionManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<ExceptionDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<ExceptionDataStoreManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SecurityManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SecurityDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SecurityDataStoreManagerR>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SettingsManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SettingsDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<SettingsDataStoreManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<ExportManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<DeviceManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<DeviceDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<DeviceDataStoreManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<LanguageManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<ComSettingsManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<CommunicationDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                managerInstance = Singleton<CommunicationDataAccessManager>.Inst;
                DoSelfTest(callerMethod, managerInstance, splashTitle, ref currentProcIdx, 19);

                // At this point currentProcIdx equals 19, so the protocol line reads
                // "Success=19/19".
                string progressInfo = string.Format("Success={0}/{1}", currentProcIdx, 19);
                Tracker.WriteToProtocol(callerMethod, Tracker.ResultAsText(true), progressInfo);
            }
            catch (System.Exception exc)
            {
                // The exception goes to the protocol and the fatal log before the counts are
                // written, then the application ends with the step number reached.
                Tracker.WriteToProtocol(callerMethod, exc);
                _log.Fatal(callerName, exc);
                String progressInfo = String.Format("Success={0}/{1}", currentProcIdx, 19);
                Tracker.WriteToProtocol(callerMethod, Tracker.ResultAsText(false), progressInfo);
                // ExitAppWithFailure ends the process through Environment.Exit, so this catch does
                // not return to the caller.
                ExitAppWithFailure(callerName, currentProcIdx, 19);
            }
        }

        
        #endregion





        #endregion



        #region Private Methods

        #region Method InitComponents
        /// <summary>
        /// Creates and initialises every subsystem singleton in the order below, announcing each on
        /// the splash screen with its ToString text before its InitInstance call. Any exception is
        /// written to the protocol and rethrown to Builder.
        /// </summary>
        private void InitComponents()
        {
            string stepMsgTitle = ApplicationStrings.ml_string(5004, "Initialising components...");
            EventManager.OnInitializeSplashscreen(this, 19, 50);

            try
            {
                //
                // Logging subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<LoggingManager>.Inst.ToString());
                // Logging is initialised first, and this method's first Tracker protocol entry is
                // written right after it.
                Singleton<LoggingManager>.Inst.InitInstance();

                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), stepMsgTitle, "");
                
                //
                // Settings subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SettingsManager>.Inst.ToString());
                Singleton<SettingsManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SettingsDataAccessManager>.Inst.ToString());
                Singleton<SettingsDataAccessManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SettingsDataStoreManager>.Inst.ToString());
                Singleton<SettingsDataStoreManager>.Inst.InitInstance();
                //
                // Framework
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<FrameworkManager>.Inst.ToString());
                Singleton<FrameworkManager>.Inst.InitInstance();
                
                //
                // Exception subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<ExceptionManager>.Inst.ToString());
                Singleton<ExceptionManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<ExceptionDataAccessManager>.Inst.ToString());
                Singleton<ExceptionDataAccessManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<ExceptionDataStoreManager>.Inst.ToString());
                Singleton<ExceptionDataStoreManager>.Inst.InitInstance();
                

                //
                //Security subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SecurityManager>.Inst.ToString());
                Singleton<SecurityManager>.Inst.InitInstance();
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SecurityDataAccessManager>.Inst.ToString());
                Singleton<SecurityDataAccessManager>.Inst.InitInstance();
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<SecurityDataStoreManagerR>.Inst.ToString());
                Singleton<SecurityDataStoreManagerR>.Inst.InitInstance();

                //
                // Export subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<ExportManager>.Inst.ToString());
                Singleton<ExportManager>.Inst.InitInstance();

                //
                // Communication subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<ComSettingsManager>.Inst.ToString());
                Singleton<ComSettingsManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<CommunicationDataAccessManager>.Inst.ToString());
                Singleton<CommunicationDataAccessManager>.Inst.InitInstance();

                //
                // Communication subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<CommunicationDataStoreManager>.Inst.ToString());
                Singleton<CommunicationDataStoreManager>.Inst.InitInstance();

                //
                // Device subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<DeviceManager>.Inst.ToString());
                Singleton<DeviceManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<DeviceDataAccessManager>.Inst.ToString());
                Singleton<DeviceDataAccessManager>.Inst.InitInstance();

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<DeviceDataStoreManager>.Inst.ToString());
                Singleton<DeviceDataStoreManager>.Inst.InitInstance();

                // ComManager and DeviceDetector are only named on the splash screen; no
                // InitInstance is called for them here.
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, ComManager.Inst.ToString());

                EventManager.OnPerformSplashScreen(this, stepMsgTitle, DeviceDetector.Inst.ToString());

                //
                // Language subsystem
                //
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, Singleton<LanguageManager>.Inst.ToString());
                Singleton<LanguageManager>.Inst.InitInstance();

                //
                // attach the type resolver to the current AppDomain
                //
                AppDomain currentDomain = Thread.GetDomain();
                // Created after all subsystems are initialised; AttachHandler is called on the
                // domain returned by Thread.GetDomain.
                _appDomainTypeResolver = new TypeResolver(currentDomain);
                _appDomainTypeResolver.AttachHandler();

                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), "Success!", "");
            }
            catch (System.Exception exc)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc);               
                // A plain throw keeps the original stack trace; Builder does not catch it, so
                // _isJobDone stays false.
                throw;
            }
        }
        #endregion


        #region Method ConnectComponents
        /// <summary>
        /// Wires each subsystem in layers: data store into data access, data access into the
        /// subsystem manager, then the manager into FrameworkManager. Each ConnectInterface
        /// argument is cast with as, which yields null instead of throwing when the singleton does
        /// not implement that interface. Exceptions are written to the protocol and logged as fatal
        /// but not rethrown, so start-up goes on.
        /// </summary>
        private void ConnectComponents()
        {
            string stepMsgTitle = ApplicationStrings.ml_string(5005, "Connecting components...");
            EventManager.OnInitializeSplashscreen(this, 17, 50);

            try
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), stepMsgTitle, "");

                // connect Exception DataAccess to Exception DataStore
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Exception subsystem");
                // Exception chain, lowest layer first: the store is connected to data access
                // before data access is handed to the manager.
                Singleton<ExceptionDataAccessManager>.Inst.ConnectInterface(Singleton<ExceptionDataStoreManager>.Inst as IExceptionData);

                // connect Exception Manager to Exception DataAccess
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Exception subsystem");
                Singleton<ExceptionManager>.Inst.ConnectInterface(Singleton<ExceptionDataAccessManager>.Inst as IExceptionData);

                // connect Exception to FrameworkInterna
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Exception subsystem");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<ExceptionManager>.Inst as IException);


                // connect Settings DatabaseAccess to Database
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Application settings");
                // Settings follows the same order: store, then data access, then manager, then
                // framework.
                Singleton<SettingsDataAccessManager>.Inst.ConnectInterface(Singleton<SettingsDataStoreManager>.Inst as ISettingsDataStore);

                // connect Settings Manager to SettingsDataAccess
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Application settings");
                Singleton<SettingsManager>.Inst.ConnectInterface(Singleton<SettingsDataAccessManager>.Inst as ISettings);

                // connect Settings to FrameworkInterna
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Application settings");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<SettingsManager>.Inst as ISettings);



                // connect Security DataAccess to Security DataStore
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Security subsystem");
                Singleton<SecurityDataAccessManager>.Inst.ConnectInterface(Singleton<SecurityDataStoreManagerR>.Inst as ISecurityData);

                // connect Security Manager to Security DataAccess
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Security subsystem");
                Singleton<SecurityManager>.Inst.ConnectInterface(Singleton<SecurityDataAccessManager>.Inst as ISecurityData);

                // connect Security Manager to framework
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Security subsystem");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<SecurityManager>.Inst as ISecurity);

                // connect Communication DataAccess to Communication DataStore
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Communication subsystem");
                // Communication: data access gets the data store, ComSettingsManager gets data
                // access, and ComSettingsManager is then handed to FrameworkManager as
                // ICommunicationData.
                Singleton<CommunicationDataAccessManager>.Inst.ConnectInterface(Singleton<CommunicationDataStoreManager>.Inst as ICommunicationDataStore);

                // connect Communication Manager to Communication DataAccess
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Communication subsystem");
                Singleton<ComSettingsManager>.Inst.ConnectInterface(Singleton<CommunicationDataAccessManager>.Inst as ICommunicationData);

                // connect Communication Manager to framework
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Communication subsystem");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<ComSettingsManager>.Inst as ICommunicationData);


                // connect (MC side) Device DataAccess to Device DataStore (Database)
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Device subsystem");
                Singleton<DeviceDataAccessManager>.Inst.ConnectInterface(Singleton<DeviceDataStoreManager>.Inst as IDeviceDataStore);

                // connect (MC side) Device Manager to Device DataAccess 
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Device subsystem");
                Singleton<DeviceManager>.Inst.ConnectInterface(Singleton<DeviceDataAccessManager>.Inst as IDeviceData);

                // connect  (MC side) Device Manager to framework
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Device subsystem");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<DeviceManager>.Inst as IDevice);

                // connect Export Manager to framework
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Export subsystem");
                // Export and Language have no data layers here; their managers are handed straight
                // to FrameworkManager.
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<ExportManager>.Inst as IExport);



                // connect Language to framework
                EventManager.OnPerformSplashScreen(this, stepMsgTitle, "Language subsystem");
                Singleton<FrameworkManager>.Inst.ConnectInterface(Singleton<LanguageManager>.Inst as ILanguage);


                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), "Success!", "");
            }
            catch (System.Exception exc)
            {
                Tracker.WriteToProtocol(MethodBase.GetCurrentMethod(), exc);
                // Not rethrown, so Builder still sets _isJobDone and start-up continues to plugin
                // loading and the self test.
                _log.Fatal(exc);
            }
        }
        #endregion


        #region Method DoSelfTest
        /// <summary>
        /// Tests one manager. The counter is incremented first, so the number reported on failure
        /// is the step that failed. Exceptions from SelfTest count as a failure and are written to
        /// the protocol under the caller's method. The result is logged at info level either way;
        /// on failure ExitAppWithFailure ends the process with the manager's SelfTestErrMsg
        /// appended.
        /// </summary>
        private void DoSelfTest(MethodBase callerMethod_, IArchitecture managerInstance_, string splashTitle_, ref int testCounter_, int numOfManagers_)
        {
            testCounter_++;
            // Only the type name is used, both for the splash text and for the log line.
            string testObjName = managerInstance_.GetType().Name;
            bool success = true;

            try
            {
                // A null title is replaced with an empty string before it goes to the splash
                // screen.
                EventManager.OnPerformSplashScreen(this, splashTitle_??String.Empty, testObjName);
                success = managerInstance_.SelfTest();
            }
            catch (System.Exception exc)
            {
                success = false;
                Tracker.WriteToProtocol(callerMethod_, exc);
            }

            // Example: when the third manager, ExceptionManager, passes, the log reads "SelfTest
            // ExceptionManager (3/19): succeeded".
            _log.InfoFormat("SelfTest {0} ({1}/{2}): {3}", testObjName, testCounter_, numOfManagers_,
                (success ? "succeeded" : "failed"));

            if (!success)
            {
                ExitAppWithFailure(callerMethod_.Name, testCounter_, numOfManagers_, managerInstance_.SelfTestErrMsg);
            }
        }
        #endregion


        /// <summary>
        /// Builds a localised fatal message, marks InitErrorHappened, logs the message, shows it in
        /// a dialog and terminates with exit code 1. The message is a format string in which {0}
        /// becomes a line break, {1} the step reached and {2} the total.
        /// </summary>
        private void ExitAppWithFailure(string methodName_, int numTested_, int totalNum2Test_, string additionalErrMsg_ = null)
        {
            // Keeps the log entry readable when no method name is given.
            methodName_ = methodName_ ?? "<unknown>";
            string errMsg = MultiLangBase<Taldetec.Api.ml>.ml_string(141, "Error during step {1}/{2} of application initialisation.");
            // Adds a line break after the first sentence; the optional manager message gets
            // another one after it.
            errMsg += "{0}";

            if (!string.IsNullOrWhiteSpace(additionalErrMsg_))
            {
                // Null or whitespace-only extra text is skipped, so no blank line is added for it.
                errMsg += additionalErrMsg_ + "{0}";
            }

            errMsg += MultiLangBase<Taldetec.Api.ml>.ml_string(148, "If this happens repeatedly please run a repair-installation or contact technical support!");
            errMsg += "{0}{0}";
            errMsg += MultiLangBase<Taldetec.Api.ml>.ml_string(149, "The application must exit now.");
            // Example with the default texts, step 3 of 19 and no extra text: "Error during step
            // 3/19 of application initialisation.", a line break, the repair-installation hint,
            // two line breaks, then "The application must exit now."
            string fatalErrorMessage = string.Format(errMsg, Environment.NewLine, numTested_, totalNum2Test_);

            // Err: Mark as init error happened
            InitErrorHappened = true;
            _log.FatalFormat("{0}: {1}", methodName_, fatalErrorMessage);

            Utils.ShowDlgForDbStartProblem(fatalErrorMessage);
            // When reached, this ends the process with code 1, so the callers in this class never
            // get control back.
            Environment.Exit(1);
        } 

        #endregion
    }
    #endregion

}
