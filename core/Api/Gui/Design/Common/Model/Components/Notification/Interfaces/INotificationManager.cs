/*
 * Gathers in one disposable interface the communication events and the data events. The
 * communication events cover command and sequence start and finish, and data and errors received.
 * The data events cover identification, device, configuration and raw data received. The two
 * summary interfaces come along too. It also holds the current command and joins control creation
 * through pre and post hooks.
 */
using System;

using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Properties;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Notification.Interfaces
{
  public interface INotificationManager : IPropertyCommunicationEventsSummary, 
                                          IPropertyCommunicationEventCommandStarted, 
                                          IPropertyCommunicationEventCommandFinished, 
                                          IPropertyCommunicationEventSequenceStarted, 
                                          IPropertyCommunicationEventSequenceFinished, 
                                          IPropertyCommunicationEventDataReceived, 
                                          IPropertyCommunicationEventErrorReceived,
                                          IPropertyDataEventsSummary,
                                          IPropertyDataEventIdentifyDataReceived,
                                          IPropertyDataEventDeviceDataReceived,
                                          IPropertyDataEventConfigDataReceived,
                                          IPropertyDataEventRawDataReceived,
                                          IDisposable
  {
    #region Property

    /// <summary>
    /// ISessionManager declares the same settable property.
    /// </summary>
    CommandBase CurrentCommand { get; set; }

    #endregion Property

    #region Method

    void PreCreateControls(object sender_, EventArgs evArgs_);
    void PostCreateControls(object sender_, EventArgs evArgs_);

    #endregion Method
  }
}
