/*
 * Entry point of a single-instance WinForms application. Main reads a saved restart flag, logs a
 * start or restart, and sets the UI language. It then uses a named mutex to turn away a second
 * instance, unless a restart is under way. It resets and saves the flag before running the main
 * form in an application context, which gets the splash form only on a normal start.
 */
using System;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Gui;
using Taldetec.Api.Gui.Properties;
using Taldetec.Api.Gui.Sessions;
using Taldetec.Api.Logging;
using Taldetec.Api.Oem;
using Taldetec.Api.WinApi;
using Taldetec.Architecture;
using Taldetec.Calratro.Gui.Windows.Application;

namespace Taldetec.Calratro
{
    internal static class Program
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger();
        /// <summary>
        /// Kept in a static field so the mutex stays referenced while the application runs.
        /// </summary>
        private static Mutex _mutex;

        [STAThread]
        private static void Main()
        {
            bool isAppRestart = false;
 
            try
            {
                // If reading the setting fails, isAppRestart stays false and a normal start
                // follows.
                isAppRestart = Settings.Default.IsApplicationRestart;
            }
            catch
            {}

            if (!isAppRestart)
            { 
                _log.Info("Applikations-Start...");
            }
            else
            {
                _log.Info("Applikations-Neustart...");
            }

            TaldetecApplicationContext.SetCurrentLanguage();

            // IsInstanceRunning runs first in every case, so the mutex is always created and
            // tried. Only its result is ignored on a restart.
            if (IsInstanceRunning() && !isAppRestart)
            {
                _log.Info("Applikation ist bereits gestartet!");
 
                string msg = InstanceRunningMessage.Text;
                string title = OemSettings.ProductNameShort;
                TaldetecMsgBox.Show(msg, title, MessageBoxButtons.OK, MessageBoxIcon.Information);
                return;
            }

            Application.EnableVisualStyles();
            Application.SetCompatibleTextRenderingDefault(false);

            // Microsoft Fehlerberichterstattung ausschalten:
            Wer.DisableMicrosoftWer();

            // Check auf Applikations-Neustart:
            if (Settings.Default.IsApplicationRestart)
            {
                Settings.Default.IsApplicationRestart = false;
                Settings.Default.Save();
                Application.Run(new TaldetecApplicationContext(typeof(MainForm), new MainFormSession()));
            }
            else
            {
                Settings.Default.IsApplicationRestart = false;
                Settings.Default.Save();

                try
                {
                    // Only this path catches exceptions from the message loop and reports them.
                    Application.Run(new TaldetecApplicationContext(typeof(MainForm), new MainFormSession(), typeof (SplashForm)));
                }
                catch (Exception ex)
                {
                    _log.Fatal(ex);
                    TaldetecMsgBox.Show(ex.Message);
                }
            }
        }

        private static bool IsInstanceRunning()
        {
            string mutexName = OemSettings.ProductName + "_MultiStartPrevent";

            _mutex = new Mutex(false, mutexName);

            var acquireSuccess = false;

            try
            {
                // A zero timeout returns at once. Any exception leaves acquireSuccess false, so it
                // reports an instance as running.
                acquireSuccess = _mutex.WaitOne(0, true);
            }
            catch
            {}

            return (!acquireSuccess);
        }
    }
}
