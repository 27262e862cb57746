/*
 * Base for objects that own commands and refresh a GUI. Execute by id looks the command up with
 * the virtual FindCommand, which yields null here. Execute with a command runs it only when it is
 * executable and not already running, then calls UpdateGui. Update and UpdateFrom do nothing but
 * call UpdateGui, so derived classes decide what a refresh means.
 */
namespace Taldetec.Api.Common.Commands
{
    using Security;
    using System;

    #region WRITE COMMAND

    public abstract class UpdateContext : ICommandUpdateState
    {
        /// <summary>
        /// This is the same value that CommandsContainer passes as its id.
        /// </summary>
        public const int PUBLIC_COMMANDS = 1;

        private readonly int _id;
        private ICommandUpdateState _updateOwner;

        #region BEHAVIOUR

        protected UpdateContext(int id_, ICommandUpdateState updateOwner_)
        {
            _id = id_;
            _updateOwner = updateOwner_;
        }
        public int Id { get { return _id; } }

        public virtual ICommandUpdateState UpdateOwner
        {
            get { return _updateOwner; }
            set { _updateOwner = value; }
        }

        public virtual UpdateContext CreateNew()
        {
            return null;
        }

        public virtual void Update(PermissionCollection permissions_)
        {
            UpdateGui();
        }

        /// <summary>
        /// Some actions are after executions finished (or at work). So we come there back from ExecuteMain.
        /// </summary>
        public virtual void UpdateFrom(Command updateCommand_, Command.ECommandState commandState_)
        {
            UpdateGui();
        }

        public virtual Command FindCommand(Enum commandId_)
        {
            return null;
        }

        public void Execute(Enum commandId_)
        {
            Command command = FindCommand(commandId_);
            Execute(command);
        }

        public void Execute(Command commandForRunning_)
        {
            // A null command, such as an id that FindCommand cannot resolve, is ignored without
            // refreshing the GUI.
            if (commandForRunning_ != null)
            {
                ExecuteInternal(commandForRunning_);
                UpdateGui();
            }
        }

        private static void ExecuteCommand(Command execCommand_)
        {
            if (execCommand_ != null)
            {
                execCommand_.ExecuteMain();
            }            
        }

        private static void ExecuteInternal(Command execCommand_)
        {
            if (execCommand_ == null)
            {
                throw new ArgumentNullException("execCommand_");
            }

            // Both flags are checked, so a command that is already running is not started twice,
            // and UpdateGui still runs afterwards.
            if (execCommand_.IsState(Command.EWorkingState.CanExecute) && !execCommand_.IsState(Command.EWorkingState.Running))
            {
                ExecuteCommand(execCommand_);
            }
        }
        #endregion //BEHAVIOUR

        public abstract void UpdateGui();
    }

    #endregion //WRITE COMMAND
}
