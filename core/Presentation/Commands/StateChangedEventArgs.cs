/*
 * Carries an ECommandState value to event handlers; the value is set once at construction and
 * exposed read-only.
 */
using System;

namespace Taldetec.Presentation.Commands
{
    public sealed class StateChangedEventArgs : EventArgs
    {
        private readonly ECommandState status;
        public ECommandState Status
        {
            get { return status; }
        }

        /// <summary>
        /// Internal, so only code in this assembly can create these args.
        /// </summary>
        internal StateChangedEventArgs(ECommandState status)
        {
            this.status = status;
        }
    }
}
