using Taldetec.Api.Data;
using Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern.Interfaces;
using Taldetec.Api.Gui.Design.Base.Model.Controls.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Commands;
using Taldetec.Api.Gui.Design.Common.Model.Components.Commands.Interfaces;
using Taldetec.Api.Gui.Design.Common.Model.Pattern;
using Taldetec.Api.Plugins;
using System;
using System.Linq;

namespace Taldetec.Api.Gui.Common.Design.Devices.Model.Pattern
{
	/// <summary>
	/// Generic modeler for a water meter TALDETEC plug-in.
	/// </summary>
	public class ModelWater : DeviceModelWater, IModel
	{
		#region ================================================== Fields ==================================================

		/// <summary>
		/// Access to the command manager so that commands can be chosen from or dispatched to it.
		/// </summary>
		ICommandManager IModel.CommandManager { get { return _commander.CommandManager; } }

		/// <summary>
		/// Separated data used for commands.
		/// </summary>
		private Commander _commander = new Commander();

		#endregion ============================================= Fields ==================================================

		#region ================================================ Constructor ==============================================

		/// <summary>
		/// Base modeler constructor
		/// </summary>
		/// <param name="component_">TALDETEC plug-in component giving access to the session manager.</param>
		public ModelWater(DeviceComponent component_)
			: base(component_)
		{
		}

		#endregion ========================================= Constructor ==========================================

		#region ================================================ Create ===================================================

		/// <summary>
		/// Event to start control creation.
		/// </summary>
		public override void PreCreateControls(Object sender_, EventArgs evArgs_)
		{
			// The base class runs first so the device session and base controls exist before the
			// commander prepares its own state from SessionMgr.DeviceSession.
			base.PreCreateControls(sender_, evArgs_);

			// SessionMgr is read here, not in the constructor, so the commander gets the session
			// current at control creation time.
			_commander.PreCreate(SessionMgr.DeviceSession, sender_, evArgs_);
		}

		/// <summary>
		/// Event to finish control creation.
		/// </summary>
		public override void PostCreateControls(Object sender_, EventArgs evArgs_)
		{
			// Base creation finishes before the commander completes its setup, keeping the same
			// base-then-commander order as PreCreateControls.
			base.PostCreateControls(sender_, evArgs_);

			_commander.PostCreate(sender_, evArgs_);
		}
		#endregion ============================================= Create ==================================================

		#region ================================================ Command ==================================================

		/// <summary>
		/// Request to run a command.
		/// </summary>
		/// <param name="cmd_">The command to run (could be null).</param>
		/// <remarks>This plug-in GUI doesn't have an Edit div, so no need to override GetCommands.</remarks>
		public override void RunCommand(CommandBase cmd_)
		{
			// A null command is ignored quietly; the base implementation is never called, so every
			// non-null command goes only through the commander.
			if (cmd_ != null)
			{
				// This model is passed along with the session manager so the commander can act on
				// this device's data while running the command.
				_commander.RunCommand(this, cmd_, SessionMgr);
			}
		}

		#endregion ============================================= Command =================================================

		#region ================================================ Dispose ==================================================

		/// <summary>
		/// Standard IDisposable interface.
		/// </summary>
		public override void Dispose()
		{
			// Base resources are released before the commander's; the commander is disposed last,
			// mirroring its setup after the base in the create steps.
			base.Dispose();
			_commander.Dispose();
		}

		#endregion ============================================= Dispose =================================================

	}
}
