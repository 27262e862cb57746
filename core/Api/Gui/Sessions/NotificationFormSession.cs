using Taldetec.Api.Core;
using CommonHandlers = Taldetec.Api.Core.CommonHandlers;
using Taldetec.Api.Threading;
using Taldetec.Api.Data;

namespace Taldetec.Api.Gui.Sessions
{
  /// <summary>
  /// Base class for all form sessions which want to be informed about comm actions.
  /// </summary>
  public abstract class NotificationFormSession : FormSession, IActionNotification
  {
    /// <summary>
    /// Starts as a notification built around this session; UpdateActionNotification can later swap
    /// it for another instance.
    /// </summary>
    public ActionNotification ActionNotification { get; private set; }

    protected NotificationFormSession()
    {
      // Passing this during construction hands out the session before derived constructors have
      // run.
      ActionNotification = new ActionNotification(this);
    }

    /// <summary>
    /// Gets called when the action was started.
    /// </summary>
    public virtual void Started(object sender_, ActionEventArgs evArgs_)
    {
    }

    /// <summary>
    /// Gets called when the action was finished.
    /// </summary>
    /// <param name="sender_">The Communication class which invoked the action.</param>
    /// <param name="evArgs_">Additional arguments for the action event.</param>
    public virtual void Finished(object sender_, ExecCompletedEventArgs evArgs_)
    {
    }

    /// <summary>
    /// Replaces the action notification used by this session.
    /// </summary>
    public virtual void UpdateActionNotification(ActionNotification notification)
    {
      // No null check, so a null argument leaves the session without a notification.
      ActionNotification = notification;
    }

    public event CommonHandlers.OnDataReadyHandler OnDataRead;
    protected void InvokeOnDataRead(DataReadyEventArgs arg)
    {
      // Copying the delegate first means a handler removed on another thread between the check and
      // the call cannot cause a null invocation.
      CommonHandlers.OnDataReadyHandler h = OnDataRead;
      if (h != null) h(this, arg);
    }

    /// <summary>
    /// DataSet is ready to read
    /// </summary>
    public void DataReady(object sender_, DataReadyEventArgs evArgs_)
    {
    }

    /// <summary>
    /// Gets called when an error occurs.
    /// </summary>
    public void Error(object sender_, ErrorEventArgs evArgs_)
    {
    }
  }
}
