/*
 * Builds and hands out the command objects of one device session, keyed by command type. After the
 * view's controls are created, PostCreateControls walks the session's read and update commands and
 * wraps each recognised remote command in the matching command class. GetCommand then looks
 * commands up and returns null for any type not built. Dispose only empties the table.
 */
using System;
using System.Collections;

using Taldetec.Api.Common.Commands;
using Taldetec.Api.Plugins;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Commands.Interfaces;

namespace Taldetec.Api.Gui.Design.Common.Model.Components.Commands
{
   public sealed class CommandManager : ICommandManager, IDisposable
   {
      #region Constructor

      public CommandManager(DeviceSession session_)
      {
         if (session_ == null)
         {
            throw new ArgumentNullException("session_", "The session object must not be null!");
         }

         this.InitInstance(session_);
      }

      #endregion
      #region Private fields

      DeviceSession _session;

      #endregion

      #region Attributes

      /// <summary>
      /// Hashtable.Add throws ArgumentException on a duplicate key, so each ECommandType can be
      /// stored only once. Two matching remote commands, or a second PostCreateControls call before
      /// Dispose, would throw.
      /// </summary>
      private readonly Hashtable _commands = new Hashtable();

      #endregion

      private void InitInstance(DeviceSession session_)
      {
         this._session = session_;
      }

      #region ICommandManager Members
      #region Event Subscriptions

      public void PreCreateControls(object sender_, EventArgs evArgs_)
      {
      }

      public void PostCreateControls(object sender_, EventArgs evArgs_)
      {
         // Commands are built here, not in the constructor, so GetCommand returns null for every
         // type until this has run.
         EvaluateCommands(this._session);
      }

      #endregion

      public CommandBase GetCommand(ECommandType cmdType_)
      {
         if (this._commands.ContainsKey(cmdType_))
         {
            // With as, a stored value that is not a CommandBase comes back as null.
            return this._commands[cmdType_] as CommandBase;
         }

         return null;
      }

      #endregion

      #region Private Methods

      private void EvaluateCommands(DeviceSession session_)
      {
         this.EvaluateReadCommands(session_);
         this.EvaluateWriteCommands(session_);
      }

      void EvaluateReadCommands(DeviceSession session_)
      {
         for (int i = 0; i < session_.ReadCommands.Count; ++i)
         {
            CommandRemote commandRemote = session_.ReadCommands[i];

            // Only ReadDeviceData read commands are kept, stored under ECommandType.Read; other
            // read command ids are ignored.
            if (commandRemote.CmdId.Equals(ECommandId.ReadDeviceData))
            {
               CommandReadDeviceData commandReadDeviceData = new CommandReadDeviceData(commandRemote, session_);

               this._commands.Add(ECommandType.Read, commandReadDeviceData);
            }
         }
      }

      void EvaluateWriteCommands(DeviceSession session_)
      {
         for (int i = 0; i < session_.UpdateCommands.Count; ++i)
         {
            CommandRemote commandRemote = session_.UpdateCommands[i];

            this.EvaluateWriteCommand(session_, commandRemote);
         }
      }

      void EvaluateWriteCommand(DeviceSession session_, CommandRemote command_)
      {
         switch (command_.CmdId)
         {
            // Edit and clone both need an EditDataCommandRemote and wrap its WriteDataCommand. A
            // remote command of another type under these ids is skipped.
            case ECommandId.EditData:
               {
                  EditDataCommandRemote editDataCommand = command_ as EditDataCommandRemote;

                  if (editDataCommand != null)
                  {
                     CommandConfigDevice commandConfigDevice = new CommandConfigDevice(editDataCommand.WriteDataCommand, session_);

                     this._commands.Add(ECommandType.Config, commandConfigDevice);
                  }

                  break;
               }

            case ECommandId.CloneDevice:
               {
                  EditDataCommandRemote editDataCommand = command_ as EditDataCommandRemote;

                  if (editDataCommand != null)
                  {
                     CommandCloneDevice commandCloneDevice = new CommandCloneDevice(editDataCommand.WriteDataCommand, session_);

                     this._commands.Add(ECommandType.Clone, commandCloneDevice);
                  }

                  break;
               }

            case ECommandId.ClearDeviceErrors:
               {
                  // Clearing errors and setting to default both need a CommandRemoteDevice;
                  // otherwise nothing is stored.
                  CommandRemoteDevice commandClearDeviceErrors = command_ as CommandRemoteDevice;

                  if (commandClearDeviceErrors != null)
                  {
                     CommandClearDeviceErrors commandClear = new CommandClearDeviceErrors(commandClearDeviceErrors, session_);

                     this._commands.Add(ECommandType.ClearErrors, commandClear);
                  }

                  break;
               }

            case ECommandId.SetToDefault:
               {
                  CommandRemoteDevice commandSetToDefault = command_ as CommandRemoteDevice;

                  if (commandSetToDefault != null)
                  {
                     CommandSetToDefault commandSetDefault = new CommandSetToDefault(commandSetToDefault, session_);

                     this._commands.Add(ECommandType.SetToDefault, commandSetDefault);
                  }
                  break;
               }
            case ECommandId.SendRadioTelegrams:
               {
                  // Sending radio telegrams takes the remote command as it is, with no type check.
                  CommandSendRadioTelegrams commandSendRadioTelegrams = new CommandSendRadioTelegrams(command_, session_);

                  this._commands.Add(ECommandType.SendRadioTelegrams, commandSendRadioTelegrams);
               }

               // Ids not listed in this switch are ignored.
               break;
         }
      }
      #endregion

      #region IDisposable Members

      public void Dispose()
      {
         // This only empties the table; the command objects themselves are not disposed here.
         _commands.Clear();

      }

      #endregion
   }
}
