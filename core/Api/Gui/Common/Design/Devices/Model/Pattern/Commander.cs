/*
 * Holds the CommandManager for one device session and runs commands against a device model.
 * PreCreate must come first: it builds a new manager from the session and forwards the pre-create
 * event. PostCreate then forwards the post-create event to that same manager, and would
 * dereference a null field if it were called earlier. RunCommand gives the command the data set it
 * asks for, records it as the session's current command, and only then executes it. Dispose
 * releases the manager and clears the field.
 */
using Taldetec.Api.Gui.Design.Common.Model.Components.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Plugins;
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Common.Model.Components.Session;
using System;



namespace Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern
{
    public class Commander : IDisposable
    {
        private CommandManager _commandManager = null;
        /// <summary>
        /// Whatever instance this field holds when Dispose runs is the one that gets disposed.
        /// </summary>
        public CommandManager CommandManager { get { return _commandManager; } set { _commandManager = value; } }


        public void PreCreate(DeviceSession devSession_, object sender_, EventArgs evArgs_)
        {
            // Each PreCreate call creates a fresh manager and replaces the field.
            _commandManager = new CommandManager(devSession_);
            _commandManager.PreCreateControls(sender_, evArgs_);
        }



        public void PostCreate(object sender_, EventArgs evArgs_)
        {
            _commandManager.PostCreateControls(sender_, evArgs_);
        }




        public void RunCommand(IDeviceModel deviceModel_, CommandBase cmd_, SessionManager sessionMgr_)
        {
            // Get the required data resource and assign it to the command.
            SetCommandData(deviceModel_, cmd_);

            // Bind the command to the associated device session, so that information
            // about the current command can be obtained during command execution
            // without violating the MVP approach.
            sessionMgr_.CurrentCommand = cmd_;

            // Finally, execute the command.
            cmd_.Execute();
        }



        /// <summary>
        /// Maps RequiredDataType to one of the model's data sets. For None, the cast to
        /// DeviceDataItemsSet fixes which SetData overload receives the null. A value outside the
        /// five cases leaves the command's data untouched.
        /// </summary>
        private void SetCommandData(IDeviceModel deviceModel_, CommandBase cmd_)
        {
            switch (cmd_.RequiredDataType)
            {
                case CommandBase.DataTypes.None:
                    cmd_.SetData((DeviceDataItemsSet)null);
                    break;

                case CommandBase.DataTypes.Identify:
                    cmd_.SetData(deviceModel_.IdentifyData);
                    break;

                case CommandBase.DataTypes.Device:
                    cmd_.SetData(deviceModel_.DeviceData);
                    break;

                case CommandBase.DataTypes.Config:
                    cmd_.SetData(deviceModel_.ConfigData);
                    break;

                case CommandBase.DataTypes.ConfigMulti:
                    // ConfigMulti uses the multi-parameter write set, not ConfigData.
                    cmd_.SetData(deviceModel_.DeviceDataForWriteMp);
                    break;
            }
        }



        public void Dispose()
        {
            // The null check, together with clearing the field, makes a repeated Dispose a no-op.
            if (_commandManager != null)
            {
                _commandManager.Dispose();
                _commandManager = null;
            }
        }
    }
}
