/*
 * Event data carrying the EAction an event refers to; its text form is just the action's name.
 */
using System;

namespace Taldetec.Api.Threading
{
    public class ActionEventArgs : EventArgs
    {
        private EAction _actionId;

        /// <summary>
        /// Derived classes start with EAction.Nothing until they set ActionId.
        /// </summary>
        protected ActionEventArgs()
        {
            ActionId = EAction.Nothing;
        }
        public ActionEventArgs(EAction actionId_)
        {
            ActionId = actionId_;
        }

        public EAction ActionId
        {
            get { return _actionId; }
            set { _actionId = value; }
        }

        public override string ToString()
        {
            string str = $"{ActionId}";
            return str;
        }
    }
}
