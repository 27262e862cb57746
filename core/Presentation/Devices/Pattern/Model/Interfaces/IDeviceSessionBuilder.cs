/*
 * Declares a disposable builder for a device session. It supplies plugin information, both event
 * groups, setters for the device name, password and command, and the resulting DevSession.
 */
using Taldetec.Api.Common.Communication;
using Taldetec.Api.Common.Events;
using System;

namespace Taldetec.Presentation.Devices.Pattern.Model.Interfaces
{
    public interface IDeviceSessionBuilder : IPluginInformation, IDisposable
    {
        IDeviceDataEvents   DataEvents { get; }
        IDeviceInteractionEvents   InteractionEvents { get; }

        void    SetSessionDeviceName(string deviceName_);
        void    SetSessionDevicePassword(string devicePassword_);

        void    SetCommand(Taldetec.Presentation.Devices.Commands.Base.IDeviceCommand command_);
        Taldetec.Api.Plugins.DeviceSession   DevSession { get; }
    }
}
