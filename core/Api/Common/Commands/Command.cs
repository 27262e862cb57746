using System;
using System.ComponentModel;
using Taldetec.Api.Common.Events;
using Taldetec.Api.Logging;
using Taldetec.Api.Security;
using Taldetec.Api.Threading;
using Taldetec.Api.Tools;

namespace Taldetec.Api.Common.Commands {
	using Exception = System.Exception;
	[ReadOnly(true)] // just for designer
	public abstract class Command {
		private static readonly ILogger _log = LoggerFactory.Inst.GetLogger(typeof(Command));
		#region types

		/// <summary>
		/// Runtime flags that change during the command's life. EState below is fixed at
		/// construction.
		/// </summary>
		[Flags]
		public enum EWorkingState {
			None = 0x00,
			Visible = 0x01, // in sense of Enable property
			CanExecute = 0x02, // in sense of Enable property
			Checked = 0x04, // in sense of Check property
			Running = 0x010, // is the command is running now
			DialogOkResult = 0x020, // result of 'IhPopupDialog' - true if result is Ok
			InitializedFromPermissions = 0x040, // is initialized from Permissions
		}

		[Flags]
		public enum EState {
			None = 0x00,
			Visible = 0x01,
			Enable = 0x02,
			Checked = 0x04,
			AnyData = 0x08, // needs device data to work on
			FileMode = 0x010, // works on the device database file
			Async = 0x020, // is the command executed async - outside from the main GUI thread
			ENABLED = Visible | Enable,
		}

		public enum ECommandState {
			Starting,
			FinishedDefault,
			FinishedWithOk,
			Notify,
		}

		public delegate void OnSetParameters(object sender_, CommandEventArgs evArgs_);
		public delegate void OnCommandStarted(object sender_, CommandEventArgs evArgs_);

		// to run an execution in thread - via BeginInvoke
		private delegate void VoidFunction();
		#endregion types

		private readonly ECommandId _cmdId;
		private readonly string _name;
		private readonly EState _state;
		private EWorkingState _workingState = EWorkingState.None;

		private ICommandUpdateState _updateOwner;

		private object _extensionManager;

		#region ctor./init.

		protected Command(ECommandId cmdId_, EState state_ = EState.ENABLED) {
			_cmdId = cmdId_;
			_state = state_;
			_name = Enum.GetName(typeof(ECommandId), cmdId_);
			Result = true;
			UseInitState();
		}

		/// <summary>
		/// Copies Visible and Enable from the constructor state. Other working flags are left as
		/// they are.
		/// </summary>
		private void UseInitState() {
			SetState(EWorkingState.Visible, IsState(EState.Visible));
			SetState(EWorkingState.CanExecute, IsState(EState.Enable));
		}
		#endregion ctor./init.

		protected void SetState(EWorkingState newState_, bool doSet_) {
			if (doSet_)
				_workingState |= newState_;
			else
				_workingState &= ~newState_;
		}

		public ECommandId CmdId {
			get { return _cmdId; }
		}

		protected string Name {
			get { return _name; }
		}

		public Command NextExec {
			private get;
			set;
		}

		public ICommandUpdateState UpdateOwner {
			private get { return _updateOwner; }
			set {
				_updateOwner = value;
			}
		}

		/// <summary>
		/// UpdateState runs only when the new value implements IStateManager.
		/// </summary>
		public object ExtensionManager {
			private get { return _extensionManager; }
			set {
				_extensionManager = value;
				if (StateManager != null) {
					UpdateState();
				}
			}
		}

		protected IStateManager StateManager {
			get {
				IStateManager ret = null;
				ret = ExtensionManager as IStateManager;
				return ret;
			}
		}

		/// <summary>
		/// describes if command can be executed by user
		/// </summary>
		public bool CanExecute {
			get { return IsState(EWorkingState.CanExecute); }
			set { SetState(EWorkingState.CanExecute, value); }
		}

		/// <summary>
		/// id of client, from which this command was sent.
		/// When command is executed on server side, then
		/// the client flags is set and result of command execution
		/// is sent back to the client who ask for.
		/// </summary>
		public int ClientCode { get; set; }

		public object Tag { get; set; }
		public bool Result { get; private set; }

		/// <summary>
		/// Set execution parameter of command
		/// </summary>
		public event OnSetParameters SetParameters = null;
		public event OnCommandStarted CommandStarted = null;

		private void InvokeSetParameters(CommandEventArgs evArgs_) {
			OnSetParameters handler = SetParameters;
			if (handler != null) {
				handler(this, evArgs_);
			}
		}

		private void InvokeCommandStarted(CommandEventArgs evArgs_) {
			OnCommandStarted handler = CommandStarted;
			if (handler != null) {
				handler(this, evArgs_);
			}
		}

		/// <summary>
		/// implementation of command execution
		/// </summary>
		protected abstract void Execute();

		/// <summary>
		/// Some standard action before execution - for every command
		/// </summary>
		protected virtual void ExecuteStarted() {
			// Started handlers run before SetParameters. Result comes from the args, so a
			// SetParameters handler can veto follow-up commands.
			_log.DebugFormat("########## ExecuteStarted {0}", CmdId);
			using (var evArgs = new CommandEventArgs(this)) {
				InvokeCommandStarted(evArgs);
				InvokeSetParameters(evArgs);
				Result = evArgs.Result;
			}

			if (_updateOwner != null) {
				_updateOwner.UpdateFrom(this, ECommandState.Starting);
			}

			SetState(EWorkingState.Running, true);
		}

		/// <summary>
		/// called just after executio - to do some necessary action - free resources, update GUI ...
		/// </summary>
		protected virtual void ExecuteFinished() {
			_log.DebugFormat("########## ExecuteFinished ({0}), {1}, workSts={2}, sts={3}", Name, CmdId, _workingState, _state);
			// The Running guard means the owner is notified once per run. Async commands do not
			// report their finish from here.
			if (IsState(EWorkingState.Running)) {
				SetState(EWorkingState.Running, false);

				if (_updateOwner != null) {
					if (!IsState(EState.Async)) {
						// do not update from the derivation command on async operation ...
						if (IsState(EWorkingState.DialogOkResult)) {
							_updateOwner.UpdateFrom(this, ECommandState.FinishedWithOk);
						} else {
							_updateOwner.UpdateFrom(this, ECommandState.FinishedDefault);
						}
					}
				}
			}
		}

		/// <summary>
		/// called when the extension manager changes
		/// </summary>
		protected virtual void UpdateState() {
		}

		/// <summary>
		/// True only if every requested bit is set. Checking None is always true.
		/// </summary>
		public bool IsState(EWorkingState checkState_) {
			bool ret = (_workingState & checkState_) == checkState_;
			return ret;
		}

		private bool IsState(EState checkState_) {
			bool ret = (_state & checkState_) == checkState_;
			return ret;
		}

		/// <summary>
		/// performs the main part of executions
		/// </summary>
		public void ExecuteMain() {
			// For FileExport off the GUI thread, the GUI is disabled before running and enabled
			// again afterwards, even when Execute throws, since the exception is caught.
			var isExport = CmdId == ECommandId.FileExport;
			var isThreadExec = !InvokeHelper.ThreadIsGuiThread();
			_log.DebugFormat("*** Execute {0} isThreadedExec={1}, isExport={2}", CmdId, isThreadExec, isExport);

			if (isThreadExec) {
				if (isExport) {
					SetEnabledGui(false);
				}
				AppGlobalization.SetCurrentCulture();
			}

			try {
				ExecuteStarted();
				Execute();
				ExecuteFinished();

				// False when a SetParameters handler reported failure. The follow-up chain stops
				// here.
				if (Result) {
					if (NextExec != null && IsFollowUpCommandAllowed) {
						// The follow-up inherits the owner and runs through BeginInvoke on a pool
						// thread, so it takes the non-GUI path.
						NextExec.UpdateOwner = UpdateOwner;
						NextExec.ExecuteFollowUp();
					}
				} else {
					_log.InfoFormat("Result==false, break execute {0}", ToString());
				}
			}
			catch (Exception e) {
				_log.Error(e);
			}
			_log.Debug(ToString());

			if (isThreadExec) {
				if (isExport) {
					SetEnabledGui();
				}
			}

		}

		/// <summary>
		/// delGui is true only when disabling for FileExport.
		/// </summary>
		private void SetEnabledGui(bool enable_ = true) {
			bool delGui = false;
			if (!enable_ && CmdId.Equals(ECommandId.FileExport)) {
				delGui = true;
			}

			var evArgs = new EnableGuiEventArgs(CmdId, delGui, enable_);
			EventManager.InvokeSetGuiEnabled(this, evArgs);
		}

		protected virtual bool IsFollowUpCommandAllowed {
			get { return true; }
		}

		/// <summary>
		/// new version to execute next command in it's own thread
		/// </summary>
		private void ExecuteFollowUp() {
			VoidFunction del = ExecuteMain;
			del.BeginInvoke(null, null);
		}


		public virtual void UpdateFrom(Command command_, ECommandState commandState_) {
		}

		/// <summary>
		/// update command from permissions - uses MenuId from permission attributes
		/// to initialize menu items
		/// </summary>
		/// <param name="permissions_"></param>
		public void Update(PermissionCollection permissions_) {
			// Only enabled tokens of group 2 whose MenuId equals the numeric CmdId apply, and only
			// the first match. A non-numeric MenuId makes Convert.ToInt32 throw FormatException.
			// Flags are reset to the initial state, then Show and Execute can only add to it.
			foreach (PermissionToken token in permissions_) {
				if (token.GroupId == 2 && token.IsEnable) {
					if (token.ContainAttribute("MenuId")) {
						var menuIdStr = token["MenuId"];
						var menuId = Convert.ToInt32(menuIdStr);
						if (menuId == Convert.ToInt32(CmdId)) {
							// do not allow further permission settings
							// for the same CmdId
							if (!IsState(EWorkingState.InitializedFromPermissions)) {
								SetState(EWorkingState.InitializedFromPermissions, true);
								UseInitState();

								if (token.IsType(PermissionToken.EType.Show)) {
									SetState(EWorkingState.Visible, true);
								}

								if (token.IsType(PermissionToken.EType.Execute)) {
									SetState(EWorkingState.CanExecute, true);
								}
							}
						}
					}
				}
			}
		}

	}
}
