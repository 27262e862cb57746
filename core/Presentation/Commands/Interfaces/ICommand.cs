using System;
using System.ComponentModel;

namespace Taldetec.Presentation.Commands.Interfaces
{   using Exception = System.Exception;

    public interface ICommand
            : ICommandExecutor
            , ICommandEvents
    {   // After reset, the command is free foe executing again...
        /// <summary>
        /// This returns the command to Idle, so it can be executed again.
        /// </summary>
        void Reset();
    }

    public interface ICommandEvents
    {   event EventHandler<CancelEventArgs> Executing;

        event EventHandler<CancelEventArgs> Executed;

        event EventHandler<StateChangedEventArgs> StateChanged;
    }

    /// <summary>
    /// Execute on the executor runs synchronously unless the command was created for async
    /// execution.
    /// </summary>
    public interface ICommandExecutor
    {   /// <summary>
        /// Run the command.
        /// </summary>
        void Execute();

        /// <summary>
        /// (Callback) Will be called if the command has finished its job.
        /// </summary>
        ICommand FollowUp { get; set; }

        /// <summary>
        /// If an error occured, the last error is stored.
        /// </summary>
        Exception LastError { get; }

        /// <summary>
        /// This must be called after an async RunCommand completes; until then the command stays in
        /// ExecutingAsync.
        /// </summary>
        void FinishedAsyncExec();
    }
}
