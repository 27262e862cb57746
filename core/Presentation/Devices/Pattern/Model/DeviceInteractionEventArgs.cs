/*
 * Event argument types for the interaction events around a device command. Each one carries the
 * action id and the command it belongs to, set once at construction. The finished variants add the
 * exit outcome, data notifications add the data id, and errors add the argument text and severity.
 */
using System;
using Taldetec.Api.Core;
using Taldetec.Api.Threading;
using Taldetec.Presentation.Devices.Commands.Base;

namespace Taldetec.Presentation.Devices.Pattern.Model
{
    /// <summary>
    /// Both properties have private setters and are written only by InitInstance, during
    /// construction.
    /// </summary>
    public abstract class BaseInteractionEventArgs : EventArgs
    {
        public EAction Id { get; private set; }
        public IDeviceCommand Command { get; private set; }

        protected BaseInteractionEventArgs(EAction actionId_, IDeviceCommand cmd_)
        {
            InitInstance(actionId_, cmd_);
        }

        private void InitInstance(EAction actionId_, IDeviceCommand cmd_)
        {
            this.Id = actionId_;
            this.Command = cmd_;
        }

    }


    public sealed class CommandFinishedEventArgs : BaseInteractionEventArgs
    {
        public BaseInteractionExit Exit { get; private set; }

        public CommandFinishedEventArgs(EAction actionId_, IDeviceCommand cmd_, BaseInteractionExit exitFlag_)
            : base(actionId_, cmd_)
        {
            this.Exit = exitFlag_;
        }

        /// <summary>
        /// Formats as id, then the command's type name used as a label, then the exit. Command must
        /// not be null here, because its type is read.
        /// </summary>
        public override string ToString()
        {
            string res = string.Format("id={0}, {1}={2}", this.Id, this.Command.GetType().Name, this.Exit);
            return res;
        }
    }


    public sealed class CommandStartedEventArgs : BaseInteractionEventArgs
    {
        public CommandStartedEventArgs(EAction actionId_, IDeviceCommand cmd_)
            : base(actionId_, cmd_)
        {
        }
    }


    public sealed class DataReceivedEventArgs : BaseInteractionEventArgs
    {
        public int DataId { get; private set; }

        public DataReceivedEventArgs(EAction actionId_, IDeviceCommand cmd_, int dataId_)
            : base(actionId_, cmd_)
        {
            this.DataId = dataId_;
        }

        public override string ToString()
        {
            // Unlike the finished variants, this passes the command itself to string.Format, so a
            // null command prints as empty instead of throwing.
            string res = string.Format("id={0}, cmd={1}, data={2}", this.Id, this.Command, this.DataId);
            return res;
        }
    }


    public sealed class ErrorReceivedEventArgs : BaseInteractionEventArgs
    {
        private ErrorEventArgs.ESeverity _errorLevel;

        public string Argument { get; private set; }
        public ErrorEventArgs.ESeverity ErrorLevel
        {
            get { return _errorLevel; }
            private set { _errorLevel = value; }
        }

        /// <summary>
        /// Argument is the error text chosen by the caller. ErrorLevel is the severity as given in
        /// the originating ErrorEventArgs.
        /// </summary>
        public ErrorReceivedEventArgs(EAction actionId_, IDeviceCommand cmd_, string argument_, ErrorEventArgs.ESeverity errorLevel_)
            : base(actionId_, cmd_)
        {
            InitInstance(argument_, errorLevel_);
        }

        private void InitInstance(string argumentCode_, ErrorEventArgs.ESeverity level_)
        {
            this.Argument = argumentCode_;
            this.ErrorLevel = level_;
        }
    }


    public sealed class SequenceFinishedEventArgs : BaseInteractionEventArgs
    {
        public BaseInteractionExit Exit { get; private set; }

        public SequenceFinishedEventArgs(EAction actionId_, IDeviceCommand cmd_, BaseInteractionExit exitFlag_)
            : base(actionId_, cmd_)
        {
            this.Exit = exitFlag_;            
        }

        public override string ToString()
        {
            // Same content as CommandFinishedEventArgs.ToString, but with fixed cmd= and exit=
            // labels, and Command must again be non-null.
            string res = string.Format("id={0}, cmd={1}, exit={2}", this.Id, this.Command.GetType().Name, this.Exit);
            return res;
        }
    }


    public sealed class SequenceStartedEventArgs : BaseInteractionEventArgs
    {
        public SequenceStartedEventArgs(EAction actionId_, IDeviceCommand cmd_)
            : base(actionId_, cmd_)
        {
        }
    }
}
