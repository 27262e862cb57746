/*
 * Declares a disposable guard over the COM port used for device communication. It has events for
 * an unavailable port, an unusable channel and GUI updates, plus methods to check the port, read
 * its data and react to a change.
 */
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Events;
using System;

namespace Taldetec.Presentation.Devices.Pattern.Model.Interfaces
{
    public interface ISessionCommunicationGuard : IDisposable
    {
        event ChannelHandler    ComPortNotAvailable;
        event ChannelHandler    CommunicationChannelNotUsable;
        event ChannelHandler    UpdateGuiOnDeviceInteraction;

        /// <summary>
        /// portName_ defaults to null, and showMessage_ on OnComPortChanged defaults to true.
        /// </summary>
        bool   IsComPortAvailable(string portName_ = null);
        TextMessageEventArgs    GetComPortData();
        bool   OnComPortChanged(bool showMessage_ = true);

        string  ComPortName { get; }
    }
}
