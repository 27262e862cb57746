/*
 * Model for the heat device; it builds commands and reports session and connection ids.
 * CreateInstance creates a CommandBuilder on the monitor's device session, and DestroyInstance
 * disposes it and clears the field, so GetCommand depends on the builder created between those two
 * calls. Each command handed out is hooked so that the monitor receives it through SetCommand when
 * it starts executing.
 */
using System;
using System.ComponentModel;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Common.NewCommands;
using Taldetec.Api.Logging;
using Taldetec.Api.Plugins;
using Taldetec.Presentation.Devices.Commands.Base;
using Taldetec.Presentation.Devices.heat.Pattern.Model.Interfaces;
using Taldetec.Presentation.Devices.Pattern.Model;
using Taldetec.Presentation.Interfaces;
using Taldetec.Api.Tools;

namespace Taldetec.Presentation.Devices.heat.Pattern.Model
{
    internal class HeatModel : DeviceModel, IHeatModel
    {
        private ICommandBuilder _commandBuilder = null;
        private static string _pluginName;
        #region Constructors

        internal HeatModel(DeviceComponent deviceComponent_, DeviceCommandForwardData cmdForwardData_ = null)
            : base(deviceComponent_, cmdForwardData_)
        {
            // The field is static, so each new instance overwrites it, and it holds the name from
            // the most recently constructed model.
            _pluginName = deviceComponent_.OemSetName;
        }

        protected override void CreateInstance()
        {
            base.CreateInstance();
            _commandBuilder = new CommandBuilder(Monitor.DevSession);
        }
        protected override void DestroyInstance()
        {
            base.DestroyInstance();
            if (null != _commandBuilder)
            {
                _commandBuilder.Dispose();
                _commandBuilder = null;
            }
        }

        /// <summary>
        /// Returns Guid.Empty when there is no monitor or device session. The status manager
        /// compares this value against a port's reservation.
        /// </summary>
        public override Guid GetSessionId()
        {
            Guid sessionId = Guid.Empty;
            if ((null != Monitor) && (null != Monitor.DevSession))
            {
                sessionId = Monitor.DevSession.GetSessionId();
            }
            return sessionId;
        }

        public override Guid GetCurrenConnectionId()
        {
            Guid connId = Guid.Empty;
            if ((null != Monitor) && (null != Monitor.DevSession))
            {
                connId = Monitor.DevSession.GetCurrenConnectionId();
            }

            return connId;
        }
        #endregion

        #region IHeatPluginModel Members

        DeviceCommand IHeatModel.GetCommand(ECommandType cmdType_)
        {
            IDeviceCommand currentCommand = _commandBuilder.GetCommand(cmdType_);
            currentCommand.Executing += OnExecutingCommand;
            return  currentCommand as DeviceCommand;
        }

        /// <summary>
        /// Runs on the command's Executing event and passes the sender on as the monitor's current
        /// command. A sender that is not an IDeviceCommand is passed as null.
        /// </summary>
        private void OnExecutingCommand(object sender_, CancelEventArgs evArgs_)
        {
            Monitor.SetCommand(sender_ as IDeviceCommand);
        }
        #endregion
    }
}
