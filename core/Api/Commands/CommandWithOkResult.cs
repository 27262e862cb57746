/*
 * Tracks whether a command's dialog was confirmed and reports it. ExecuteStarted clears the
 * DialogOkResult working state, derived code calls SetDialogOk when the user confirms, and
 * ExecuteFinished raises OkResult only if that state is still set. The same state decides
 * IsFollowUpCommandAllowed, so an unconfirmed dialog allows no follow-up command unless a subclass
 * overrides the property.
 */
using System;
using Taldetec.Api.Common.Commands;
using Taldetec.Api.Core;
using CommonHandlers = Taldetec.Api.Core.CommonHandlers;

namespace Taldetec.Api.Commands
{
    public abstract class CommandWithOkResult : Command
    {
        /// <summary>
        /// Event that is fired if dialog box was OK.
        /// </summary>
        public event CommonHandlers.OnOkResult OkResult;
        
        // If dialog box was OK allow follow up command. Derived classes can override this to implement other logic.
        protected override bool IsFollowUpCommandAllowed
        {
            get { return IsDialogOk(); }
        }

        protected CommandWithOkResult(ECommandId cmdId_, EState state_) : base(cmdId_, state_){}

        protected void InvokeOkResult(EventArgs evArgs_)
        {
            // The handler list is copied to a local first, so a handler removed between the null
            // check and the call cannot make the call fail.
            CommonHandlers.OnOkResult notify = OkResult;
            if (notify != null)
                notify(this, evArgs_);
        }

        protected override void ExecuteStarted()
        {
            base.ExecuteStarted();
            
            // Clear Ok state before showing dialog box.
            ClearDialogOk();
        }
        /// <summary>
        /// If OK in dialog box, call OnOk callback.
        /// </summary>
        protected override void ExecuteFinished()
        {
            base.ExecuteFinished();
            
            // The event fires after the base finish logic has run, and only when SetDialogOk was
            // called since the last ExecuteStarted.
            if (IsDialogOk())
                InvokeOkResult(new EventArgs());
        }

        /// <summary>
        /// Call this if user press OK in dialog box.
        /// </summary>
        protected void SetDialogOk()
        {
            SetState(EWorkingState.DialogOkResult, true);
        }

        /// <summary>
        /// Call this before showing dialog box.
        /// </summary>
        protected void ClearDialogOk()
        {
            SetState(EWorkingState.DialogOkResult, false);
        }
        
        /// <summary>
        /// Check if dialog box was OK.
        /// </summary>
        public bool IsDialogOk()
        {
            return IsState(EWorkingState.DialogOkResult);
        }
    }
}
