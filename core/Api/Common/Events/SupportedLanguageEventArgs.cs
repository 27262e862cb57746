/*
 * Tells subscribers which cultures a plugin supports, through
 * EventManager.InvokeUpdateSupportedLanguage.
 */
using System;
using System.Collections.Generic;
using System.Globalization;

namespace Taldetec.Api.Common.Events
{
  public class SupportedLanguageEventArgs : EventArgs
  {
    private readonly IList<CultureInfo> _languages;
    public IList<CultureInfo> Languages
    {
      get { return _languages; }
    }

    private readonly Int32 _pluginId;
    public Int32 PluginId
    {
      get { return _pluginId; }
    }

    public SupportedLanguageEventArgs(IList<CultureInfo> supportedLanguages_, Int32 pluginId_)
    {
      // The readonly field fixes which list is held, not what is in it; the caller's list is
      // stored without copying.
      _languages = supportedLanguages_;
      _pluginId = pluginId_;
    }
  }
}
