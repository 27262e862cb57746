/*
 * Device model module that also implements IModel and hands all command work to a single Commander
 * it owns. Its control-creation overrides run the base step first and then forward to the
 * Commander. PreCreateControls creates the CommandManager from the current device session, so
 * IModel.CommandManager is null until then. RunCommand ignores a null command; otherwise it passes
 * this module as the data source, together with the session manager.
 */
using Taldetec.Api.Data;
using Taldetec.Api.Data.Device;
using Taldetec.Api.Enums;
using Taldetec.Api.Gui.Design.Base.Common.Properties;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Session;
using Taldetec.Api.Gui.Design.Common.Model.Pattern;
using Taldetec.Api.Gui.Design.Common.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Plugins;
using System;



namespace Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern
{
    public class ModelModule :
        DeviceModelModule,
        IModel
    {
        private Commander _commander = new Commander();



        /// <summary>
        /// Reads the Commander's manager on every access, so it is null before PreCreateControls
        /// and again after Dispose.
        /// </summary>
        Taldetec.Api.Gui.Design.Common.Model.Components.Commands.Interfaces.ICommandManager IModel.CommandManager { get { return _commander.CommandManager; } }




        public ModelModule(DeviceComponent component_)
            : base(component_)
        {
        }


        public override void PreCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PreCreateControls(sender_, evArgs_);

            _commander.PreCreate(SessionMgr.DeviceSession, sender_, evArgs_);
        }


        public override void PostCreateControls(object sender_, EventArgs evArgs_)
        {
            base.PostCreateControls(sender_, evArgs_);

            _commander.PostCreate(sender_, evArgs_);
        }



        public override void RunCommand(CommandBase cmd_)
        {
            if (cmd_ != null)
            {
                _commander.RunCommand(this, cmd_, SessionMgr);
            }
        }


        public override void Dispose()
        {
            // Base disposal runs before the Commander releases its manager.
            base.Dispose();

            _commander.Dispose();
        }

        /// <summary>
        /// Explicit IModel members that forward to the base implementations, so IModel callers get
        /// the same session and connection ids.
        /// </summary>
        Guid IModel.GetSessionId() { return base.GetSessionId(); }
        Guid IModel.GetCurrenConnectionId() { return base.GetCurrenConnectionId(); }
    }
}
