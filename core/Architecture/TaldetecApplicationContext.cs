/*
 * Starts the application on the UI thread as a WinForms ApplicationContext. When a splash form
 * type is given, the splash is shown modally and its Shown handler runs the start-up
 * (FrameworkArchitect.Builder, plugin loading, SystemSelfTest). A 500 ms timer then closes the
 * splash, ShowDialog returns and the main form is created. Without a splash type the start-up runs
 * directly. The main form becomes MainForm, so the context ends when it closes. The culture is
 * taken from the registry, the settings store or the current thread culture, and is stored if none
 * was saved.
 */
using System;
using System.Collections;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api;
using Taldetec.Api.Common;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Sessions;
using Taldetec.Api.MultiLang;
using Taldetec.Api.Security.BusinessObjects;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;
using Taldetec.Framework;
using Taldetec.Security;
using Taldetec.Settings.Data.Store;
using Timer = System.Windows.Forms.Timer;

namespace Taldetec.Architecture
{
    /// <summary>
    /// Source of the application's localised strings: ml_string is given a numeric id and a
    /// fallback text, e.g. 5003 with "Self-test..." in FrameworkArchitect.
    /// </summary>
    public class ApplicationStrings : MultiLangBase<ApplicationStrings> { }

    #region Class TaldetecApplicationContext
    /// <summary>
    /// Provides a ApplicationContext for the targeted TALDETEC software
    /// </summary>
    public class TaldetecApplicationContext : ApplicationContext
    {
        #region Constructor,Copy

        #region Constructor
        /// <summary>
        /// Constructs an instance
        /// </summary>
        /// <param name="mainFormType_">The type of the main form for initialization</param>
        /// <param name="session_">The session with start parameters</param>
        public TaldetecApplicationContext(Type mainFormType_, MainFormSession session_, Type splashFormType_)
        {
            // Delegates to InitInstance; the two-argument constructor below passes null for the
            // splash type, so start-up then runs without a splash.
            InitInstance(mainFormType_, session_, splashFormType_);
        }
        public TaldetecApplicationContext(Type mainFormType_, MainFormSession session_)
        {
            InitInstance(mainFormType_, session_, null);
        }
        /// <summary>
        /// The main form is created only after start-up has run, either inside the splash's Shown
        /// handler or directly, so it can read InitErrorHappened. With a null main form type
        /// nothing is started and MainForm stays null.
        /// </summary>
        private void InitInstance(Type mainFormType_, MainFormSession session_, Type splashFormType_)
        {
            if (mainFormType_ == null)
            {
                MainForm = null;
                return;
            }

            // Create splash form if wanted/configured
            if (splashFormType_ != null)
            {
                // The BindingFlags include NonPublic, so a splash form with a non-public
                // parameterless constructor can also be created; the null argument list selects
                // the parameterless constructor.
                _taldetecSplash = Activator.CreateInstance(splashFormType_, BindingFlags.Instance
                                                                        | BindingFlags.Public
                                                                        | BindingFlags.NonPublic
                                                                        | BindingFlags.CreateInstance, null, null, null) as Form;
                if (_taldetecSplash != null)
                {
                    // Start-up is run from the Shown handler because ShowDialog blocks until the
                    // splash closes; this way the splash is on screen while the subsystems
                    // initialise.
                    _taldetecSplash.Shown += OnShownSplashForm;
                    _taldetecSplash.StartPosition = FormStartPosition.CenterScreen;
                    // Returns only after OnSplashTimerTick has closed the splash.
                    _taldetecSplash.ShowDialog();
                }
            }
            else
            {
                InitializeStartupProcess();
            }

            // Create and show main form
            _taldetecMain = Activator.CreateInstance(mainFormType_, session_) as Form;
            // The main form type needs a constructor that accepts the session; if the created
            // object is not a Form, no main form is shown.
            if (_taldetecMain != null)
            {
                // Err: If init error happened session data must be updated here
                bool isInitError = Singleton<FrameworkArchitect>.Inst.InitErrorHappened;
                if (isInitError)
                {
                    // When an init error was flagged, the main form's session is told to skip its
                    // exit question.
                    session_.SuppressExitQuestion = true;
                }

                _taldetecMain.StartPosition = FormStartPosition.CenterScreen;
                _taldetecMain.Show();
                // Setting MainForm makes the ApplicationContext end the message loop when this
                // form closes.
                MainForm = _taldetecMain;

                _taldetecMain.WindowState = FormWindowState.Maximized;
            }


            // check system language: CultureInfo.CurrentUICulture & if not already set set it in AppSettings 
            SetAndCheckLanguageAfterStart();
        }
        #endregion

        #region Method SetCurrentLanguage
        /// <summary>
        /// Picks and applies the application culture. It tries the language saved in the registry
        /// or settings store first, then the neutral native name of the thread's culture converted
        /// by GetIsoName, and falls back to "en-GB" when both yield nothing. Any exception falls
        /// back to en-GB set directly on the thread and the Application, bypassing
        /// AppGlobalization.
        /// </summary>
        public static void SetCurrentLanguage()
        {
            try
            {
                string languageIso = GetLanguageFromRegOrDb();

                if (string.IsNullOrEmpty(languageIso)) // nothing from registry or Db
                {
                    languageIso = Taldetec.Language.LanguageManager.GetNeutralNativeName(Thread.CurrentThread.CurrentCulture.Name);
                    if (string.IsNullOrEmpty(languageIso))
                        languageIso = "en-GB";
                    else
                        languageIso = Singleton<Taldetec.Language.LanguageManager>.Inst.GetIsoName(languageIso); // in case only the 2-letter code is stored
                }

                // Passing false turns off user overrides, so the stock values of that culture are
                // used.
                var cultureInfo = new CultureInfo(languageIso, false);

                AppGlobalization.SetAppCulture(cultureInfo, true);
            }
            catch
            {
                var cultureInfo = new CultureInfo("en-GB", false);
                Thread.CurrentThread.CurrentUICulture = cultureInfo;
                Thread.CurrentThread.CurrentCulture = cultureInfo;
                Application.CurrentCulture = cultureInfo;
            }
        }
        #endregion


        #endregion




        #region Method SetAndCheckLanguageAfterStart
        /// <summary>
        /// Runs after the main form is up. Only when neither the registry nor the settings store
        /// holds a language is the thread's current UI culture name saved as OptCurrentLanguage and
        /// applied, so later starts find a stored value.
        /// </summary>
        private void SetAndCheckLanguageAfterStart()
        {
            string languageIso = GetLanguageFromRegOrDb();

            // if no language information was stored in either the program options or registry yet store it 
            if (string.IsNullOrWhiteSpace(languageIso))
            {
                ProgramSettings programSettings = Singleton<FrameworkManager>.Inst.ReadProgramSettings();
                programSettings.OptCurrentLanguage = Thread.CurrentThread.CurrentUICulture.Name;
                Singleton<FrameworkManager>.Inst.SaveProgramSettings(programSettings);
                AppGlobalization.SetAppCulture(Thread.CurrentThread.CurrentUICulture, true);
            }
        }
        #endregion


        #region Method InitializeStartupProcess
        /// <summary>
        /// Runs the whole start-up: it builds and connects the components, loads plugins from the
        /// Plugins folder under the start path, runs the self test and then starts the splash
        /// timer. A failing self test ends the process, so the timer is started only after all
        /// managers have passed.
        /// </summary>
        private void InitializeStartupProcess()
        {
            Singleton<FrameworkArchitect>.Inst.Builder();

            //
            // Load plugins
            //
            // Note that the plugins could also have their own build but we do it as a whole here
            var workPath = Path.Combine(Application.StartupPath, "Plugins");
            try
            {
                Singleton<SecurityManager>.Inst.LoadComponents(workPath);
            }
            catch (InvalidProgramException ipExc)
            {
                // Only InvalidProgramException is caught here. Each entry of its Data dictionary
                // is listed as one tab-indented line, and start-up continues after the message
                // box; other exceptions propagate.
                string msg = ApplicationStrings.ml_string(5001, "The following plugins are not compatible to the application:");
                msg += Environment.NewLine;

                IDictionaryEnumerator iEnum = ipExc.Data.GetEnumerator();
                while (iEnum.MoveNext())
                {
                    msg += "\t" + iEnum.Value + Environment.NewLine;
                }

                msg += ApplicationStrings.ml_string(5002, "All plugins must have same versions!");

                TaldetecMsgBox.Show(msg, ipExc.Message);
            }

            //
            // Perform self test
            //
            Singleton<FrameworkArchitect>.Inst.SystemSelfTest();

            //
            // Timer for minimum splash time
            //
            _splashTimer = new Timer { Interval = 500 };
            // The timer ticks after 500 ms, and its handler stops it on the first tick.
            _splashTimer.Tick += OnSplashTimerTick;
            _splashTimer.Start();
        } 
        #endregion


        #region Private methods

        #region Method OnShownSplashForm
        private void OnShownSplashForm(object sender_, EventArgs eventArgs_)
        {
            // Processes pending messages so the splash can paint before the start-up blocks the UI
            // thread.
            Application.DoEvents();
            InitializeStartupProcess();
        }
        #endregion


        #region Method OnSplashTimerTick
        private void OnSplashTimerTick(object sender_, EventArgs eventArgs_)
        {
            // Stopped first so the handler runs only once; when start-up ran without a splash
            // there is nothing to close.
            _splashTimer.Stop();
            if (_taldetecSplash != null)
            {
                // Closing the splash ends its ShowDialog, so InitInstance can go on to create the
                // main form.
                _taldetecSplash.Close();
            }
        } 
        #endregion

        #region Method GetLanguageFromRegOrDb
        /// <summary>
        /// Reads the registry language and narrows it to a supported culture. If that yields a
        /// name, the name is also written to the settings store; otherwise the store's value is
        /// returned. The result is null or empty when neither source has a language.
        /// </summary>
        private static string GetLanguageFromRegOrDb()
        {
            CultureInfo language = AppRegistry.GetLanguage();

            if (language != null)
            {
                language = MultiLangBase<ApplicationStrings>.Inst.GetSupportedCulture(language);
            }

            string languageIso = null;
            if (language != null)
                languageIso = language.Name;

            if (!string.IsNullOrEmpty(languageIso))
            {
                Singleton<SettingsDataStoreManager>.Inst.SetLanguage(languageIso);
            }
            else
            {
                languageIso = Singleton<SettingsDataStoreManager>.Inst.GetLanguage();
            }

            return languageIso;
        }
        #endregion

        #endregion


        #region Attributes
        /// <summary>
        /// Created at the end of InitializeStartupProcess and stopped on its first tick.
        /// </summary>
        private Timer _splashTimer;
        private Form _taldetecMain;
        /// <summary>
        /// Null when no splash type was given or when the created object was not a Form.
        /// </summary>
        private Form _taldetecSplash;
        #endregion
    }
    #endregion
}
