/*
 * Keeps an ordered list of commands, mirrored in a dictionary for duplicate checks, and fans
 * update calls out to them. Adding a command hands it the container's update owner, and changing
 * the owner pushes the new one to every held command except those with the None id. Update and
 * UpdateFrom first pass permissions or command progress to each command, then let the base class
 * refresh the GUI. Execute by id goes through the FindCommand override here.
 */
using System;
using System.Collections.Generic;

namespace Taldetec.Api.Common.Commands
{
    using System.ComponentModel;

    #region BEHAVIOUR

    public class CommandsContainer<TCommand> : UpdateContext where TCommand : Command
    {
        private readonly List<TCommand> _commands = new List<TCommand>();
        /// <summary>
        /// The keys mirror the list so duplicates can be tested quickly; duplicates are judged by
        /// the command type's own equality and hashing.
        /// </summary>
        private readonly Dictionary<TCommand, int> _commandsHash = new Dictionary<TCommand, int>();

        /// <summary>
        /// Don't use this for Commands (base owner is null), you might want to execute this,
        /// but it will be never executed! This is used for binding commands themselves (Support.Tool.Id for support tools).
        /// </summary>
        public CommandsContainer() : base (1, null)
        {
        }

        /// <summary>
        /// Used for Commands, e.g. HomeView : UserControl, ICommandUpdateState
        /// </summary>
        /// <param name="updateOwner_">main owner set</param>
        public CommandsContainer(ICommandUpdateState updateOwner_) : base(1, updateOwner_)
        {
        }

        public bool Add(TCommand command_)
        {
            bool bRet = false;
            // The owner is assigned before the duplicate test, so a command rejected as a
            // duplicate still takes this container's owner.
            command_.UpdateOwner = UpdateOwner;
            if (!_commandsHash.ContainsKey(command_))
            {
                _commands.Add(command_);
                _commandsHash[command_] = _commands.Count - 1;
                bRet = true;
            }
            return bRet;
        }

        public TCommand Remove(TCommand command_)
        {
            TCommand removedCommand = null;

            if (_commandsHash.ContainsKey(command_))
            {
                // List.Remove drops the first element equal to the command, which matches the
                // single entry the dictionary allows.
                _commands.Remove(command_);
                _commandsHash.Remove(command_);

                removedCommand = command_;
            }
            return removedCommand;
        }

        /// <summary>
        /// Removes the first command whose CmdId equals the given id and returns it, or returns
        /// null when none matches.
        /// </summary>
        public TCommand Remove(Enum commandId_)
        {
            TCommand command = FindCommand(commandId_, _commands);
            if (command != null)
            {
                command = Remove(command);
            }
            return command;
        }

        public int Count
        {
            get { return _commands.Count; }
        }

        public TCommand this[int index_]
        {
            get
            {
                return _commands[index_];
            }
        }
        #endregion //BEHAVIOUR

        #region BEHAVIOUR

        private static TCommand FindCommand(Enum commandId_, IEnumerable<TCommand> commandList_)
        {
            TCommand retCommand = null;
            if (commandList_ != null)
            {
                // Linear scan in insertion order, so when several commands share an id, the
                // earliest one added wins.
                foreach (TCommand command in commandList_)
                {
                    if (command.CmdId.Equals(commandId_))
                    {
                        retCommand = command;
                        break;
                    }
                }
            }
            return retCommand;
        }

        public override Command FindCommand(Enum commandId_)
        {
            TCommand command = FindCommand(commandId_, _commands);
            return command;
        }

        // INFO: overwrite this method
        public override void UpdateGui()
        {
        }
        #endregion //BEHAVIOUR

        #region PROPERTY

        [Browsable(false)]
        public override ICommandUpdateState UpdateOwner
        {
            get
            {
                return base.UpdateOwner;
            }
            set
            {
                base.UpdateOwner = value;
                RefreshUpdateOwner(UpdateOwner);
            }
        }
        #endregion

        #region UPDATE

        public override void Update(Security.PermissionCollection permissions_)
        {
            foreach (TCommand command in _commands)
            {
                // Commands with the None id are skipped here and in RefreshUpdateOwner.
                if (!command.CmdId.Equals(ECommandId.None))
                {
                    command.Update(permissions_);
                }
            }
            // The base call ends in UpdateGui, after every command has been updated.
            base.Update(permissions_);
        }

        /// <summary>
        /// Some actions are after executions finished (or at work). So we come there back from ExecuteMain.
        /// </summary>
        public override void UpdateFrom(Command updateCommand_, Command.ECommandState commandState_)
        {
            foreach (TCommand command in _commands)
            {
                // Unlike Update, this reaches every command, including those with the None id.
                command.UpdateFrom(updateCommand_, commandState_);
            }
            base.UpdateFrom(updateCommand_, commandState_);
        }

        /// <summary>
        /// Overloaded methods are there, where Commands are used, e.g. HomeView (UserControl).
        /// </summary>
        public void RefreshUpdateOwner(ICommandUpdateState updateOwner_)
        {
            base.UpdateOwner = updateOwner_;
            foreach (TCommand command in _commands)
            {
                if (!command.CmdId.Equals(ECommandId.None))
                {
                    command.UpdateOwner = updateOwner_;
                }
            }
        }
        #endregion //UPDATE
    }
}
