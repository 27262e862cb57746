/*
 * Handler that objects implement to react to a language change.
 */
using System;

namespace Taldetec.Presentation.Localization.Interfaces
{   internal interface ITranslate
    {
        void OnLanguageChanged(object sender_, EventArgs evArgs_);
    }
}
