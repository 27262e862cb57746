using System;
using System.ComponentModel;
using System.Threading;
using System.Windows.Forms;
using Taldetec.Api.Common;

namespace Taldetec.Api.Tools
{
    [EditorBrowsable(EditorBrowsableState.Never)]
    public static class InvokeHelper
    {
        /// <summary>
        /// führt die action über das control im gui-thread aus, falls ein invoke notwendig ist;
        /// ansonsten wird die action direkt ausgeführt. ist die action null, wird nichts ausgeführt.
        /// liefert true, wenn ein invoke notwendig war.
        /// </summary>
        public static bool InvokeIfRequired(this Control control_, Action action_)
        {
            bool retVal = false;
            // With a null control, or when already on the control's thread, the action runs
            // inline. The return value then reports false.
            if (control_ != null && control_.InvokeRequired)
            {
                if (action_ != null)
                {
                    // Control.Invoke blocks the caller until the UI thread has run the action. A
                    // UI thread that is waiting on this thread will therefore deadlock.
                    control_.Invoke(action_);
                }

                retVal = true;
            }
            else
            {
                // Dies dient der Testbarkeit. Ansonsten würde nichts ausgeführt werden (falls control == null)

                if (action_ != null)
                {
                    action_.Invoke();
                }
            }
            return retVal;
        }
        /// <summary>
        /// prueft ob der aktuelle thread der gui-thread ist
        /// </summary>
        public static bool ThreadIsGuiThread()
        {
            // Mono sets MessageLoop to false at the end of every loop, modal ones too: off Windows
            // the thread of the main form is the GUI thread.
            Form mainForm = GetMainForm();
            if (mainForm != null && Environment.OSVersion.Platform != PlatformID.Win32NT)
            {
                return !mainForm.InvokeRequired;
            }
            return Application.MessageLoop;
        }


        /// <summary>
        /// Code wird, wenn notwendig, über Main-Form in Gui-Thread aufgerufen...
        /// </summary>
        /// <remarks>Nur in wirklichen GUI-Thread nutzen!!! Jedes WorkerControl kann die MainForm zum Absturz bringen...</remarks>
        public static bool InvokeOnGuiThread(Action action_)
        {
            bool retVal = false;
            var mainForm = GetMainForm();

            if (mainForm != null)
            {
                retVal = mainForm.InvokeIfRequired(action_);
            }
            else
            {
                // Nur im Testzweck...
                if (action_ != null)
                {
                    action_.Invoke();
                }
            }

            return retVal;
        }

        /// <summary>
        /// The main form is taken to be the first open MDI container. If none is open, the result
        /// is null and callers run the action inline.
        /// </summary>
        public static Form GetMainForm()
        {
            Form retVal = null;

            foreach (Form form in Application.OpenForms)
            {
                if (form.IsMdiContainer)
                {
                    retVal = form;
                    break;
                }
            }

            return retVal;
        }


    }
}
