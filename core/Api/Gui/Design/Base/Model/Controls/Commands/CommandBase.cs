using System;
using System.ComponentModel;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands.Interfaces;
using Taldetec.Api.Plugins;

namespace Taldetec.Api.Gui.Design.Base.Model.Controls.Commands {
    /// <summary>
    /// Command base class (super class)
    /// </summary>
    public abstract class CommandBase : ICommandBase {
        /// <summary>
        /// Each value's Description text is its display name. RequiredDataType stays at None until
        /// a subclass sets it.
        /// </summary>
        public enum DataTypes {
            [Description("None")]None,
            [Description("Device Detail Data")]IdentData,
            [Description("Write Device Default Data")]DeviceData,
            [Description("Device Config Data")]ConfigData,
            [Description("Write Motion Profile Default Data")]DeviceDataForWriteMp,

            // names the common device design (006) uses for the same data
            Identify = IdentData,
            Device = DeviceData,
            Config = ConfigData,
            ConfigMulti = DeviceDataForWriteMp,
        }

#region abstract
        /// <summary>
        /// Receive data for sending commands
        /// </summary>
        public abstract void SetData(DeviceDataItemsSet data_);
#endregion

#region property
        /// <summary>
        /// Set to protected for access to subclasses, difference private is difference only slightly.
        /// If create as frequently for sending commands, this can be private & deprecated!
        /// </summary>
        protected virtual Command Command { get; set; }

        /// <summary>
        /// Command types (DataGet/SetConfig/MotionProfile etc.)
        /// </summary>
        public ECommandType CommandType { get; private set; }
        
        /// <summary>
        /// Data type that required for storing
        /// </summary>
        public DataTypes RequiredDataType { get; protected set; }
        
        /// <summary>
        /// Session where this command is created
        /// </summary>
        public DeviceSession Session { get; private set; }

        /// <summary>
        /// Max value for progress gauge.
        /// </summary>
        public int Maximum {
            // Maximum and ExpectedPackages are not stored. Every read asks the session, keyed by
            // CommandType and the command id, so both follow the session's current state.
            get { return Session.GetMaxValueForProgressBar(CommandType, Command.CmdId); }
        }

        /// <summary>
        /// Expected Packages(sub commands). note: package is like a string...
        /// </summary>
        public Taldetec.Api.Commands.Interfaces.IExpectedPackages ExpectedPackages {
            get { return Session.GetExpectedPackages(CommandType, Command.CmdId); }
        }
#endregion
        
        /// <summary>
        /// initialization
        /// </summary>
        protected CommandBase(ECommandType cmdType_, Command command_, DeviceSession session_) {
            // arguments check
            if(cmdType_ == ECommandType.NONE) {
                // NONE is rejected here, so a constructed instance never has CommandType NONE.
                throw new InvalidEnumArgumentException("The 'cmdType_'-parameter must not be NONE!");
            }

            if(command_ == null) {
                throw new ArgumentNullException("command_");
            }

            if (session_ == null) {
                throw new ArgumentNullException("session_");
            }

            // ok
            InitInstance(cmdType_, command_, session_);
        }

        /// <summary>
        /// This runs only after all three checks pass, so Command and Session are non-null when
        /// construction returns.
        /// </summary>
        private void InitInstance(ECommandType cmdType_, Command command_, DeviceSession session_) {
            CommandType = cmdType_;
            Command = command_;
            Session = session_;
        }

        /// <summary>
        /// Execute command directly
        /// </summary>
        public void Execute() {
            // The guard is needed because Command is virtual and an override may return null.
            if(Command != null) {
                Command.ExecuteMain();
            }
        }
    }
}
