/*
 * Creates and owns a notification manager and the device session that reports into it, and exposes
 * that one manager as both the action and data event source. PreCreateControls must run first. It
 * builds the manager, passes it wrapped in an ActionNotification to the component's session
 * factory, then lets the manager capture the synchronization context. The other members use fields
 * that exist only after that call.
 */
using System;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Session.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Properties;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Notification;
using Taldetec.Api.Threading;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Session
{
    public sealed class SessionManager : ISessionManager
    {
        private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(SessionManager));
        private DeviceComponent _component;
        private NotificationManager _notify;
        private DeviceSession _session;


        public DeviceSession DeviceSession
        {
            get { return _session; }
        }

        /// <summary>
        /// ActionEvents and DataEvents return the same manager instance seen through two
        /// interfaces.
        /// </summary>
        public IPropertyCommunicationEventsSummary ActionEvents
        {
            get { return _notify; }
        }

        public IPropertyDataEventsSummary DataEvents
        {
            get { return _notify; }
        }


        public CommandBase CurrentCommand
        {
            get { return _notify.CurrentCommand; }
            set
            {
                // Returns early on an equal value, so setting the same command again neither logs
                // nor resets the manager's finish flags, unlike setting
                // NotificationManager.CurrentCommand directly.
                if (_notify.CurrentCommand == value)
                {
                    return;
                }

                _log.DebugFormat("### CurCmd {0}<-{1}", _notify.CurrentCommand, value);
                _notify.CurrentCommand = value;
            }
        }



        public SessionManager(DeviceComponent component_)
        {
            _component = component_;
        }


        public void PreCreateControls(object sender_, EventArgs evArgs_, DeviceCommandForwardData cmdForwardData_)
        {
            _notify = new NotificationManager();
            _session = _component.DevSession.CreateNew(new ActionNotification(_notify), cmdForwardData_);
            _notify.PreCreateControls(sender_, evArgs_);
        }


        public void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            _notify.PostCreateControls(sender_, evArgs_);
        }


        public void Dispose()
        {
            // Disposing the manager first clears its commands, so any callbacks raised while the
            // session shuts down are logged and dropped instead of forwarded.
            _notify.Dispose();
            _notify = null;

            _session.Shutdown();
            _session = null;
        }
    }
}
