namespace Taldetec.Api.Core.CommonHandlers
{
    using System;
    using Taldetec.Api.Data;
    using Taldetec.Api.Threading;

    /// <summary>
    /// The events of an action: started, data ready, finished and error.
    /// </summary>
    public delegate void OnStartedHandler(object sender_, ActionEventArgs evArgs_);
    public delegate void OnDataReadyHandler(object sender_, DataReadyEventArgs evArgs_);
    public delegate void OnFinishedHandler(object sender_, ExecCompletedEventArgs evArgs_);
    public delegate void OnErrorHandler(object sender_, ErrorEventArgs evArgs_);

    /// <summary>
    /// The events of an action queue: one action finished, the whole queue finished (both carry
    /// the exit code).
    /// </summary>
    public delegate void OnActionFinishedHandler(object sender_, EnumEventArgs evArgs_);
    public delegate void OnActionQueueFinishedHandler(object sender_, EnumEventArgs evArgs_);

    /// <summary>
    /// A dialog command was confirmed with OK.
    /// </summary>
    public delegate void OnOkResult(object sender_, EventArgs evArgs_);
}
