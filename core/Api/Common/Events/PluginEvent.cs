/*
 * Tells listeners about each loaded plugin through a static event, and logs a debug line when no
 * listener is subscribed.
 */
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Common.Events
{
  /// <summary>
  /// Standard delegate
  /// </summary>
  //------------------------------------------------------------------------------
  public delegate void PluginLoadEventHandler(object sender_, IPlugin component_);

  /// <summary>
  /// Plugin event handler functionality.
  /// </summary>
  //------------------------------------------------------------------------------
  public static class PluginEvent
  {
    /// <summary>
    /// One logger shared by all calls and created when the class is first used.
    /// </summary>
    private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(PluginEvent));

    //------------------------------------------------------------------------------
    public static event PluginLoadEventHandler PluginLoaded;

    //------------------------------------------------------------------------------
    public static void NewPlugin(object sender_, IPlugin component_)
    {
      if (PluginLoaded != null)
      {
        PluginLoaded(sender_, component_);
      }
      else
      {
        // With no subscriber the plugin is not handed on, and only this debug entry records it.
        _log.Debug("Nobody is listening on 'PluginLoaded'.");
      }
    }
  }
}
