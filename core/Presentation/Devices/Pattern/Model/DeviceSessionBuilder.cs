/*
 * Builds a device session for a plugin component. The constructor creates a
 * DeviceNotificationMonitor and passes it, as the action notification sink, to the component's
 * DevSession.CreateNew, together with optional forwarded command data. The same monitor serves as
 * both the data and the interaction event source, and SetCommand is forwarded to it, so callers
 * subscribe there and set the command. Any failure during creation surfaces as an
 * InvalidOperationException wrapping the original exception.
 */
using System;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Plugins;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.Pattern.Model.Interfaces;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    using Exception = System.Exception;
    internal class DeviceSessionBuilder : IDeviceSessionBuilder, IPluginInformation, IDisposable
    {
        private DeviceComponent _plugin;
        private IDeviceNotificationMonitor _notificationMonitor;
        private DeviceSession _devSession;
		private ISessionCommunicationGuard _communicationGuard;
        private DeviceCommandForwardData _tempCmdForwardData = null;
        IDeviceDataEvents IDeviceSessionBuilder.DataEvents { get { return _notificationMonitor; } }
        IDeviceInteractionEvents IDeviceSessionBuilder.InteractionEvents { get { return _notificationMonitor; } }

        int IPluginInformation.PluginId { get { return _plugin.Id; } }
        string IPluginInformation.HelpFileName { get { return _plugin.HelpFileName; } }

        public DeviceSession DevSession
        {
            get { return _devSession; }
        }

        /// <summary>
        /// Throws ArgumentNullException for a null component. The forwarded data may be null and is
        /// stored for use during creation.
        /// </summary>
        internal DeviceSessionBuilder(DeviceComponent deviceComponent_, DeviceCommandForwardData cmdForwardData_ = null)
        {
            if (deviceComponent_ == null)
            {
                throw new ArgumentNullException("deviceComponent_");
            }

            _plugin = deviceComponent_;
            _devSession = null;
            _tempCmdForwardData = cmdForwardData_;
            InitInstance();
        }

        private void InitInstance()
        {
            CreateComponents();
        }

        private void CreateComponents()
        {
            try
            {
                _notificationMonitor = new DeviceNotificationMonitor();
                var execNoti = (IActionNotification)_notificationMonitor;
                // The monitor is created first because the session is built with it as its
                // notification target.
                _devSession = _plugin.DevSession.CreateNew(execNoti, _tempCmdForwardData);
            }
            catch(Exception ex)
            {
                throw new InvalidOperationException("The creation of the device session failed!", ex);
            }
        }

        #region IDisposable Members

        /// <summary>
        /// Tears down in order: the monitor, then the session through Shutdown, then the guard when
        /// one is set, and finally the component reference. The builder cannot be used afterwards,
        /// since its members are null.
        /// </summary>
        void IDisposable.Dispose()
        {
            _notificationMonitor.Dispose();
            _notificationMonitor = null;

            _devSession.Shutdown();
            _devSession = null;

            if (_communicationGuard != null)
            {
                _communicationGuard.Dispose();
            }
            _communicationGuard = null;

            _plugin = null;
        }

        #endregion

        /// <summary>
        /// The command is only handed to the monitor, which releases any previous command and
        /// resets its finish state.
        /// </summary>
        void IDeviceSessionBuilder.SetCommand(IDeviceCommand command_)
        {
            _notificationMonitor.SetCommand(command_);
        }


        /// <summary>
        /// Name and password are written directly onto the session built by the constructor, so
        /// these calls fail after Dispose.
        /// </summary>
        void IDeviceSessionBuilder.SetSessionDeviceName(string deviceName_)
        {
            _devSession.UserName = deviceName_;
        }


        void IDeviceSessionBuilder.SetSessionDevicePassword(string devicePassword_)
        {
            _devSession.UserPassword = devicePassword_;
        }

    }
}
