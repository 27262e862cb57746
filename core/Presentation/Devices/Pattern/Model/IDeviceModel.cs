/*
 * Declares the device model, which adds an UpdateData event and exposes the interaction events,
 * plugin information, a DeviceSession and a session builder named Guard. An internal monitor
 * interface joins the data and interaction events with disposal and a SetCommand method.
 */
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Interfaces;
using Taldetec.Presentation.Pattern.Model.Interfaces;
using System;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    public interface IDeviceModel : IModel, IModelViewPresenter
    {
        event EventHandler<ModelDataEventArgs> UpdateData;

        IDeviceInteractionEvents   Communication { get; }
        Interfaces.IPluginInformation   PluginInfo { get; }

        DeviceSession   Session { get; }
        Interfaces.IDeviceSessionBuilder   Guard { get; }
    }

    internal interface IDeviceNotificationMonitor: IDeviceDataEvents, IDeviceInteractionEvents, IDisposable
    {
        void SetCommand(Commands.Base.IDeviceCommand command);
    }
}
