/*
 * Event data with a DoCancel flag that defaults to true and can be changed by handlers.
 */
namespace Taldetec.Api.Common.Events
{
    using System;

    public class CancelCmdEventArgs : EventArgs
    {
        public bool DoCancel { get; set; }
        public CancelCmdEventArgs(bool doCancel_ = true)
        {
            DoCancel = doCancel_;
        }
    }
}
