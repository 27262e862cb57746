using System.ComponentModel;
using System.Threading;
using System.Globalization;
using Taldetec.Api.Common;

namespace Taldetec.Api.Tools
{
    public static class LanguageHelper
    {
        public static void StartThread(BackgroundWorker threadForRun_)
        {
            // Workaround weil der OCX immer als CurrentThread verwendet wird.
            // Die daraus entstandene Sprache wird ins Backgroundthread Argument geschrieben.
            // Somit wird Sprache übergeben
            // Workaround because ocx always uses current thread.
            // string will be saved in Backgroundthread Argument.

            var culture = Thread.CurrentThread.CurrentUICulture;
            // The UI culture is passed as the worker argument. DoWork must call InitThread to
            // apply it, because the pool thread does not inherit it.
            threadForRun_.RunWorkerAsync(culture);
        }

        public static void InitThread(DoWorkEventArgs evArgs_)
        {
            CultureInfo culture = null;

            if (evArgs_.Argument != null)
            {
                culture = evArgs_.Argument as CultureInfo;
            }
            if (culture != null)
            {
                // Workaround für Thread Trick

                Thread.CurrentThread.CurrentUICulture = culture;
                // The formatting culture is set to the UI culture as well, so dates and numbers
                // also follow the UI language.
                Thread.CurrentThread.CurrentCulture = culture;
            }
            else
            {
                AppGlobalization.SetCurrentCulture();
            }
        }
    }
}
