/*
 * Starts the desktop application and allows only one instance per product name. Main reads a
 * restart flag from user settings, sets the language, and asks IsInstanceRunning to claim a named
 * mutex. A second fresh start only shows a message, while a restart skips that check. Otherwise it
 * prepares the UI, clears the flag and runs MainForm, with a splash screen only on a fresh start.
 */
namespace Taldetec.Calratro {
    using System;
    using System.Reflection;
    using System.Threading;
    using System.Windows.Forms;

    using Taldetec.Api.Gui;
    using Taldetec.Api.Logging;
    using Taldetec.Api.Gui.Sessions;
    using Taldetec.Api.Oem;
    using Taldetec.Api.WinApi;
    using Taldetec.Architecture;
    using Taldetec.Calratro.Gui.Windows.Application;

    internal static class Program {
        #region fields

        private static readonly ILogger _log = Taldetec.Api.Logging.LoggerFactory.Inst.GetLogger();

        private static Cursor _sysHandCursor = null;

        /// <summary>
        /// Kept in a static field so the claimed mutex stays referenced for the life of the
        /// process.
        /// </summary>
        private static Mutex _mutex;

        #endregion fields

        #region properties

        /// <summary>
        /// Loads the system hand cursor on first access and reuses that one instance afterwards.
        /// </summary>
        private static Cursor SysHandCursor {
            get {
                if (_sysHandCursor == null) {
                    _sysHandCursor = User32.LoadCursor(User32.ECursorShape.IDC_HAND);
                }
                return _sysHandCursor;
            }
        }

        #endregion properties

        #region methods (private static)

        [STAThread]
        private static void Main() {
            // Any failure reading the settings leaves this false, so the start is treated as a
            // fresh one.
            bool isAppRestart = false;
            try {
                isAppRestart = Taldetec.Api.Gui.Properties.Settings.Default.IsApplicationRestart;
            }
            catch {
            }

            if (!isAppRestart) {
                _log.Info("Applikations-Start...");
            }
            else {
                _log.Info("Applikations-Neustart...");
            }
            // Runs before any user-facing text is read, including the already-running message
            // below.
            TaldetecApplicationContext.SetCurrentLanguage();

            // IsInstanceRunning is evaluated first, so the mutex is requested on every start even
            // though a restart ignores the result.
            if (IsInstanceRunning() && !isAppRestart) {
                _log.Info("Applikation ist bereits gestartet!");
                string text = InstanceRunningMessage.Text;
                string caption = OemSettings.ProductNameShort;
                TaldetecMsgBox.Show(text, caption, MessageBoxButtons.OK, MessageBoxIcon.Asterisk);
            }
            else {
                Application.EnableVisualStyles();
                Application.SetCompatibleTextRenderingDefault(false);
                Wer.DisableMicrosoftWer();

                TrySetCursorDotHandToSysHand();

                // The value read once above is reused here; it is false when the settings could
                // not be read.
                if (isAppRestart) {
                    // Applikation wird nach dem Language Change neu gestartet
                    // kein Splash anzeigen
                    Taldetec.Api.Gui.Properties.Settings.Default.IsApplicationRestart = false;
                    Taldetec.Api.Gui.Properties.Settings.Default.Save();

                    Application.Run(new TaldetecApplicationContext(typeof(MainForm), new MainFormSession()));
                }
                else {
                    // The flag is cleared and saved before Run, so the next launch is treated as a
                    // fresh start unless it is set again.
                    Taldetec.Api.Gui.Properties.Settings.Default.IsApplicationRestart = false;
                    Taldetec.Api.Gui.Properties.Settings.Default.Save();

                    try {
                        // Only this fresh-start path catches exceptions from the message loop;
                        // they are logged as fatal and their message is shown.
                        Application.Run(new TaldetecApplicationContext(typeof(MainForm), new MainFormSession(), typeof(SplashForm)));
                    }
                    catch (Exception exc) {
                        _log.Fatal(exc);
                        TaldetecMsgBox.Show(exc.Message);
                    }
                }
            }
        }

        private static bool IsInstanceRunning() {
            string mutexName = OemSettings.ProductName + "_MultiStartPrevent";

            _mutex = new Mutex(false, mutexName);

            bool result;
            try {
                // A zero timeout makes this a non-blocking attempt; true means this process now
                // owns the mutex.
                result = _mutex.WaitOne(0, true);
            }
            catch {
                // A failed wait counts as not acquired, so the caller reports another instance.
                result = false;
            }
            // Named mutexes are per process under Mono, so there a lock file carries the check.
            if (result && Environment.OSVersion.Platform != PlatformID.Win32NT) {
                result = InstanceLock.TryAcquire(mutexName);
            }
            // Inverted, because acquiring the lock means no other instance holds it.
            return !result;
        }

        private static bool TrySetCursorDotHandToSysHand() {
            bool result = false;
            try {
                Type tp = typeof(Cursors);
                // Replaces the private static field behind Cursors.Hand so that later reads return
                // the system cursor; a null target suits a static field.
                FieldInfo fld = tp.GetField("hand", BindingFlags.Static | BindingFlags.NonPublic);
                if (fld != null) {
                    fld.SetValue(null, SysHandCursor);
                    result = true;
                }
            }
            catch {
            }
            return result;
        }
        #endregion methods (private static)
    }
}
