/*
 * Carries a finished action and its exit code as a read-only notification command; the constructor
 * always overwrites the EXIT_OK field default.
 */
using Taldetec.Api.Threading;

namespace Taldetec.Api.Common.Commands {
	public class ActionFinishedNotify : NotifyCommand {
		private EAction _action;
		private DefaultExitCondition.EExitCode _exitCode = DefaultExitCondition.EExitCode.EXIT_OK;

		public ActionFinishedNotify(EAction action_, DefaultExitCondition.EExitCode exitCode_)
			: base(ECommandId.ClipboardNotify) {
			_action = action_;
			_exitCode = exitCode_;
		}

		public EAction Action {
			get { return _action; }
		}

		public DefaultExitCondition.EExitCode ExitCode {
			get { return _exitCode; }
		}
	}
}
