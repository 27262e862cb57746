/*
 * Static notification point that broadcasts a language change to every subscriber at once, with a
 * null sender.
 */
using System;

namespace Taldetec.Presentation.Localization.Summary
{
    internal abstract class BaseProviderSummary
    {
        internal static event EventHandler<EventArgs> LanguageChanged;

        internal static void InvokeLanguageChanged(EventArgs evArgs_)
        {
            // The null check makes the call do nothing when no one is subscribed.
            LanguageChanged?.Invoke(null, evArgs_);
        }
    }
}
