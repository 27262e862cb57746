/*
 * Works as a process-wide static hub through which the application and its plugins raise status,
 * splash-screen, settings, device, progress and GUI events without references to each other. Each
 * raising method copies the event's delegate into a local first and calls it only when that copy
 * is not null, so raising an event with no subscribers does nothing. Handlers run synchronously on
 * the raising thread. OpenDeviceMask is the one exception: it first moves itself onto the GUI
 * thread. A static event keeps each subscriber reachable until that subscriber removes its
 * handler.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Exception.BusinessObjects;
using Taldetec.Api.Settings.BusinessObjects;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Common.Events
{
  // --------------------------------------------------------------
  public static class EventManager
  {
    /// <summary>
    /// Delegate used for status text shown to the user.
    /// </summary>
    public delegate void UpdateInfoEventHandler(object sender_, string text_);

    public static event UpdateInfoEventHandler SendStatusInfo;

    // --------------------------------------------------------------
    public static void OnSendStatusInfo(object sender_, string text_)
    {
      // With the local copy, a handler removed on another thread between the null check and the
      // call cannot cause a null reference.
      var handler = SendStatusInfo;
      if (handler != null)
      {
        handler(sender_, text_);
      }
    }


    /// <summary>
    /// Delegate used to report the current database name.
    /// </summary>
    public delegate void UpdateDatabaseNameEventHandler(object sender_, string name_);

    public static event UpdateDatabaseNameEventHandler UpdateDatabaseName;

    // --------------------------------------------------------------
    public static void OnUpdateDatabaseName(object sender_, string name_)
    {
      var handler = UpdateDatabaseName;
      if (handler != null)
      {
        handler(sender_, name_);
      }
    }

    /// <summary>
    /// Raised with the logged exception wrapped in ExceptionDataEventArgs.
    /// </summary>
    public static event EventHandler<ExceptionDataEventArgs> ExceptionData;
    public static void InvokeExceptionData(object sender_, ExceptionDataEventArgs evArgs_)
    {
      var handler = ExceptionData;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Raised with the path of the plugin file about to be loaded.
    /// </summary>
    public delegate void StartLoadPluginEventHandler(object sender_, string filePath_);
    public static event StartLoadPluginEventHandler StartLoadPlugins;

    // --------------------------------------------------------------
    public static void OnStartLoadPlugins(object sender_, string filePath_)
    {
      var handler = StartLoadPlugins;
      if (handler != null)
      {
        handler(sender_, filePath_);
      }
    }


    //Splash Screen Initialization Event Manager
    public delegate void SplashInitializeEventHandler(object sender_, int maximum_, int milliseconds_);

    /// <summary>
    /// Tells the splash screen its maximum step count and a time in milliseconds.
    /// </summary>
    public static event SplashInitializeEventHandler InitializeSplashScreen;

    // --------------------------------------------------------------
    public static void OnInitializeSplashscreen(object sender_, int maximum_, int milliseconds_)
    {
      var handler = InitializeSplashScreen;
      if (handler != null)
      {
        handler(sender_, maximum_, milliseconds_);
      }
    }


    //Splash Screen Perform Event Handler
    public delegate void SplashPerformEventHandler(object sender_, string actionText_, string componentNamevArgs_);

    /// <summary>
    /// Reports one splash-screen step with an action text and a component name.
    /// </summary>
    public static event SplashPerformEventHandler PerformSplashScreen;

    // --------------------------------------------------------------
    public static void OnPerformSplashScreen(object sender_, string actionText_, string componentNamevArgs_)
    {
      var handler = PerformSplashScreen;
      if (handler != null)
      {
        handler(sender_, actionText_, componentNamevArgs_);
      }
    }

    /// <summary>
    /// The device mask event is the only one in this class that is tied to the GUI thread.
    /// </summary>
    public static event EventHandler<NewDeviceCommandEventArgs> OpenDeviceCommand;
    public static void OpenDeviceMask(object sender_, NewDeviceCommandEventArgs evArgs_)
    {
      // When called from a worker thread, the call is passed to the GUI thread and this method
      // runs again there, where the check is true and the event is raised.
      if (!InvokeHelper.ThreadIsGuiThread())
      {
        InvokeHelper.InvokeOnGuiThread(() => OpenDeviceMask(sender_, evArgs_));
      }
      else
      {
        var handler = OpenDeviceCommand;
        if (handler != null) handler(sender_, evArgs_);
      }
    }

    /// <summary>
    /// Raised to delete the device described by the list data arguments.
    /// </summary>
    public static event EventHandler<DeviceListDataEventArgs> DeleteDeviceCmd;
    public static void DeleteDevice(object sender_, DeviceListDataEventArgs evArgs_)
    {
      var handler = DeleteDeviceCmd;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Subscribers reload the device list when this is raised.
    /// </summary>
    public static event EventHandler<EventArgs> RefreshDeviceList;
    public static void InvokeRefreshDeviceList(object sender_, EventArgs evArgs_)
    {
      var handler = RefreshDeviceList;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Passes a DataVisualizerEventArgs message on to its subscribers.
    /// </summary>
    public static event EventHandler<DataVisualizerEventArgs> SendMessage;
    public static void InvokeSendMessage(object sender_, DataVisualizerEventArgs evArgs_)
    {
      var handler = SendMessage;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    // --------------------------------------------------------------
    public static event EventHandler<CommunicationSettingsEventArgs> UpdateCommunicationSettings;

    // --------------------------------------------------------------
    public static void InvokeUpdateCommunicationSettings(object sender_, CommunicationSettingsEventArgs evArgs_)
    {
      var handler = UpdateCommunicationSettings;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    // --------------------------------------------------------------
    public static event EventHandler<ProgramSettingsEventArgs> UpdateProgramSettings;

    /// <summary>
    /// Delivers new program settings to every subscriber.
    /// </summary>
    public static void InvokeUpdateProgramSettings(object sender_, ProgramSettingsEventArgs evArgs_)
    {
      var handler = UpdateProgramSettings;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    // --------------------------------------------------------------
    public static event EventHandler<SupportedLanguageEventArgs> UpdateSupportedLanguage;
    /// <summary>
    /// Takes no sender and raises the event with a null sender, so handlers must not depend on
    /// sender.
    /// </summary>
    public static void InvokeUpdateSupportedLanguage(SupportedLanguageEventArgs evArgs_)
    {
      var handler = UpdateSupportedLanguage;
      if (handler != null)
        handler(null, evArgs_);
    }

    public static event EventHandler<EventArgs> ApplicationRestarting;
    /// <summary>
    /// Also raised with a null sender and EventArgs.Empty.
    /// </summary>
    public static void OnApplicationRestarting()
    {
      var handler = ApplicationRestarting;
      if (handler != null)
        handler(null, EventArgs.Empty);
    }

    // Set Gui by Plugins for progress bar
    public static event EventHandler<EnableGuiEventArgs> SetGuiEnabled;
    /// <summary>
    /// Plugins call this to enable or disable the GUI and show progress while a command runs.
    /// </summary>
    public static void InvokeSetGuiEnabled(object sender_, EnableGuiEventArgs evArgs_)
    {
      var handler = SetGuiEnabled;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Raised to detect the currently connected device.
    /// </summary>
    public static event EventHandler<EventArgs> DetectCurrentDeviceCommand;
    public static void DetectCurrentDevice(object sender_, EventArgs evArgs_)
    {
      var handler = DetectCurrentDeviceCommand;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Shows the result of a device interaction to the user.
    /// </summary>
    public static event EventHandler<InteractionResultEventArgs> ShowInteractionMsg;
    public static void ShowInteractionMessage(object sender_, InteractionResultEventArgs evArgs_)
    {
      var handler = ShowInteractionMsg;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    #region Update Progress Event Handler

    /// <summary>
    /// Handlers get ProgressEventArgs, whose Percent is worked out from Count and Amount in integer
    /// math, for example 3 of 8 gives 37.
    /// </summary>
    public static event EventHandler<ProgressEventArgs> SetProgress;
    public static void InvokeSetProgress(object sender_, ProgressEventArgs evArgs_)
    {
      var handler = SetProgress;
      if (handler != null)
        handler(sender_, evArgs_);
    }

    /// <summary>
    /// Passes a cancel request for a running command to its subscribers.
    /// </summary>
    public static event EventHandler<CancelCmdEventArgs> SetCancelCmd;
    public static void InvokeSetCancelCmd(object sender_, CancelCmdEventArgs evArgs_)
    {
      var handler = SetCancelCmd;
      if (handler != null)
        handler(sender_, evArgs_);
    }
    #endregion Update Progress Event Handler
  }
}
